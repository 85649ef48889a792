namespace RenroNo.AdmitCard
{
    public partial class SUPP_UG_ADMIT_CARD
    {
        protected global::System.Web.UI.WebControls.TextBox txtfromNo;
    }
}
