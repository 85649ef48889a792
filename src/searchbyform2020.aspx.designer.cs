namespace RenroNo
{
    public partial class searchbyform2020
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtfrmrefno;
        protected global::System.Web.UI.WebControls.Button btnreprint;
        protected global::System.Web.UI.WebControls.Button btnrefresh;
    }
}
