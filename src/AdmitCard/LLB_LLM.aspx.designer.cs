namespace RenroNo.AdmitCard
{
    public partial class LLB_LLM
    {
        protected global::System.Web.UI.WebControls.TextBox txtfromNo;
    }
}
