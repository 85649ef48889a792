/*
 * Lets an applicant check the payment for a registration by form reference and date of birth, and
 * reprint the form once a transaction ID is on record. btnstatus_Click loads the record with
 * Reprint_Form2020, copies its key fields into ViewState and branches on Payment_Mode. A stored
 * TransactionID shows success and reveals the reprint button; otherwise it asks the matching
 * payment service through a GetTxnStatus method and saves the parsed reply through the data layer.
 * btnreprint_Click then reads Form_No and RPAGE from ViewState, so it depends on an earlier
 * successful status check posted from the same page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;
using System.Data;
using System.IO;
using System.Net;
using TordeNor;
using System.Threading;
using System.Security.Cryptography;
namespace RenroNo
{
    public partial class Reprint_Login2020 : System.Web.UI.Page
    {
        #region DL Layer
        /// <summary>
        /// In the ICICI branch its properties are filled from the bank reply and the whole object
        /// is passed to Insert_Transaction_ICICI2020.
        /// </summary>
        cls_payment_icici obj = new cls_payment_icici();
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        Common_Code cc = new Common_Code();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();
        DataSet dsresult = new DataSet();
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // On the first load the reprint button and the status, message and mode areas are
                // hidden; a status check decides which of them appear.
                btnreprint.Visible = lblstatuss.Visible = lblmsg.Visible = lblpmode.Visible = lblmode.Visible = false;
            }
            else
            { }
        }

        protected void btnreprint_Click(object sender, EventArgs e)
        {
            // The target page can compare against this session value. ViewState["Form_No"] and
            // ViewState["RPAGE"] must already have been set by btnstatus_Click, whose success
            // branches are the ones that make this button visible.
            Session["Form_No"] = ViewState["Form_No"].ToString();
            // For example, an RPAGE of "Print_Form.aspx" and form number "123" give
            // "Print_Form.aspx?appid=" followed by EncodeTo64("123").
            string url  = ViewState["RPAGE"].ToString() + "?appid=" + cc.EncodeTo64(ViewState["Form_No"].ToString());
            Response.Redirect(url.ToString());            
        }

        /// <summary>
        /// Used by the RPP and Paymentgateway branch. It POSTs the merchant code, service id and
        /// trimmed reference as a form-encoded body to the EmitraUrl setting plus the verify path,
        /// and returns the raw reply text.
        /// </summary>
        private string GetTxnStatus_UIN(string bankReferenceNo)
        {
            string url = System.Configuration.ConfigurationManager.AppSettings["EmitraUrl"] + "webServicesRepository/newCommonTransVerify?";
            string merchantcode = "MERCHANT_CODE";
            string serviceid = "SERVICE_ID";
            string prn = bankReferenceNo.ToString().Trim();
            // The values are joined without URL encoding; a reference of 12345 gives
            // "MERCHANTCODE=MERCHANT_CODE&SERVICEID=SERVICE_ID&PRN=12345".
            string parameters = "MERCHANTCODE=" + merchantcode.ToString() + "&SERVICEID=" + serviceid.ToString() + "&PRN=" + prn.ToString();

            System.Net.WebRequest req = System.Net.WebRequest.Create(url);
            // ServicePointManager.SecurityProtocol is process-wide, so this setting also applies
            // to every later outgoing connection in the application.
            System.Net.ServicePointManager.SecurityProtocol =
            System.Net.SecurityProtocolType.Tls |
            System.Net.SecurityProtocolType.Tls11 |
            System.Net.SecurityProtocolType.Tls12;

            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            // 180000 ms is a three-minute limit on getting the response.
            req.Timeout = 180000;

            System.IO.StreamWriter writer = new System.IO.StreamWriter(req.GetRequestStream());
            writer.Write(parameters);
            // Closing the writer finishes the request body, which must happen before GetResponse
            // sends the request.
            writer.Close();


            // Send the data.
            System.IO.StreamReader reader = new System.IO.StreamReader(req.GetResponse().GetResponseStream());
            System.Net.WebResponse resp = req.GetResponse();
            System.IO.Stream dataStream1 = resp.GetResponseStream();
            System.Text.Encoding encode = System.Text.Encoding.GetEncoding("utf-8");

            System.IO.StreamReader readStream = new System.IO.StreamReader(dataStream1, encode);
            // The whole body is read as UTF-8 and returned unparsed; the caller decides whether it
            // is JSON.
            String s = readStream.ReadToEnd();
            reader.Close();
            readStream.Close();
            resp.Close();


            return s;
        }

        /// <summary>
        /// Sends the same endpoint, body and timeout as GetTxnStatus_UIN; only the caller differs,
        /// which parses the reply as DResponse.
        /// </summary>
        private string GetTxnStatus_Emitra(string bankReferenceNo)
        {
            string url = System.Configuration.ConfigurationManager.AppSettings["EmitraUrl"] + "webServicesRepository/newCommonTransVerify?";
            string merchantcode = "MERCHANT_CODE";
            string serviceid = "SERVICE_ID";
            string prn = bankReferenceNo.ToString().Trim();
            string parameters = "MERCHANTCODE=" + merchantcode.ToString() + "&SERVICEID=" + serviceid.ToString() + "&PRN=" + prn.ToString();

            System.Net.WebRequest req = System.Net.WebRequest.Create(url);
            System.Net.ServicePointManager.SecurityProtocol =
            System.Net.SecurityProtocolType.Tls |
            System.Net.SecurityProtocolType.Tls11 |
            System.Net.SecurityProtocolType.Tls12;

            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Timeout = 180000;

            System.IO.StreamWriter writer = new System.IO.StreamWriter(req.GetRequestStream());
            writer.Write(parameters);
            writer.Close();


            // Send the data.
            System.IO.StreamReader reader = new System.IO.StreamReader(req.GetResponse().GetResponseStream());
            System.Net.WebResponse resp = req.GetResponse();
            System.IO.Stream dataStream1 = resp.GetResponseStream();
            System.Text.Encoding encode = System.Text.Encoding.GetEncoding("utf-8");

            System.IO.StreamReader readStream = new System.IO.StreamReader(dataStream1, encode);
            String s = readStream.ReadToEnd();
            reader.Close();
            readStream.Close();
            resp.Close();


            return s;
        }

        // Calling the popup function
        void ShowMessageBox(string Message, string Value)
        {
            // Builds a script that shows Message in an alert and then navigates to Print_Form.aspx
            // with Value encoded by EncodeTo64. Adding it as a Label places the raw script at the
            // end of the rendered page.
            Label lbl = new Label();
            lbl.Text = "<script language='javascript'>" + System.Environment.NewLine +
            "window.alert('" + Message + "');window.location = 'Print_Form.aspx?appid=" + cc.EncodeTo64(Value.ToString()) + "';</script>";
            Page.Controls.Add(lbl);
        }

        protected void btnstatus_Click(object sender, EventArgs e)
        {
            
            string registrationid = txtfrmrefno.Text;
            string DOB = txtdob.Text;

            // Both values are passed exactly as typed; the result must contain at least one table.
            dsresult = obj_Exam_Registration.Reprint_Form2020(registrationid, DOB);

            if (dsresult.Tables[0].Rows.Count > 0)
            {
                // These are kept in ViewState so that btnreprint_Click can read them on the next
                // postback.
                ViewState["Form_No"] = dsresult.Tables[0].Rows[0]["Form_No"].ToString();
                ViewState["BankReferenceNo"] = dsresult.Tables[0].Rows[0]["BankReferenceNo"].ToString();
                ViewState["TransactionID"] = dsresult.Tables[0].Rows[0]["TransactionID"].ToString();
                ViewState["Payment_Mode"] = dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString();
                ViewState["Course_Code"] = dsresult.Tables[0].Rows[0]["Course_Code"].ToString();
                ViewState["FK_Course_ID"] = dsresult.Tables[0].Rows[0]["FK_Course_ID"].ToString();
                ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();

                // The RPP and Paymentgateway modes share this branch. The mode checks are separate
                // ifs, but each compares the same field with different text, so at most one of
                // them runs.
                if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Payment Gateway RPP" || dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Paymentgateway")
                {
                    // A non-empty TransactionID counts as paid with no call to the payment
                    // service.
                    if (dsresult.Tables[0].Rows[0]["TransactionID"].ToString() != "")
                    {
                        ViewState["RPAGE"] = dsresult.Tables[0].Rows[0]["RPAGE"].ToString();
                        ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();
                        lblmsg.Visible = lblrmsg.Visible = false;
                        lblmode.Visible = lblpmode.Visible = true;
                        lblpmode.Text = ViewState["Payment_Mode"].ToString();
                        lblstatuss.Visible = true;
                        lblstatus.Text = "Payment status is success and Transaction ID is " + ViewState["TransactionID"].ToString();
                        // Swapping the buttons means the next post from this page can only be a
                        // reprint.
                        btnreprint.Visible = true;
                        btnstatus.Visible = false;
                        txtdob.Text = txtfrmrefno.Text = "";
                    }
                    else
                    {
                        // These areas are shown before the call, so they still appear when the
                        // reply cannot be parsed and the texts stay as they were.
                        lblstatuss.Visible = lblmsg.Visible = true;
                        string response = GetTxnStatus_UIN(ViewState["BankReferenceNo"].ToString());
                        // Only a reply that starts with "{" and is not the literal "No Data
                        // Found." is deserialized.
                        if (response.ToString() != "No Data Found." && response.StartsWith("{"))
                        {
                            // JavaScriptSerializer fills the properties whose names match the JSON
                            // keys; keys it cannot match leave properties null.
                            cls_payment payment = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<cls_payment>(response);
                            DataSet dsres_Pay = new DataSet();
                            // Stores the raw reply together with each parsed field under the
                            // VERIFICATION action.
                            dsres_Pay = obj_Exam_Registration.insert_Transaction_paymentgate2020("insert_Transaction_Paymentgatway", "VERIFICATION", response.ToString(), "", payment.MERCHANTCODE, payment.REQTIMESTAMP, payment.PRN, payment.AMOUNT, payment.PAIDAMOUNT, payment.SERVICEID, payment.TRANSACTIONID, payment.RECEIPTNO, payment.EMITRATIMESTAMP, payment.STATUS, payment.PAYMENTMODE, payment.PAYMENTMODEBID, payment.PAYMENTMODETIMESTAMP, payment.RESPONSECODE, payment.RESPONSEMESSAGE, payment.UDF1, payment.UDF2, payment.CHECKSUM);

                            lblmode.Visible = lblpmode.Visible = true;
                            lblpmode.Text = ViewState["Payment_Mode"].ToString();
                            // This path leaves the reprint button hidden; it appears only on a
                            // later check that finds TransactionID filled.
                            lblstatus.Text = payment.STATUS;
                            lblrmsg.Text = payment.RESPONSEMESSAGE;
                            txtdob.Text = txtfrmrefno.Text = "";
                        }
                    }
                }

                if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Emitra")
                {
                    if (dsresult.Tables[0].Rows[0]["TransactionID"].ToString() != "")
                    {
                        ViewState["RPAGE"] = dsresult.Tables[0].Rows[0]["RPAGE"].ToString();
                        ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();
                        lblmsg.Visible = lblrmsg.Visible = false;
                        lblmode.Visible = lblpmode.Visible = true;
                        lblpmode.Text = ViewState["Payment_Mode"].ToString();
                        lblstatuss.Visible = true;
                        lblstatus.Text = "Payment status is success and Transaction ID is " + ViewState["TransactionID"].ToString();
                        btnreprint.Visible = true;
                        btnstatus.Visible = false;
                        txtdob.Text = txtfrmrefno.Text = "";
                    }
                    else
                    {
                        lblstatuss.Visible = lblmsg.Visible = true;
                        // Same flow as the RPP branch, but the reply is shaped as DResponse and
                        // saved with the caller's IP address.
                        string response = GetTxnStatus_Emitra(ViewState["BankReferenceNo"].ToString());
                        if (response.ToString() != "No Data Found." && response.StartsWith("{"))
                        {
                            DResponse payment = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<DResponse>(response);
                            DataSet dsres_Pay = new DataSet();
                            // The client address comes from Request.UserHostAddress; the last
                            // three arguments are empty strings.
                            dsres_Pay = obj_Exam_Registration.insert_Transaction_Emitra2020("insert_Transaction", payment.TRANSACTIONID, payment.AMOUNT, payment.REQUESTID, payment.TRANSACTIONSTATUSCODE, payment.RECEIPTNO, payment.REMAININGWALLET, payment.PAIDAMOUNT, payment.EMITRATIMESTAMP, payment.STATUS, payment.RESPONSEMESSAGE, payment.SSOTOKEN, payment.CHECKSUM, Request.UserHostAddress.ToString(), "", "", "");

                            lblmode.Visible = lblpmode.Visible = true;
                            lblpmode.Text = ViewState["Payment_Mode"].ToString();
                            lblstatus.Text = payment.STATUS;
                            lblrmsg.Text = payment.RESPONSEMESSAGE;
                            txtdob.Text = txtfrmrefno.Text = "";
                        }
                    }
                }

                if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Payment Gateway ICICI")
                {
                    if (dsresult.Tables[0].Rows[0]["TransactionID"].ToString() != "")
	                {
                        ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();
                        ViewState["RPAGE"] = dsresult.Tables[0].Rows[0]["RPAGE"].ToString();
                        lblmsg.Visible = lblrmsg.Visible = false;
                        lblmode.Visible = lblpmode.Visible = true;
                        lblpmode.Text = ViewState["Payment_Mode"].ToString();
                        lblstatuss.Visible = true;
                        lblstatus.Text = "Payment status is success and Transaction ID is " + ViewState["TransactionID"].ToString();
                        btnreprint.Visible = true;
                        btnstatus.Visible = false;
                        txtdob.Text = txtfrmrefno.Text = "";
	                }
                    else
                    {
                        lblstatuss.Visible = lblmsg.Visible = true;
                        DataSet dsres = new DataSet();
                        // The ICICI reply is text made of key=value pairs joined by '&', not JSON.
                        string response = GetTxnStatus_ICICI(ViewState["BankReferenceNo"].ToString());
                        // More than nine pieces guarantees that index 9 exists below; for example
                        // ten pieces give indexes 0 to 9.
                        if (response.ToString() != "No Data Found." && response.Split('&').Length > 9)
                        {

                            string[] bankresult = response.ToString().Split('&');
                            List<string> words = new List<string>(bankresult.Length);
                            string responsecode = bankresult[0];
                            // Each value is the text after the first '='; "key=abc" gives "abc",
                            // and a piece with no '=' gives IndexOf -1, so Substring(0) keeps the
                            // whole piece.
                            obj.ResponseCode = responsecode.Substring(responsecode.IndexOf('=') + 1);
                            string uniqueRefNumber = bankresult[1];
                            obj.UniqueRefNumber = uniqueRefNumber.Substring(uniqueRefNumber.IndexOf('=') + 1);
                            string TransactionAmount = bankresult[2];
                            obj.TransactionAmount = TransactionAmount.Substring(TransactionAmount.IndexOf('=') + 1);
                            string TransactionDate = bankresult[3];
                            obj.TransactionDate = TransactionDate.Substring(TransactionDate.IndexOf('=') + 1);
                            string referenceno = bankresult[4];
                            obj.ReferenceNo = referenceno.Substring(referenceno.IndexOf('=') + 1);
                            // Positions are fixed: index 5 is skipped, so the reply must list its
                            // fields in this order.
                            string TotalAmount = bankresult[6];
                            obj.TotalAmount = TotalAmount.Substring(TotalAmount.IndexOf('=') + 1);
                            string ProcessingFeeAmount = bankresult[7];
                            obj.ProcessingFeeAmount = ProcessingFeeAmount.Substring(ProcessingFeeAmount.IndexOf('=') + 1);
                            string ServiceTaxAmount = bankresult[8];
                            obj.ServiceTaxAmount = ServiceTaxAmount.Substring(ServiceTaxAmount.IndexOf('=') + 1);
                            string PaymentMode = bankresult[9];
                            obj.PaymentMode = PaymentMode.Substring(PaymentMode.IndexOf('=') + 1);

                            DataSet ds = new DataSet();
                            // The action name is set just before the insert because the data layer
                            // reads it from obj.
                            obj.Action = "Verification_Transaction_ICICI";
                            ds = obj_Exam_Registration.Insert_Transaction_ICICI2020(obj);
                            lblmode.Visible = lblpmode.Visible = true;
                            lblpmode.Text = ViewState["Payment_Mode"].ToString();
                            // The bank's response code is shown as the status, and the message
                            // label is cleared.
                            lblstatus.Text = obj.ResponseCode.ToString();
                            lblrmsg.Text = "";
                            txtdob.Text = txtfrmrefno.Text = "";
                        }
                    }                
                }
                
                // Covers every mode the branches above do not handle, including an empty
                // Payment_Mode, by exact text comparison.
                if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() != "Payment Gateway ICICI" && dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() != "Payment Gateway RPP" && dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() != "Paymentgateway" && dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() != "Emitra")
                {
                    lblstatuss.Visible = true;
                    lblstatus.Text = "No record found for given details";
                    txtdob.Text = txtfrmrefno.Text = "";
                }
            }
            else
            {
                // Response.Write puts the alert script before the page markup in the output.
                Response.Write("<script>alert('No record found');</script>");
            }
            
        }

        private string GetTxnStatus_ICICI(string bankReferenceNo)
        {
            // The reference goes into pgreferenceno; the transaction id, amount and payment mode
            // fields are sent empty.
            string url = System.Configuration.ConfigurationManager.AppSettings["EazypayUrl"] + "EazyPGVerify?";
            string prn = bankReferenceNo.ToString().Trim();
            string parameters = "ezpaytranid=&amount=&paymentmode=&merchantid=MERCHANT_ID&pgreferenceno=" + prn.ToString();

            System.Net.WebRequest req = System.Net.WebRequest.Create(url);
            System.Net.ServicePointManager.SecurityProtocol =
           System.Net.SecurityProtocolType.Tls |
           System.Net.SecurityProtocolType.Tls11 |
           System.Net.SecurityProtocolType.Tls12;

            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Timeout = 180000;

            System.IO.StreamWriter writer = new System.IO.StreamWriter(req.GetRequestStream());
            writer.Write(parameters);
            writer.Close();


            // Send the data.
            System.IO.StreamReader reader = new System.IO.StreamReader(req.GetResponse().GetResponseStream());
            System.Net.WebResponse resp = req.GetResponse();
            System.IO.Stream dataStream1 = resp.GetResponseStream();
            System.Text.Encoding encode = System.Text.Encoding.GetEncoding("utf-8");

            System.IO.StreamReader readStream = new System.IO.StreamReader(dataStream1, encode);
            String s = readStream.ReadToEnd();
            reader.Close();
            readStream.Close();
            resp.Close();

            return s;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Sends the user to Reprint_Login.aspx.
            Response.Redirect("Reprint_Login.aspx");
        }

        /// <summary>
        /// The target type for the JSON reply in the RPP branch. Its property names must match the
        /// reply's keys, and every value is passed as a string to
        /// insert_Transaction_paymentgate2020.
        /// </summary>
        public class cls_payment
        {

            public string MERCHANTCODE { get; set; }
            public string REQTIMESTAMP { get; set; }
            public string PRN { get; set; }
            public string AMOUNT { get; set; }
            public string PAIDAMOUNT { get; set; }
            public string SERVICEID { get; set; }
            public string TRANSACTIONID { get; set; }
            public string RECEIPTNO { get; set; }
            public string EMITRATIMESTAMP { get; set; }
            public string STATUS { get; set; }
            public string PAYMENTMODE { get; set; }
            public string PAYMENTMODEBID { get; set; }
            public string PAYMENTMODETIMESTAMP { get; set; }
            public string RESPONSECODE { get; set; }
            public string RESPONSEMESSAGE { get; set; }
            public string UDF1 { get; set; }
            public string UDF2 { get; set; }
            public string CHECKSUM { get; set; }

        }        
    }
}
