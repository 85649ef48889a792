/*
 * Looks up a submitted exam form by the reference number and date of birth the candidate types in,
 * shows its payment status, and offers a reprint once a transaction ID is on record.
 * btnstatus_Click reads the first row returned by Reprint_Form, keeps its key fields in ViewState
 * and branches on Payment_Mode. A row that has a transaction ID is shown as paid and makes the
 * reprint button visible. A row without one is checked live against the matching gateway through
 * one of the three GetTxnStatus methods; the reply is recorded through the data layer and its
 * status is shown, but reprint stays hidden. btnreprint_Click then reads the form number and print
 * page that the paid branch left in ViewState and redirects there.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using System.Net;
using System.IO;
using DL_RENRONO;
using System.Text;

namespace RenroNo
{
    public partial class Reprint_Login : System.Web.UI.Page
    {
        /// <summary>
        /// Filled field by field from the ICICI verification reply in btnstatus_Click and passed
        /// whole to Insert_Transaction_ICICI; the page object is built anew for each request, so
        /// its values do not carry between postbacks.
        /// </summary>
        cls_payment_icici obj = new cls_payment_icici();

        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();
        /// <summary>
        /// Holds the result of Reprint_Form; only the first row of the first table is ever read.
        /// </summary>
        DataSet dsresult = new DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {
            // On the first GET the reprint button and the status, mode and message labels start
            // hidden. Only btnstatus_Click shows them again, and ViewState keeps that visibility
            // across later postbacks.
            if (!IsPostBack)
            {
                btnreprint.Visible = false;
                lblpmode.Visible = lblmode.Visible = lblmsg.Visible = lblstatuss.Visible = false;

            }
        }
        protected void btnreprint_Click(object sender, EventArgs e)
        {
            // ViewState Form_No and RPAGE exist only after btnstatus_Click took a branch with a
            // stored transaction ID, which is also the only path that makes this button visible.
            // The form number goes into Session and, encoded by EncodeTo64, into the appid query
            // string. With RPAGE "X.aspx" the target is "X.aspx?appid=" followed by that encoded
            // value.
            Session["Form_No"] = this.ViewState["Form_No"].ToString();
            string page = this.ViewState["RPAGE"].ToString() + "?appid=" + cc.EncodeTo64(this.ViewState["Form_No"].ToString());
            Response.Redirect(page.ToString());
        }
        /// <summary>
        /// Asks the verification endpoint built from the EmitraUrl app setting for the state of one
        /// payment and returns the raw response body as it arrives. A network or HTTP error is
        /// thrown to the caller, because nothing here catches it.
        /// </summary>
        private string GetTxnStatus_UIN(string bankReferenceNo)
        {
            // Create a request for the URL.        
            string WebReq = System.Configuration.ConfigurationManager.AppSettings["EmitraUrl"] + "webServicesRepository/newCommonTransVerify?";

            string MID = "MERCHANT_CODE_PLACEHOLDER";
            string ServiceId = "SERVICE_ID_PLACEHOLDER";
            // The reference is trimmed and then placed into the form body as is, without URL
            // encoding.
            string prn = bankReferenceNo.ToString().Trim();

            string PostData = "MERCHANTCODE=" + MID.ToString() + "&SERVICEID=" + ServiceId.ToString() + "&PRN=" + prn.ToString();

            System.Net.WebRequest req = System.Net.WebRequest.Create(WebReq);
            // ServicePointManager is process-wide, so this protocol choice applies to every later
            // outgoing connection in the application, not only to this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                                                               | System.Net.SecurityProtocolType.Tls11
                                                               | System.Net.SecurityProtocolType.Tls12;
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            // 180000 ms means the page request can wait up to three minutes for the gateway to
            // answer.
            req.Timeout = 180000;

            // The body has to be written and its stream closed before GetResponse sends the
            // request and reads the reply.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(req.GetRequestStream());
            sw.Write(PostData);
            sw.Close();
            System.IO.StreamReader sr = new System.IO.StreamReader(req.GetResponse().GetResponseStream());
            WebResponse webresponse = req.GetResponse();
            Stream filestream = webresponse.GetResponseStream();

            Encoding encode = Encoding.GetEncoding("utf-8");
            StreamReader readstream = new StreamReader(filestream, encode);
            // The whole reply is read as UTF-8 into one string; the caller decides whether it is
            // JSON or the no-data text.
            string result = readstream.ReadToEnd();
            sr.Close();
            readstream.Close();
            webresponse.Close();
            return result;
        }
        
        /// <summary>
        /// Builds the same request to the same endpoint as GetTxnStatus_UIN. It is called by the
        /// Emitra branch, which reads the reply into DResponse instead of cls_payment.
        /// </summary>
        private string GetTxnStatus_Emitra(string bankReferenceNo)
        {
            // Create a request for the URL.        
            string WebReq = System.Configuration.ConfigurationManager.AppSettings["EmitraUrl"] + "webServicesRepository/newCommonTransVerify?";

            string MID = "MERCHANT_CODE_PLACEHOLDER";
            string ServiceId = "SERVICE_ID_PLACEHOLDER";
            string prn = bankReferenceNo.ToString().Trim();

            string PostData = "MERCHANTCODE=" + MID.ToString() + "&SERVICEID=" + ServiceId.ToString() + "&PRN=" + prn.ToString();

            System.Net.WebRequest req = System.Net.WebRequest.Create(WebReq);
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                                                               | System.Net.SecurityProtocolType.Tls11
                                                               | System.Net.SecurityProtocolType.Tls12;
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Timeout = 180000;

            System.IO.StreamWriter sw = new System.IO.StreamWriter(req.GetRequestStream());
            sw.Write(PostData);
            sw.Close();
            System.IO.StreamReader sr = new System.IO.StreamReader(req.GetResponse().GetResponseStream());
            WebResponse webresponse = req.GetResponse();
            Stream filestream = webresponse.GetResponseStream();

            Encoding encode = Encoding.GetEncoding("utf-8");
            StreamReader readstream = new StreamReader(filestream, encode);
            string result = readstream.ReadToEnd();
            sr.Close();
            readstream.Close();
            webresponse.Close();
            return result;
        }

        /// <summary>
        /// Target type for JavaScriptSerializer in the payment gateway branch. Each property takes
        /// the JSON key of the same name, and all of them are strings, so amounts and timestamps
        /// are kept exactly as sent.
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
        /// <summary>
        /// Adds a Label whose text is a script block: the browser shows Message in an alert and
        /// then goes to Print_Form.aspx, with Value encoded by EncodeTo64 as appid.
        /// </summary>
        private void ShowMessageBox(string Message, string Value)
        {
            Label lbl = new Label();
            lbl.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
             + Message + "');window.location = 'Print_Form.aspx?appid="
            + cc.EncodeTo64(Value.ToString()) + "';</script>";

            Page.Controls.Add(lbl);

        }
        protected void btnstatus_Click(object sender, EventArgs e)
        {

            // Both inputs go to Reprint_Form unchanged; when it returns no row, the alert at the
            // end of this method is written instead.
            string Formno = txtfrmrefno.Text;
            string dob = txtdob.Text;
            dsresult = obj_Exam_Registration.Reprint_Form(Formno, dob);

            if (dsresult.Tables[0].Rows.Count > 0)
            {
                // These ViewState entries outlive this postback, so btnreprint_Click can still
                // read Form_No on the next click.
                this.ViewState["Form_No"] = dsresult.Tables[0].Rows[0]["Form_No"].ToString();
                this.ViewState["BankReferenceNo"] = dsresult.Tables[0].Rows[0]["BankReferenceNo"].ToString();
                this.ViewState["TransactionID"] = dsresult.Tables[0].Rows[0]["TransactionID"].ToString();
                this.ViewState["Payment_Mode"] = dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString();
                this.ViewState["Course_Code"] = dsresult.Tables[0].Rows[0]["Course_Code"].ToString();
                this.ViewState["FK_Course_ID"] = dsresult.Tables[0].Rows[0]["FK_Course_ID"].ToString();
                this.ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();

                // Both spellings of the gateway mode take the same path: a stored transaction ID
                // means paid, otherwise the reference is verified live through GetTxnStatus_UIN.
                if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Payment Gateway RPP" || dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Paymentgateway")
                {
                    // A non-empty TransactionID is taken as proof of payment, and no call is made
                    // to the gateway.
                    if (dsresult.Tables[0].Rows[0]["TransactionID"].ToString() != "")
                    {
                        // RPAGE, the page btnreprint_Click redirects to, is stored only in these
                        // paid branches.
                        this.ViewState["RPAGE"] = dsresult.Tables[0].Rows[0]["RPAGE"].ToString();
                        this.ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();


                        lblmsg.Visible = lblrmsg.Visible = false;
                        lblmode.Visible = true;
                        lblpmode.Visible = true;
                        lblpmode.Text = this.ViewState["Payment_Mode"].ToString();
                        lblstatuss.Visible = true;
                        lblstatus.Text = "Payment status is success and Transaction ID is " + this.ViewState["TransactionID"].ToString();

                        // Swapping the buttons leaves reprint as the only action on the next
                        // postback. The inputs are cleared, but the looked-up values stay in
                        // ViewState.
                        btnreprint.Visible = true;
                        btnstatus.Visible = false;
                        txtfrmrefno.Text = txtdob.Text = "";
                    }
                    else
                    {
                        lblstatuss.Visible = lblmsg.Visible = true;
                        // With no transaction ID on record, the bank reference number from the row
                        // is sent to the verification service.
                        string result = GetTxnStatus_UIN(this.ViewState["BankReferenceNo"].ToString());
                        // Only a reply that is not the literal no-data text and that begins with
                        // '{' is parsed. Any other reply leaves the labels made visible just above
                        // showing whatever text they already had.
                        if (result.ToString() != "No Data Found." && result.StartsWith("{"))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            cls_payment json = (cls_payment)serializer.Deserialize(result, typeof(cls_payment));

                            DataSet dsinsert = new DataSet();

                            // Stores the raw reply and each parsed field through
                            // insert_Transaction_paymentgate. "VERIFICATION" goes in the slot
                            // where ResponseHandling passes the encrypted payload, and the
                            // returned DataSet is not read.
                            dsinsert = obj_Exam_Registration.insert_Transaction_paymentgate("insert_Transaction_Paymentgatway", "VERIFICATION", result.ToString(), "", json.MERCHANTCODE, json.REQTIMESTAMP, json.PRN, json.AMOUNT, json.PAIDAMOUNT, json.SERVICEID, json.TRANSACTIONID, json.RECEIPTNO, json.EMITRATIMESTAMP,
                               json.STATUS, json.PAYMENTMODE, json.PAYMENTMODEBID, json.PAYMENTMODETIMESTAMP, json.RESPONSECODE, json.RESPONSEMESSAGE, json.UDF1, json.UDF2, json.CHECKSUM);

                            lblmode.Visible = true;
                            lblpmode.Visible = true;
                            lblpmode.Text = this.ViewState["Payment_Mode"].ToString();
                            // The gateway's own STATUS and message are shown, but the reprint
                            // button stays hidden. The candidate has to look the form up again
                            // once the record carries a transaction ID.
                            lblstatus.Text = json.STATUS;
                            lblrmsg.Text = json.RESPONSEMESSAGE;
                            txtfrmrefno.Text = txtdob.Text = "";
                        }

                    }
                }
                else if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Emitra")
                {
                    if (dsresult.Tables[0].Rows[0]["TransactionID"].ToString() != "")
                    {
                        this.ViewState["RPAGE"] = dsresult.Tables[0].Rows[0]["RPAGE"].ToString();
                        this.ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();

                        lblmsg.Visible = lblrmsg.Visible = false;
                        lblmode.Visible = true;
                        lblpmode.Visible = true;
                        lblpmode.Text = this.ViewState["Payment_Mode"].ToString();
                        lblstatuss.Visible = true;
                        lblstatus.Text = "Payment status is success and Transaction ID is " + this.ViewState["TransactionID"].ToString();

                        btnreprint.Visible = true;
                        btnstatus.Visible = false;
                        txtfrmrefno.Text = txtdob.Text = "";
                    }
                    else
                    {
                        lblstatuss.Visible = lblmsg.Visible = true;
                        // Same live check as the gateway branch, but the reply is mapped to
                        // DResponse and stored with insert_Transaction_Emitra, which also receives
                        // the client address from Request.UserHostAddress.
                        string result = GetTxnStatus_Emitra(this.ViewState["BankReferenceNo"].ToString());
                        if (result.ToString() != "No Data Found." && result.StartsWith("{"))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            DResponse json = (DResponse)serializer.Deserialize(result, typeof(DResponse));

                            DataSet dsinsert = new DataSet();

                            dsinsert = obj_Exam_Registration.insert_Transaction_Emitra("insert_Transaction", json.TRANSACTIONID, json.AMOUNT, json.REQUESTID, json.TRANSACTIONSTATUSCODE, json.RECEIPTNO,
                               json.REMAININGWALLET, json.PAIDAMOUNT, json.EMITRATIMESTAMP, json.STATUS, json.RESPONSEMESSAGE, json.SSOTOKEN, json.CHECKSUM, Request.UserHostAddress.ToString(), "", "", "");

                            lblmode.Visible = true;
                            lblpmode.Visible = true;
                            lblpmode.Text = this.ViewState["Payment_Mode"].ToString();
                            lblstatus.Text = json.STATUS;
                            lblrmsg.Text = json.RESPONSEMESSAGE;
                            txtfrmrefno.Text = txtdob.Text = "";
                        }

                    }
                }
                else if (dsresult.Tables[0].Rows[0]["Payment_Mode"].ToString() == "Payment Gateway ICICI")
                {
                    // Paid path for ICICI, with the same effect as the two paid branches above.
                    if (dsresult.Tables[0].Rows[0]["TransactionID"].ToString() != "")
                    {
                        this.ViewState["Student_Type"] = dsresult.Tables[0].Rows[0]["Student_Type"].ToString();
                        this.ViewState["RPAGE"] = dsresult.Tables[0].Rows[0]["RPAGE"].ToString();
                        lblmsg.Visible = lblrmsg.Visible = false;
                        lblmode.Visible = true;
                        lblpmode.Visible = true;
                        lblpmode.Text = this.ViewState["Payment_Mode"].ToString();
                        lblstatuss.Visible = true;
                        lblstatus.Text = "Payment status is success and Transaction ID is " + this.ViewState["TransactionID"].ToString();

                        btnreprint.Visible = true;
                        btnstatus.Visible = false;
                        txtfrmrefno.Text = txtdob.Text = "";
                    }
                    else
                    {
                        lblstatuss.Visible = lblmsg.Visible = true;
                        DataSet dsinsert = new DataSet();
                        // The ICICI reply is an '&'-separated list of key=value pairs, not JSON.
                        // It needs more than nine segments so that indexes 0 to 9, read below, all
                        // exist.
                        string result = GetTxnStatus_ICICI(this.ViewState["BankReferenceNo"].ToString());
                        if (result.ToString() != "No Data Found." && result.Split('&').Length > 9)
                        {
                            string[] result_Se = result.ToString().Split('&');
                            var parts = new List<string>(result_Se.Length);


                            // Fields are taken by position, not by key. Each keeps the text after
                            // its first '=', so "Key=abc" yields "abc"; a segment with no '='
                            // gives IndexOf -1 and Substring(0), so the whole segment is kept.
                            var ResponseCode = result_Se[0];
                            obj.ResponseCode = ResponseCode.Substring(ResponseCode.IndexOf('=') + 1);

                            var UniqueRefNumber = result_Se[1];
                            obj.UniqueRefNumber = UniqueRefNumber.Substring(UniqueRefNumber.IndexOf('=') + 1);

                            var TransactionAmount = result_Se[2];
                            obj.TransactionAmount = TransactionAmount.Substring(TransactionAmount.IndexOf('=') + 1);

                            var TransactionDate = result_Se[3];
                            obj.TransactionDate = TransactionDate.Substring(TransactionDate.IndexOf('=') + 1);

                            var PGReferenceNum = result_Se[4];
                            obj.ReferenceNo = PGReferenceNum.Substring(PGReferenceNum.IndexOf('=') + 1);


                            var CARDNAME = result_Se[5];
                            var valueCARDNAME = CARDNAME.Substring(CARDNAME.IndexOf('=') + 1);


                            var TotalAmount = result_Se[6];
                            obj.TotalAmount = TotalAmount.Substring(TotalAmount.IndexOf('=') + 1);



                            var ProcessingFeeAmount = result_Se[7];
                            obj.ProcessingFeeAmount = ProcessingFeeAmount.Substring(ProcessingFeeAmount.IndexOf('=') + 1);

                            var ServiceTaxAmount = result_Se[8];
                            obj.ServiceTaxAmount = ServiceTaxAmount.Substring(ServiceTaxAmount.IndexOf('=') + 1);


                            var PaymentMode = result_Se[9];
                            obj.PaymentMode = PaymentMode.Substring(PaymentMode.IndexOf('=') + 1);




                            DataSet dtsinsert = new DataSet();

                            // Action tells the data layer what to do with the filled object, so it
                            // is set just before the insert.
                            obj.Action = "Verification_Transaction_ICICI";
                            dtsinsert = obj_Exam_Registration.Insert_Transaction_ICICI(obj);

                            lblmode.Visible = true;
                            lblpmode.Visible = true;
                            lblpmode.Text = this.ViewState["Payment_Mode"].ToString();
                            // The status label shows the ICICI response code itself, and the
                            // message label is blanked because no message field is read from this
                            // reply.
                            lblstatus.Text = obj.ResponseCode;
                            lblrmsg.Text = "";
                            txtfrmrefno.Text = txtdob.Text = "";
                        }

                    }
                }
                else 
                {
                    // Any Payment_Mode other than the four strings checked above is reported as
                    // not found, even though a row exists.
                    lblstatuss.Visible = true;
                    lblstatus.Text = "No record found for given details";
                    txtfrmrefno.Text = txtdob.Text = "";
                }

            }
            else
            {
                // Response.Write puts this script ahead of the page markup, so the alert appears
                // as the page loads and the form keeps its earlier state.
                Response.Write("<script>alert('No record found');</script>");
            }
        }
        /// <summary>
        /// Posts to EazyPGVerify under the EazypayUrl app setting with only the merchant id and the
        /// bank reference filled in; the other fields are sent empty. The raw reply goes back to
        /// the ICICI branch, which splits it on '&amp;'.
        /// </summary>
        private string GetTxnStatus_ICICI(string bankReferenceNo)
        {
            // Create a request for the URL.        
            string WebReq = System.Configuration.ConfigurationManager.AppSettings["EazypayUrl"] + "EazyPGVerify?";
            string prn = bankReferenceNo.ToString().Trim();
            string PostData = "ezpaytranid=&amount=&paymentmode=&merchantid=MERCHANT_ID_PLACEHOLDER&pgreferenceno=" + prn.ToString();

            System.Net.WebRequest req = System.Net.WebRequest.Create(WebReq);
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Timeout = 180000;

            System.IO.StreamWriter sw = new System.IO.StreamWriter(req.GetRequestStream());
			sw.Write(PostData);
			sw.Close();
            System.IO.StreamReader sr = new System.IO.StreamReader(req.GetResponse().GetResponseStream());
			WebResponse webresponse = req.GetResponse();
			Stream filestream = webresponse.GetResponseStream();
			Encoding encode = Encoding.GetEncoding("utf-8");
			StreamReader readstream = new StreamReader(filestream, encode);
			string result = readstream.ReadToEnd();
			sr.Close();
			readstream.Close();
			webresponse.Close();
            return result;

        }
        /// <summary>
        /// A redirect to this same page is a fresh GET, so ViewState is dropped and Page_Load hides
        /// the reprint button and labels again.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("Reprint_Login.aspx");
        }
    }
}
