namespace RenroNo
{
    public partial class SuppPG_Login
    {
        protected global::System.Web.UI.WebControls.TextBox txtRollNo;

        protected global::System.Web.UI.WebControls.Button btn_roll_no_search;
    }
}
