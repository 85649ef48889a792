namespace RenroNo
{
    public partial class search_ref_number
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtname;
        protected global::System.Web.UI.WebControls.TextBox txtfname;
        protected global::System.Web.UI.WebControls.TextBox txtdob;
        protected global::System.Web.UI.WebControls.TextBox txtmob;
        protected global::System.Web.UI.WebControls.Button btnstatus;
        protected global::System.Web.UI.WebControls.GridView grddata;
    }
}
