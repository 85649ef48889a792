namespace RenroNo
{
    public partial class GetOtp
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.GridView grddata;

        protected global::System.Web.UI.WebControls.Button btnstatus;
    }
}
