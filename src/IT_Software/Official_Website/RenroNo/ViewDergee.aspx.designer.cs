namespace RenroNo
{
    public partial class ViewDergee
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel updatepnl;
        protected global::System.Web.UI.WebControls.HiddenField hndPK_Registration_ID;
        protected global::System.Web.UI.WebControls.Label lblRollNo;
        protected global::System.Web.UI.WebControls.Label lblEnroll;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.Label lblStudentName;
        protected global::System.Web.UI.WebControls.Label lblStudentNameHindi;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox2;
        protected global::System.Web.UI.WebControls.TextBox txtModEnglishName;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox3;
        protected global::System.Web.UI.WebControls.TextBox txt_Eng;
        protected global::System.Web.UI.WebControls.TextBox txtHindiname;
        protected global::System.Web.UI.WebControls.Label lblYearPart;
        protected global::System.Web.UI.WebControls.Label lblYearPartHindi;
        protected global::System.Web.UI.WebControls.Label lblPassingYear;
        protected global::System.Web.UI.WebControls.Label lblDivision;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl write;
        protected global::System.Web.UI.WebControls.TextBox txtRemark;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
