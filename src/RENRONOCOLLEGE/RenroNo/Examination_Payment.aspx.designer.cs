namespace RenroNo
{
    public partial class Examination_Payment
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField hdnStuID0;
        protected global::System.Web.UI.WebControls.HiddenField hndTid;
        protected global::System.Web.UI.WebControls.HiddenField hdnStuID1;
        protected global::System.Web.UI.WebControls.Label lblyearpart;
        protected global::System.Web.UI.WebControls.Label lblformrefno;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label lblpkid;
        protected global::System.Web.UI.WebControls.Label lblname;
        protected global::System.Web.UI.WebControls.Label lblfname;
        protected global::System.Web.UI.WebControls.Label lblstype;
        protected global::System.Web.UI.WebControls.Label lblcategpry;
        protected global::System.Web.UI.WebControls.Label lblmobile;
        protected global::System.Web.UI.WebControls.Label lblexamfee;
        protected global::System.Web.UI.WebControls.Label lblduefee;
        protected global::System.Web.UI.WebControls.Label lblpractfee;
        protected global::System.Web.UI.WebControls.Label lblpracttfee;
        protected global::System.Web.UI.WebControls.Label lblenrollfee;
        protected global::System.Web.UI.WebControls.Label lblelegfee;
        protected global::System.Web.UI.WebControls.Label lblsportfee;
        protected global::System.Web.UI.WebControls.Label lbldevfee;
        protected global::System.Web.UI.WebControls.Label lblbankno;
        protected global::System.Web.UI.WebControls.Label lblemail;
        protected global::System.Web.UI.WebControls.Label lblformno;
        protected global::System.Web.UI.WebControls.Label lbllatefee;
        protected global::System.Web.UI.WebControls.Label lbltotalfee;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell mode;
        protected global::System.Web.UI.WebControls.DropDownList ddlpayment;
        protected global::System.Web.UI.WebControls.Button btnemitra;
        protected global::System.Web.UI.WebControls.Button btnpayfees;
        protected global::System.Web.UI.WebControls.Button btnpayfeeicici;
        protected global::System.Web.UI.WebControls.Button btnpsyfees;
    }
}
