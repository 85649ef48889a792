namespace RenroNo
{
    public partial class PrintAllProvisional
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.HiddenField hndPK_Registration_ID;

        protected global::System.Web.UI.WebControls.Label lblCurrentDate;
    }
}
