namespace RenroNo
{
    public partial class MainPaper_Discrepancy
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlCourse;

        protected global::System.Web.UI.WebControls.Button btnreprint;

        protected global::System.Web.UI.WebControls.Button btnBack;

        protected global::System.Web.UI.WebControls.GridView grdDiscrepancy;
    }
}
