namespace RenroNo
{
    public partial class pdf_count
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txt_count;

        protected global::System.Web.UI.WebControls.TextBox txt_fail;
    }
}
