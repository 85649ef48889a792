namespace RenroNo.AdmitCard
{
    public partial class RegulatCount
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
