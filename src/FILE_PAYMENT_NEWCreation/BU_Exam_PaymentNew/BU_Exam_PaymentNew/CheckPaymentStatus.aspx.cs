/*
 * Lets a user enter a form reference number and see that form's payment status. The button handler
 * loads the payment record with CheckPaymentStatus and saves its fields in ViewState. For the
 * three listed payment modes, it asks a remote verification service through GetTxnStatus_UIN and
 * shows the returned status and message. For any other mode, it redirects to a configured
 * verification URL that carries the bank reference. If the lookup returns no rows, the page stays
 * unchanged.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.IO;
using System.Net;

namespace RenroNo
{
    public class CheckPaymentStatus : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtfrmrefno;
        protected System.Web.UI.WebControls.Button btnstatus;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblmode;
        protected System.Web.UI.WebControls.Label lblpmode;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblstatuss;
        protected System.Web.UI.WebControls.Label lblstatus;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblmsg;
        protected System.Web.UI.WebControls.Label lblrmsg;

        DL_RENRONO.Cls_Variable_Registration Cls = new DL_RENRONO.Cls_Variable_Registration();
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DL_RENRONO.DL_Examination_Registration obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration();
        DataSet dsresult = new DataSet();


        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnstatus_Click(object sender, EventArgs e)
        {
            var form = txtfrmrefno.Text;
            dsresult = obj_Exam_Registration.CheckPaymentStatus(form);
            if (dsresult.Tables[0].Rows.Count > 0)
            {
                // ViewState keeps these values across postbacks; in this handler only Payment_Mode
                // and BankReferenceNo are read back.
                ViewState["Form_No"] = dsresult.Tables[0].Rows[0]["Form_No"].ToString();
                ViewState["BankReferenceNo"] = dsresult.Tables[0].Rows[0]["BankReferenceNo"].ToString();
                ViewState["TransactionID"] = dsresult.Tables[0].Rows[0]["TransactionID"].ToString();
                ViewState["Payment_Mode"] = dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString();
                ViewState["Course_Code"] = dsresult.Tables[0].Rows[0]["Course_Code"].ToString();
                ViewState["FK_Course_ID"] = dsresult.Tables[0].Rows[0]["FK_Course_ID"].ToString();
                ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();
                if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Payment Gateway RPP" || dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Paymentgateway" || dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Emitra")
                {
                    // The status and message containers become visible before the service call,
                    // even if no usable answer comes back.
                    lblstatuss.Visible = lblmsg.Visible = true;
                    var data = GetTxnStatus_UIN(ViewState["BankReferenceNo"].ToString());
                    // JSON is parsed only when the reply starts with '{' and is not the literal
                    // no-data text; any other reply leaves the labels unfilled.
                    if (data.ToString() != "No Data Found." && data.StartsWith("{"))
                    {
                        var resultstatus = new System.Web.Script.Serialization.JavaScriptSerializer().
                                     Deserialize<DL_RENRONO.cls_payment>(data);

                        lblmode.Visible = true;
                        lblpmode.Visible = true;
                        lblpmode.Text = ViewState["Payment_Mode"].ToString();
                        lblstatus.Text = resultstatus.STATUS;
                        lblrmsg.Text = resultstatus.RESPONSEMESSAGE;
                        // Clears the input once a status has been shown.
                        txtfrmrefno.Text = "";
                    }

                }
                else
                {
                    // Payment modes outside the three above go to the configured verify page,
                    // which gets the bank reference as pgreferenceno.
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["EazypayUrl"] + "EazyPGVerify?ezpaytranid=&amount=&paymentmode=&merchantid=YOUR_MERCHANT_ID&pgreferenceno=" + ViewState["BankReferenceNo"].ToString());
                }
            }


        }
        /// <summary>
        /// POSTs a form-encoded MERCHANTCODE, SERVICEID and PRN, where PRN is the trimmed bank
        /// reference, to the configured base URL plus a fixed path. Returns the raw response body,
        /// which the caller inspects before any parsing.
        /// </summary>
        private string GetTxnStatus_UIN(string bankReferenceNo)
        {
            string URI = System.Configuration.ConfigurationManager.AppSettings["EmitraUrl"] + "webServicesRepository/newCommonTransVerify?";
            string myMerchantCode = "YOUR_MERCHANT_CODE";
            string myServiceId = "YOUR_SERVICE_ID";
            string myPrn = bankReferenceNo.ToString().Trim();
            string myParameters = "MERCHANTCODE=" + myMerchantCode.ToString() + "&SERVICEID=" + myServiceId.ToString() + "&PRN=" + myPrn.ToString() + "";
            WebRequest myWebRequest = WebRequest.Create(URI);
            // ServicePointManager.SecurityProtocol is process-wide, so this setting also applies
            // to every later outbound connection in the application.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            myWebRequest.Method = "POST";
            myWebRequest.ContentType = "application/x-www-form-urlencoded";
            // 180000 ms is a three-minute limit on the request.
            myWebRequest.Timeout = 180000;
            StreamWriter myWriter = new StreamWriter(myWebRequest.GetRequestStream());
            myWriter.Write(myParameters);
            myWriter.Close();
            StreamReader Reader = new StreamReader(myWebRequest.GetResponse().GetResponseStream());
            var webResponse = myWebRequest.GetResponse();
            var webStream = webResponse.GetResponseStream();
            // The body is decoded as UTF-8.
            var enc = System.Text.Encoding.GetEncoding("utf-8"); // Relevant Character set received from Webservice Response eg. "utf-8," "iso-8859-1" etc
            var responseStream = new StreamReader(webStream, enc);
            var result = responseStream.ReadToEnd();
            Reader.Close();
            responseStream.Close();
            webResponse.Close();
            return result;
        }
    }
}
