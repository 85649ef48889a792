namespace RenroNo.AdmitCard
{
    public partial class SEM_ADMIT_CARD
    {
        protected global::System.Web.UI.WebControls.TextBox txtfromNo;
    }
}
