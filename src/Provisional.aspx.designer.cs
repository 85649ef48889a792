namespace RenroNo
{
    public partial class Provisional
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField hndPK_Registration_ID;
        protected global::System.Web.UI.WebControls.Label lblExamName;
        protected global::System.Web.UI.WebControls.Label lblSrno;
        protected global::System.Web.UI.WebControls.Label lblRollNo;
        protected global::System.Web.UI.WebControls.Label lblEnrollment;
        protected global::System.Web.UI.WebControls.Label lblStudentName;
        protected global::System.Web.UI.WebControls.Label lblCategory;
        protected global::System.Web.UI.WebControls.Label lblFatherName;
        protected global::System.Web.UI.WebControls.Label lblMedium;
        protected global::System.Web.UI.WebControls.Label lblMotherName;
        protected global::System.Web.UI.WebControls.Label lblCollegeName;
        protected global::System.Web.UI.WebControls.GridView grdpart1;
        protected global::System.Web.UI.WebControls.GridView grdcomp1;
        protected global::System.Web.UI.WebControls.Label lblNextYear;
        protected global::System.Web.UI.WebControls.Label lblCurrentDate;
    }
}
