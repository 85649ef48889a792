namespace RenroNo.AdmitCard
{
    public partial class BALLB
    {
        protected global::System.Web.UI.WebControls.TextBox txtfromNo;
    }
}
