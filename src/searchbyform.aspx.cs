/*
 * Finds one application by the reference typed in txtfrmrefno and sends the user to the page
 * stored with it. The searchbyform row supplies both the Form_No and the RPAGE target, and the
 * refresh button reloads the page blank.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DL_RENRONO;

namespace RenroNo
{
    public partial class searchbyform : System.Web.UI.Page
    {
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DataSet dsresult = new DataSet();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        cls_payment_icici obj = new cls_payment_icici();
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();

        protected void btnreprint_Click(object sender, EventArgs e)
        {

            String msbuid = txtfrmrefno.Text;

            dsresult = obj_Exam_Registration.searchbyform(msbuid);
            // With no matching row nothing happens, and the page simply re-renders with the typed
            // reference still in the box.
            if (dsresult.Tables[0].Rows.Count > 0)
            {



                // Form_No goes into Session so it stays available to later requests in the same
                // session after the redirect.
                Session["Form_No"] = this.ViewState["Form_No"] = dsresult.Tables[0].Rows[0]["Form_No"].ToString();

                this.ViewState["RPAGE"] = dsresult.Tables[0].Rows[0]["RPAGE"].ToString();

                // The target is the RPAGE value, then "?appid=", then the form number passed
                // through EncodeTo64.
                String domain_add = this.ViewState["RPAGE"].ToString() + "?appid=" + cc.EncodeTo64(this.ViewState["Form_No"].ToString());

                Response.Redirect(domain_add);

            }
            else
            {

            }
        }
        protected void btnrefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("searchbyform.aspx");

        }
    }

}
