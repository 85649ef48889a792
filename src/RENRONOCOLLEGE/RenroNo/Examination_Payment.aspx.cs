/*
 * Shows an examination registration's fee details and starts payment through one of three gateway
 * paths. Page_Load decodes the registration id from the query string, returns to the registration
 * page if it is empty, picks which pay buttons to show from Session["PaymentMode"] and the
 * dropdown, and lets Get_Student_Data fill the labels that every click handler later reads.
 * btnpayfeeicici_Click redirects to a bank gateway with each field encrypted by encryptFile.
 * btnpayfees_Click auto-posts a 3DES-encrypted request that FillDetail builds and stores in
 * ViewState. btnemitra_Click calls payment, which posts a server-to-server request, checks the
 * reply's checksum and records the transaction; all three first reserve a reference number through
 * UpdateBankRefNo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Text;
using System.Web.Services;
using DL_RENRONO;
using TordeNor;
using System.Collections.Specialized;
using System.Web.Script.Serialization;
using System.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Security.Cryptography;


namespace RenroNo
{
    public partial class Examination_Payment : System.Web.UI.Page
    {
        string ccaRequest = "";

        public string ENCDATA = "";
        public string test1 = "test";
        /// <summary>
        /// Set to the decrypted JSON of Session["encData"], both by Page_Load's session branch and
        /// by payment.
        /// </summary>
        public string decryptData = "";
        public string emitra = "";
        /// <summary>
        /// Only payment sets this field; Page_Load computes its checksum into a local of the same
        /// name.
        /// </summary>
        public string internalCheckSum = "";

        /// <summary>
        /// retVal holds the still-encrypted reply from MakeTransactionsEncrypted and decVal its
        /// decryption; payment also shows them in Label1 and Label2, which go into the transaction
        /// record.
        /// </summary>
        public string decVal = "";
        public string retVal = "";
        /// <summary>
        /// Checksum that payment computes from both request and reply, compared with the reply's
        /// own CHECKSUM before anything is recorded.
        /// </summary>
        public string internalresChecksum = "";

        public string parsedContent = "";
        public string encData = "";






        public string baseAddress = "";


        /// <summary>
        /// Registers a script block that alerts str once the window has loaded; the type and key
        /// are fixed, so only the first registration in a request is emitted.
        /// </summary>
        public void message(string str)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type = 'text/javascript'>");
            sb.Append("window.onload=function(){");
            sb.Append("alert('");
            sb.Append(str);
            sb.Append("')};");
            sb.Append("</script>");
            ClientScript.RegisterClientScriptBlock(this.GetType(), "alert", sb.ToString());

        }
        private Cls_Variable_Registration Cls = new Cls_Variable_Registration();


        /// <summary>
        /// Provides the base-64 decode for the query-string id and the encode for the appid passed
        /// to the pages the user is redirected to.
        /// </summary>
        Common_Code cc = new Common_Code();


        /// <summary>
        /// Data layer for loading the student record, reserving a bank reference number and
        /// recording the gateway transaction.
        /// </summary>
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        /// <summary>
        /// Refilled by Page_Load on every request, including postbacks, before any click handler
        /// runs.
        /// </summary>
        string GetRegistration = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Every payment control is hidden first on each request, so on a postback only the
            // handler that runs afterwards can show one again.
            btnpayfeeicici.Visible = btnpayfees.Visible = btnemitra.Visible = ddlpayment.Visible = mode.Visible = false;
            // A missing id is passed on as an empty string rather than null.
            GetRegistration = cc.DecodeFrom64(Request.QueryString["id"] ?? "");
            if (!IsPostBack)
            {
                if (GetRegistration != "")
                {
                    // Session["PaymentMode"] must already be set, since ToString on a null entry
                    // throws; any value other than "Emitra" offers the dropdown with a gateway
                    // button.
                    if (Session["PaymentMode"].ToString() != "Emitra")
                    {
                        // Value "0" shows btnpayfeeicici and any other value shows btnpayfees;
                        // ddlpayment_SelectedIndexChanged makes the same choice on later changes.
                        if (ddlpayment.SelectedValue == "0")
                        {
                            btnpayfeeicici.Visible = true;
                            mode.Visible = ddlpayment.Visible = true;
                        }
                        else
                        {
                            btnpayfees.Visible = true;
                            mode.Visible = ddlpayment.Visible = true;
                        }
                    }
                    else
                    {
                        // If the encrypted request is missing from the session, this branch shows
                        // no payment button at all.
                        if (Session["encData"] != null)
                        {
                            encData = Session["encData"].ToString();
                            decryptData = EncodingDecoding.Decrypt(encData.ToString(), "EMITRA_KEY_PLACEHOLDER");
                            ARequest obj = JsonConvert.DeserializeObject<ARequest>(decryptData);

                            ARequestChecksum CheckSum = new ARequestChecksum();
                            string internalCheckSum = CheckSum.GetCheckSum(obj);
                            if (!internalCheckSum.Equals(obj.CHECKSUM))
                                Session["ARequest"] = obj;
                            // In this mode only btnemitra is offered and the gateway dropdown
                            // stays hidden.
                            btnemitra.Visible = true;
                            btnpayfees.Visible = btnpayfeeicici.Visible = false;

                            mode.Visible = ddlpayment.Visible = false;
                        }
                    }
                    Get_Student_Data();
                }
                else
                {
                    Response.Redirect("Examination_registration.aspx");
                }
            }
        }

        /// <summary>
        /// Copies the first row of the first returned table into the labels; the click handlers
        /// read these labels instead of querying again. If that table has no rows, the labels are
        /// left unchanged.
        /// </summary>
        public void Get_Student_Data()
        {


            DataSet ds = new DataSet();
            ds = obj_Examination_Registration.Get_Student_Data_ID(GetRegistration);

            if (ds.Tables[0].Rows.Count > 0)
            {
                lblyearpart.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                lblname.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                lblfname.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                lblstype.Text = ds.Tables[0].Rows[0]["Student_Type"].ToString();
                lblmobile.Text = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                lbltotalfee.Text = ds.Tables[0].Rows[0]["Total_Fee"].ToString();
                lblbankno.Text = ds.Tables[0].Rows[0]["BankReferenceNo"].ToString();
                lblformrefno.Text = ds.Tables[0].Rows[0]["Form_Reference_No"].ToString();
                lblformno.Text = ds.Tables[0].Rows[0]["Form_No"].ToString();
                lblemail.Text = ds.Tables[0].Rows[0]["Email_ID"].ToString();
                lblexamfee.Text = ds.Tables[0].Rows[0]["EXAM_FEE"].ToString();
                lblduefee.Text = ds.Tables[0].Rows[0]["P_DUE_FEE"].ToString();
                lblpractfee.Text = ds.Tables[0].Rows[0]["PRAC_FEE"].ToString();
                lblpracttfee.Text = ds.Tables[0].Rows[0]["P_PRAC_TR_FEE"].ToString();
                lblenrollfee.Text = ds.Tables[0].Rows[0]["ENROLL_FEE"].ToString();
                lblelegfee.Text = ds.Tables[0].Rows[0]["ELIG_FEE"].ToString();
                lblsportfee.Text = ds.Tables[0].Rows[0]["SPORT_FEE"].ToString();
                lbldevfee.Text = ds.Tables[0].Rows[0]["DEVP_FEE"].ToString();
                lblcategpry.Text = ds.Tables[0].Rows[0]["Sub_Category"].ToString();
                lblpkid.Text = ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString();
                lbllatefee.Text = ds.Tables[0].Rows[0]["Late_Fee"].ToString();
                // The total fee is also kept in hdnStuID1, which btnemitra_Click parses as the
                // amount passed to payment.
                hdnStuID1.Value = ds.Tables[0].Rows[0]["Total_Fee"].ToString();
                // date and Student_Types are kept only in view state, for the bank gateway's
                // optional fields.
                ViewState["date"] = ds.Tables[0].Rows[0]["date"].ToString();
                ViewState["Student_Types"] = ds.Tables[0].Rows[0]["Student_Types"].ToString();
            }
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so the result is an eight-digit number from
        /// 10000000 to 99999998.
        /// </summary>
        protected int GEN_PRN()
        {
            Random r = new Random();
            return r.Next(10000000, 99999999);
        }
        protected void btnpayfeeicici_Click(object sender, EventArgs e)
        {
            string paymentMode = "Payment Gateway ICICI";
            int paymentno = GEN_PRN();
            string URLpath = "";
            string link = "";
            string iciciKey = "ICICI_KEY_PLACEHOLDER";


            string futr, fappln, fsname, ftxamt2, fmobileno, ffname, fstype, fform_refno, fcategory;

            DateTime dtm = System.DateTime.Now;
            string utr = "";
            DataSet ds = new DataSet();
            // UpdateBankRefNo is passed an empty reference and the mode name; the BankReferenceNo
            // in its first row becomes the reference sent to the gateway, so at least one row must
            // come back or Rows[0] throws.
            ds = obj_Examination_Registration.UpdateBankRefNo(lblformno.Text, utr.ToString(), paymentMode.ToString());
            utr = ds.Tables[0].Rows[0]["BankReferenceNo"].ToString();
            // The random eight-digit number is sent both as the second mandatory field and as
            // submerchantid.
            futr = paymentno.ToString();
            ffname = lblfname.Text;
            fcategory = lblcategpry.Text;
            fform_refno = lblformrefno.Text;
            fsname = lblname.Text;
            fappln = lblyearpart.Text; ;
            fstype = this.ViewState["Student_Types"].ToString();
            fmobileno = lblmobile.Text;
            ftxamt2 = lbltotalfee.Text;

            URLpath += "https://eazypay.icicibank.com/EazyPG?";
            URLpath += "merchantid=ICICI_MERCHANT_ID";
            URLpath += "&mandatory fields=" + utr + "|" + futr + "|" + ftxamt2 + "|" + fsname;
            URLpath += "&optional fields=" + fstype + "|" + fmobileno + "|" + this.ViewState["date"].ToString() + "|9|ICICI" + "|" + fcategory + "|" + fform_refno;
            URLpath += "&returnurl=http://exam-portal.example/ResponseHandlingICICI.aspx";
            URLpath += "&Reference No=" + utr;
            URLpath += "&submerchantid=" + futr;
            URLpath += "&transaction amount=" + ftxamt2;
            URLpath += "&paymode=9";

            // The URL starts from the EazypayUrl app setting; each value after the merchant id is
            // encrypted on its own with encryptFile under iciciKey.
            link += System.Configuration.ConfigurationManager.AppSettings["EazypayUrl"] + "EazyPG?";
            link += "merchantid=ICICI_MERCHANT_ID";
            // Mandatory fields are joined with '|' as reference, random number, total fee, student
            // name; reference R1, 12345678, fee 500 and name A give "R1|12345678|500|A" before
            // encryption.
            link += "&mandatory fields=" + encryptFile(utr + "|" + futr + "|" + ftxamt2 + "|" + fsname, iciciKey);
            // Optional fields in order: student type, mobile, stored date, the literal 9 (also
            // sent as paymode below), the literal ICICI, category and form reference number.
            link += "&optional fields=" + encryptFile(fstype + "|" + fmobileno + "|" + this.ViewState["date"].ToString() + "|9|ICICI" + "|" + fcategory + "|" + fform_refno, iciciKey);
            // The return page sits under the PortalUrl setting and is encrypted like the other
            // values.
            link += "&returnurl=" + encryptFile(System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "ResponseHandlingICICI.aspx", iciciKey);
            link += "&Reference No=" + encryptFile(utr, iciciKey);
            link += "&submerchantid=" + encryptFile(futr, iciciKey);
            link += "&transaction amount=" + encryptFile(ftxamt2, iciciKey);
            link += "&paymode=" + encryptFile("9", iciciKey);

            Response.Redirect(link);

            foreach (string appKeys in HttpContext.Current.Request.Form.AllKeys)
            {
                var c = HttpContext.Current.Request.Form[appKeys];
                if (c == "E000")
                {
                    continue;
                }
            }
        }


        protected void btnpayfees_Click(object sender, EventArgs e)
        {
            // FillDetail must run first: it leaves the encrypted request in ViewState["htmlresp"],
            // which is read on the next line.
            FillDetail();

            string htmlresp = ViewState["htmlresp"].ToString();
            NameValueCollection frmCollection = new NameValueCollection();
            frmCollection.Add("MERCHANTCODE", "EMITRA_MERCHANT_CODE");
            frmCollection.Add("SERVICEID", "4469");
            frmCollection.Add("ENCDATA", htmlresp);

            string paymenturl = System.Configuration.ConfigurationManager.AppSettings["EmitraUrl"] + "emitraApps/emitraAggregatorR";
            // The body's onload submits the page's only form, so the browser posts MERCHANTCODE,
            // SERVICEID and ENCDATA to the aggregator URL with no user action.
            string strForm = "<html><head>";
            strForm += "</head><body onload='document.forms[0].submit()'>";
            strForm = strForm + string.Format("<form name='PostForm' method='POST' action='{0}'>", paymenturl);
            foreach (string key in frmCollection.Keys)
            {
                strForm = strForm + string.Format("<input name='{0}' type='text' value='{1}'>", key, frmCollection[key]);
            }
            strForm = strForm + "</form></body></html>";

            // Clear drops the page output buffered so far, so only this auto-post page is sent,
            // with ISO-8859-1 declared for body and headers; End stops the rest of the page
            // lifecycle.
            Response.Clear();
            Response.ContentEncoding = Encoding.GetEncoding("ISO-8859-1");
            Response.HeaderEncoding = Encoding.GetEncoding("ISO-8859-1");
            Response.Charset = "ISO-8859-1";
            Response.Write(strForm);
            Response.End();
        }

        public void FillDetail()
        {
            string paymentMode = "Payment Gateway RPP";
            string utr = "";
            DataSet ds = new DataSet();
            // Reserves the reference number with the mode name "Payment Gateway RPP"; as in the
            // other handlers, the first returned row must exist.
            ds = obj_Examination_Registration.UpdateBankRefNo(lblformno.Text, utr.ToString(), paymentMode.ToString());
            utr = ds.Tables[0].Rows[0]["BankReferenceNo"].ToString();
            // The checksum source is reference, total fee and key joined with '|', e.g. "R1|500|"
            // followed by the key; CreateMD5 turns it into 32 lowercase hex characters.
            string checkSum = utr.ToString() + '|' + lbltotalfee.Text + '|' + "CHECKSUM_KEY_PLACEHOLDER";
            string MerchantCode = "EMITRA_MERCHANT_CODE";
            // This format gives 18 digits, down to ten-thousandths of a second.
            string ReqTimestamp = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
            // Success and failure both return to ResponseHandling.aspx, so that page receives both
            // outcomes.
            string SucessUrl = System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "ResponseHandling.aspx";
            string FailureUrl = System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "ResponseHandling.aspx";

            string _checkSum = CreateMD5(checkSum.ToString());

            string[] message = new string[16];
            message[0] = "MERCHANTCODE";
            message[1] = "PRN";
            message[2] = "REQTIMESTAMP";
            message[3] = "AMOUNT";
            message[4] = "SUCCESSURL";
            message[5] = "FAILUREURL";
            message[6] = "USERNAME";
            message[7] = "USERMOBILE";
            message[8] = "USEREMAIL";
            message[9] = "UDF1";
            message[10] = "UDF2";
            message[11] = "SERVICEID";
            message[12] = "OFFICECODE";
            message[13] = "REVENUEHEAD";
            message[14] = "COMMTYPE";
            message[15] = "CHECKSUM";

            string data = JsonConvert.SerializeObject(message);

            // Property names become the JSON keys in declaration order; P_RevenueHead prefixes the
            // total fee, so a fee of 500 gives "1057-500".
            var objRequest = new
            {

                P_MerchantCode = MerchantCode.ToString(),
                P_TransactionID =utr.ToString(),
                P_ReqTimestamp =ReqTimestamp.ToString(),
                P_Amount = lbltotalfee.Text,
                P_SucessUrl =SucessUrl.ToString(),
                P_FailureUrl =FailureUrl.ToString(),
                P_UserName =lblname.Text,
                P_UserMobile = lblmobile.Text,
                P_UserEmail =lblemail.Text,
                P_UDF1 =lblname.Text,
                P_UDF2 =lblformno.Text,
                P_ServiceId ="4469",
                P_OfficeCode = "EMITRA_OFFICE_CODE",
                P_RevenueHead = "1057-"+ lbltotalfee.Text + "",
                P_CommType = "3",
                P_CheckSum = _checkSum
            };

            // The JSON is 3DES-encrypted under the same key string used in the checksum, and the
            // result waits in view state for btnpayfees_Click.
            string data1 = JsonConvert.SerializeObject(objRequest);
            EncryptDecrypt3DES encrypt = new EncryptDecrypt3DES("CHECKSUM_KEY_PLACEHOLDER");
            string strdata = encrypt.encrypt(data1.ToString());


            ViewState["htmlresp"] = strdata.ToString();
        }

        /// <summary>
        /// Input is encoded as ASCII, so any non-ASCII character becomes '?' before hashing; each
        /// of the 16 hash bytes becomes two lowercase hex digits, giving 32 characters.
        /// </summary>
        public static string CreateMD5(string input)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Clears the session values that Page_Load and payment read for the payment mode and the
        /// encrypted request, then leaves for the home site.
        /// </summary>
        protected void btnpsyfees_Click(object sender, EventArgs e)
        {
            Session["encData"] = null;
            Session["PaymentMode"] = null;
            Response.Redirect("http://university-home.example/");
        }

        /// <summary>
        /// Reserves a reference number with mode "Emitra"; payment runs only while
        /// Session["encData"] still holds the encrypted request.
        /// </summary>
        protected void btnemitra_Click(object sender, EventArgs e)
        {
            string paymentMode = "Emitra";
            string utr = "";
            DataSet ds = new DataSet();
            ds = obj_Examination_Registration.UpdateBankRefNo(lblformno.Text, utr.ToString(), paymentMode.ToString());
            utr = ds.Tables[0].Rows[0]["BankReferenceNo"].ToString();
            if (Session["encData"] != null)
            {
                payment(Convert.ToDouble(hdnStuID1.Value), utr.ToString(), lblformrefno.Text, lblstype.Text);
            }
        }


        public void payment(double payamt,string formno, string id, string studentname)
        {
            #region "E-mitra Payment Status Check APi"

            string encData = Session["encData"].ToString();
            decryptData = EncodingDecoding.Decrypt(encData, "EMITRA_KEY_PLACEHOLDER");
            ARequest obj = JsonConvert.DeserializeObject<ARequest>(decryptData);

            ARequestChecksum CheckSum = new ARequestChecksum();
            internalCheckSum = CheckSum.GetCheckSum(obj);
            if (!internalCheckSum.Equals(obj.CHECKSUM))
                Session["ARequest"] = obj;

            // hdnStuID0's current value is saved here before it is overwritten with the request's
            // RETURNURL further down.
            Session["ReturnUrl"] = hdnStuID0.Value;
            #endregion

            DRequest ac = new DRequest();
            ac.MERCHANTCODE = "EMITRA_MERCHANT_CODE";
            ac.REQUESTID = formno.ToString();
            // Seconds precision plus a literal "000" gives 17 digits, with the last three always
            // zero.
            ac.REQTIMESTAMP = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "000";
            ac.SERVICEID = "4469";
            ac.SUBSERVICEID = "";

            // Above 10000 the second head is 50.00, above 2000 up to 10000 it is 35.00, otherwise
            // 30.00. "#.##" drops trailing zeros, so 1500 gives "1057-1500|1058-30.00" and 2500.5
            // gives "1057-2500.5|1058-35.00"; an amount of 0 formats as an empty string.
            if (payamt > 10000)
            {
                ac.REVENUEHEAD = "1057-" + payamt.ToString("#.##") + "|1058-50.00";

            }
            else if (payamt > 2000)
            {
                ac.REVENUEHEAD = "1057-" + payamt.ToString("#.##") + "|1058-35.00";

            }
            else
            {
                ac.REVENUEHEAD = "1057-" + payamt.ToString("#.##") + "|1058-30.00";
            }
            // Student type with spaces removed, form reference number and today's date as
            // yyyyMMdd, joined with '-'; "Ex Student" and F1 give "ExStudent-F1-" followed by the
            // date.
            ac.CONSUMERKEY = lblstype.Text.Replace(" ","") + "-" + id.ToString() + "-" + System.DateTime.Now.ToString("yyyyMMdd");

            ac.CONSUMERNAME = lblname.Text.Replace(" ","");

            ac.COMMTYPE = "3";
            // SSOID and SSOTOKEN are taken from the decrypted session request; ToString throws if
            // SSOID is absent.
            ac.SSOID = obj.SSOID.ToString();
            ac.OFFICECODE = "EMITRA_OFFICE_CODE";

            ac.SSOTOKEN = obj.SSOTOKEN;


            DRequestChecksum dCheckSum = new DRequestChecksum();
            hdnStuID0.Value = obj.RETURNURL.ToString();
            // The checksum is computed from the request object as it stands, so every field must
            // be set before this line; a field changed afterwards would not be covered by it.
            ac.CHECKSUM = dCheckSum.GetCheckSum(ac);

            // MakeTransactionsEncrypted has already put the plain request JSON in Label3 by the
            // time the reply returns, so Label1, Label2 and Label3 together hold the encrypted
            // reply, its decryption and the request for the transaction record.
            retVal = MakeTransactionsEncrypted(JsonConvert.SerializeObject(ac));
            Label1.Text = retVal.ToString();
            decVal = EncodingDecoding.Decrypt(retVal, "EMITRA_KEY_PLACEHOLDER");
            Label2.Text = decVal.ToString();
            DResponse obj1 = JsonConvert.DeserializeObject<DResponse>(decVal);
            // Holds message and transaction id; on the success path it is later replaced by "done"
            // or "Not".
            hndTid.Value = obj1.MSG + "-TId: " + obj1.TRANSACTIONID;
            ViewState["TRANSACTIONID"] = obj1.TRANSACTIONID;
            DResponseChecksum dResCheckSum = new DResponseChecksum();
            internalresChecksum = dResCheckSum.GetCheckSum(ac, obj1);
             // On a mismatch only an alert is shown and nothing is recorded.
             if (!internalresChecksum.Equals(obj1.CHECKSUM))
             {
               ShowMessageBox("Invalid checksum received");
              }
              else
             {

                    DataSet dsinsert = new DataSet();

                    // Every reply with a matching checksum is recorded, whatever its status; the
                    // first argument names the operation for the data layer.
                    dsinsert = obj_Examination_Registration.insert_Transaction_Emitra("insert_Transaction", obj1.TRANSACTIONID, obj1.TRANSAMT, obj1.REQUESTID, obj1.TRANSACTIONSTATUSCODE, obj1.RECEIPTNO, obj1.REMAININGWALLET, obj1.TRANSAMT, obj1.EMITRATIMESTAMP, obj1.TRANSACTIONSTATUS, obj1.MSG, obj1.SSOTOKEN, obj1.CHECKSUM, Request.UserHostAddress.ToString(), Label1.Text, Label2.Text, Label3.Text);

                    // Only a SUCCESS status with at least one returned row and a transaction id
                    // other than "0" goes on; other outcomes leave the user on this page.
                    if (obj1.TRANSACTIONSTATUS == "SUCCESS")
                    {
                        if (dsinsert.Tables[0].Rows.Count != 0 && obj1.TRANSACTIONID != "0")
                        {
                            // A first column of "1" marks the record as accepted: Form_No goes to
                            // session and view state, and a row in the second table, which must be
                            // returned, gives RPAGE plus the base-64 Form_No as appid for the
                            // redirect. Any other value goes to Failed.aspx.
                            if (dsinsert.Tables[0].Rows[0][0].ToString() == "1")
                            {
                                hndTid.Value = "done";
                                Session["Form_No"] = ViewState["Form_No"] = dsinsert.Tables[0].Rows[0]["Form_No"].ToString();
                                if (dsinsert.Tables[1].Rows.Count != 0)
                                {
                                    string page = dsinsert.Tables[1].Rows[0]["RPAGE"].ToString() + "?appid=" + cc.EncodeTo64(dsinsert.Tables[0].Rows[0]["Form_No"].ToString());
                                    Response.Redirect(page.ToString());
                                }
                            }
                            else
                            {
                                hndTid.Value = "Not";
                                Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "Failed.aspx");
                            }
                        }
                    }
             }
        }

        /// <summary>
        /// Appends a label whose script alerts Message and then navigates to Print_Form.aspx with
        /// Value base-64 encoded as appid; the script runs where the label renders, at the end of
        /// the page's controls.
        /// </summary>
        private void ShowMessageBox(string Message, string Value)
        {
            Label t = new Label();
            t.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
            + Message + "');window.location = 'Print_Form.aspx?appid=" + cc.EncodeTo64(Value.ToString()) + "';</script>";
            this.Page.Controls.Add(t);
        }
        /// <summary>
        /// Same as ShowMessageBox with a value, but navigates to Print_Form_UG.aspx.
        /// </summary>
        private void ShowMessageBox_UG(string Message, string Value)
        {
            Label t = new Label();
            t.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
            + Message + "');window.location = 'Print_Form_UG.aspx?appid=" + cc.EncodeTo64(Value.ToString()) + "';</script>";
            this.Page.Controls.Add(t);
        }
        /// <summary>
        /// Same as ShowMessageBox with a value, but navigates to Print_Form_NC.aspx.
        /// </summary>
        private void ShowMessageBox_NC(string Message, string Value)
        {
            Label t = new Label();
            t.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
            + Message + "');window.location = 'Print_Form_NC.aspx?appid=" + cc.EncodeTo64(Value.ToString()) + "';</script>";
            this.Page.Controls.Add(t);
        }
        /// <summary>
        /// Navigates to the home site with no alert.
        /// </summary>
        private void ShowMessageBox11(string Value)
        {
            Label t = new Label();
            t.Text = "<script language='javascript'>" + Environment.NewLine
            + "window.location = 'http://university-home.example/';</script>";
            this.Page.Controls.Add(t);
        }

        /// <summary>
        /// Alert only, with no navigation; payment uses it when the reply checksum does not match.
        /// </summary>
        private void ShowMessageBox(string Message)
        {
            Label t = new Label();
            t.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
            + Message + "');</script>";
            this.Page.Controls.Add(t);
        }
        /// <summary>
        /// Encrypts the JSON under the same key used to decrypt replies, posts it as the single
        /// form field encData to a path under the EmitraUrl setting, and returns the whole reply
        /// body, still encrypted. Errors are rethrown, and payment does not catch them.
        /// </summary>
        private string MakeTransactionsEncrypted(string data)
        {
            try
            {
                Label3.Text = data.ToString();
                string EncDataString = EncodingDecoding.Encrypt(data, "EMITRA_KEY_PLACEHOLDER");

                string gatewayUrl = System.Configuration.ConfigurationManager.AppSettings["EmitraUrl"] + "webServicesRepository/backtobackTransactionWithEncryptionA";

                //request post
                StringBuilder postData = new StringBuilder();
                // URL-encoded so that characters with special meaning in a form body come through
                // unchanged.
                postData.Append("encData=" + HttpUtility.UrlEncode(EncDataString));

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(gatewayUrl));
                req.Method = "POST";
                req.Accept = "application/json";
                req.ContentType = "application/x-www-form-urlencoded";
                string postData1 = postData.ToString();
                ASCIIEncoding ascii = new ASCIIEncoding();
                // ASCII is enough here because URL-encoding leaves only ASCII characters.
                byte[] postBytes = ascii.GetBytes(postData1);
                Stream postStream = req.GetRequestStream();
                postStream.Write(postBytes, 0, postBytes.Length);
                postStream.Close();

                //reponse
                WebResponse response = req.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        private void ShowMessageBox1(string Message)
        {
            Label t = new Label();
            t.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
            + Message + "');';</script>";
            this.Page.Controls.Add(t);
        }

        /// <summary>
        /// AES with a 128-bit key and block, ECB mode and PKCS7 padding. The key string's UTF-8
        /// bytes are copied into 16 bytes, cut after 16 and zero-filled below, so a 10-byte key
        /// leaves six zero bytes. Ciphertext is a multiple of 16 bytes: a 20-byte input gives 32
        /// bytes, or 44 base-64 characters.
        /// </summary>
        public static string encryptFile(string textToEncrypt, string key)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            aes.KeySize = 128;
            aes.BlockSize = 128;
            byte[] keyBytes = new byte[16];
            byte[] secKey = System.Text.Encoding.UTF8.GetBytes(key);
            int len = secKey.Length;
            if (len > keyBytes.Length)
            {
                len = keyBytes.Length;
            }
            Array.Copy(secKey, keyBytes, len);
            aes.Key = keyBytes;
            aes.IV = keyBytes;
            ICryptoTransform transform = aes.CreateEncryptor();
            byte[] secretData = System.Text.Encoding.UTF8.GetBytes(textToEncrypt);
            return Convert.ToBase64String(transform.TransformFinalBlock(secretData, 0, secretData.Length));
        }

        /// <summary>
        /// Page_Load has already hidden every button on this postback, so this handler shows the
        /// dropdown again plus one gateway button for the new selection.
        /// </summary>
        protected void ddlpayment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlpayment.SelectedValue == "0")
            {
                mode.Visible = ddlpayment.Visible = true;
                btnpayfeeicici.Visible = true;
            }
            else
            {
                mode.Visible = ddlpayment.Visible = true;
                btnpayfees.Visible = true;
            }
        }
    }
}
