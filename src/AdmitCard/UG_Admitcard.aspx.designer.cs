namespace RenroNo.AdmitCard
{
    public partial class UG_ADMIT_CARD
    {
        protected global::System.Web.UI.WebControls.TextBox txtfromNo;
    }
}
