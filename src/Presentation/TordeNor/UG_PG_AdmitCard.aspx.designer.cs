namespace RenroNo
{
    public partial class UG_PG_AdmitCard
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
