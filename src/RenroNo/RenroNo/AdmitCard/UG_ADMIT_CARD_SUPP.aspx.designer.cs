namespace RenroNo.AdmitCard
{
    public partial class UG_ADMIT_CARD_SUPP
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtfromNo;

        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
