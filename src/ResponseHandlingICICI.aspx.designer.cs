namespace RenroNo
{
    public partial class ResponseHandlingICICI
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
