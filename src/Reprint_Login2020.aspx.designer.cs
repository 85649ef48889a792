namespace RenroNo
{
    public partial class Reprint_Login2020
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtfrmrefno;
        protected global::System.Web.UI.WebControls.TextBox txtdob;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblmode;
        protected global::System.Web.UI.WebControls.Label lblpmode;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblstatuss;
        protected global::System.Web.UI.WebControls.Label lblstatus;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblmsg;
        protected global::System.Web.UI.WebControls.Label lblrmsg;
        protected global::System.Web.UI.WebControls.Button btnstatus;
        protected global::System.Web.UI.WebControls.Button btnreprint;
        protected global::System.Web.UI.WebControls.Button btnrefresh;
    }
}
