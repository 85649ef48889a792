namespace RenroNo.AdmitCard
{
    public partial class UG_ADMIT_CARD_Part_I
    {
        protected global::System.Web.UI.WebControls.TextBox txtfromNo;
    }
}
