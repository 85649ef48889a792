/*
 * Handles the payment gateway's return to the portal. The encrypted ENCDATA field is decrypted,
 * read as JSON into cls_payment and checked against its own CHECKSUM before anything is stored.
 * The reply is then recorded through insert_Transaction_paymentgate. A SUCCESS status with a
 * matching record sends the candidate to the print page named in the second result table, with the
 * form number in Session and in the appid query string. A missing payload, a checksum mismatch, a
 * non-success status or an empty first table all end at Failed.aspx under the PortalUrl setting.
 * The message-box helpers and stringtoList are not called from Page_Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using DL_RENRONO;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace RenroNo
{
    public partial class ResponseHandling : System.Web.UI.Page
    {
        #region Veriables Decleration

        /// <summary>
        /// Built in Page_Load, on first load only, from the posted form fields.
        /// </summary>
        string ccaRequest = "";

        public string ENCDATA = "";

        DataSet ds = new DataSet();
        cls_payment objRF = new cls_payment();
        List<cls_payment> lstSubject_Temp = new List<cls_payment>();
        List<cls_payment> lstSubject_Temp1 = new List<cls_payment>();
        TordeNor.Common_Code objcmn = new TordeNor.Common_Code();
        DL_Examination_Registration dl_reg = new DL_Examination_Registration();
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            #region HttpRequest Decript
            // Response.Redirect with one argument ends the response, so the code below never runs
            // when ENCDATA is missing.
            if (Request.Params["ENCDATA"] == null)
                Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "Failed.aspx");
            String encresp = Request.Params["ENCDATA"].ToString();
            // URL and form decoding turn '+' into spaces, so they are put back before the string
            // goes to decrypt.
            string encresp_P = encresp.Replace(' ', '+');
            EncryptDecrypt3DES util = new EncryptDecrypt3DES("DES_KEY_PLACEHOLDER");
            string strResponse = util.decrypt(encresp_P.ToString());
            // Every later ToString on jsonload needs the decrypted JSON to carry that key; a
            // missing key leaves the property null and throws.
            cls_payment jsonload = JsonConvert.DeserializeObject<cls_payment>(strResponse);
            // The checksum is CreateMD5 over PRN, AMOUNT and STATUS joined by '|'. For example,
            // PRN "P1", AMOUNT "100" and STATUS "SUCCESS" hash "P1|100|SUCCESS". A mismatch stops
            // the request at Failed.aspx before anything is stored.
            if (Examination_Payment.CreateMD5(jsonload.PRN + "|" + jsonload.AMOUNT + "|" + jsonload.STATUS) != jsonload.CHECKSUM)
                Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "Failed.aspx");
            #endregion

            #region Viewstate
            if (!IsPostBack)
            {

                // Joins every posted field whose name does not start with an underscore, which
                // skips ASP.NET's own fields such as __VIEWSTATE. Fields a and b give "a=1&b=2&",
                // trailing '&' included.
                foreach (String s in Request.Form)
                {
                    if (s != null)
                    {
                        if (!s.StartsWith("_"))
                        {
                            ccaRequest = ccaRequest + s + "=" + Request.Form[s] + "&";
                        }
                    }


                }

            }
            #endregion

            #region Transaction Insert
            DataSet dsinsert = new DataSet();

            // Both the encrypted text and the decrypted JSON are stored alongside each parsed
            // field, under the same action name that Reprint_Login uses for its verification
            // record.
            dsinsert = dl_reg.insert_Transaction_paymentgate("insert_Transaction_Paymentgatway", encresp.ToString(), strResponse.ToString(), "", jsonload.MERCHANTCODE.ToString(), jsonload.REQTIMESTAMP.ToString(), jsonload.PRN.ToString(), jsonload.AMOUNT.ToString(), jsonload.PAIDAMOUNT.ToString(),
                     jsonload.SERVICEID.ToString(), jsonload.TRANSACTIONID.ToString(), jsonload.RECEIPTNO.ToString(), jsonload.EMITRATIMESTAMP.ToString(), jsonload.STATUS.ToString(), jsonload.PAYMENTMODE.ToString(), jsonload.PAYMENTMODEBID.ToString(), jsonload.PAYMENTMODETIMESTAMP.ToString(), jsonload.RESPONSECODE.ToString(),
                     jsonload.RESPONSEMESSAGE.ToString(), jsonload.UDF1.ToString(), jsonload.UDF2.ToString(), jsonload.CHECKSUM.ToString());
            #endregion
            // Table 0 of the result must hold the form row; a SUCCESS with an empty table 0 goes
            // to Failed.aspx, the same as a failed payment.
            if (dsinsert.Tables[0].Rows.Count != 0 && jsonload.STATUS.ToString() == "SUCCESS")
            {

                // Session carries the form number to the print page alongside the encoded appid.
                Session["Form_No"] = this.ViewState["Form_No"] = dsinsert.Tables[0].Rows[0]["Form_No"].ToString();

                // Table 1 supplies the print page. When it is empty, the method returns without
                // redirecting and the page renders as it is.
                if (dsinsert.Tables[1].Rows.Count != 0)
                {
                    string page = dsinsert.Tables[1].Rows[0]["RPAGE"].ToString() +  "?appid=" + objcmn.EncodeTo64(dsinsert.Tables[0].Rows[0]["Form_No"].ToString());
                    Response.Redirect(page.ToString());
                }
            }
            else
            {
                Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "Failed.aspx");
            }
        }
        /// <summary>
        /// Adds a script Label that alerts Message and then opens Print_Form_UG.aspx, with Value
        /// encoded by EncodeTo64 as appid.
        /// </summary>
        private void ShowMessageBox_UG(string Message, string Value)
        {
            Label lbl = new Label();
            lbl.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
             + Message + "');window.location = 'Print_Form_UG.aspx?appid="
            + objcmn.EncodeTo64(Value.ToString()) + "';</script>";

            Page.Controls.Add(lbl);

        }
        /// <summary>
        /// Same as ShowMessageBox_UG, but opens Print_Form_NC.aspx.
        /// </summary>
        private void ShowMessageBox_NC(string Message, string Value)
        {
            Label lbl = new Label();
            lbl.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
             + Message + "');window.location = 'Print_Form_NC.aspx?appid="
            + objcmn.EncodeTo64(Value.ToString()) + "';</script>";

            Page.Controls.Add(lbl);

        }
        /// <summary>
        /// Same pattern, but opens Print_Form.aspx.
        /// </summary>
        private void ShowMessageBox(string Message, string Value)
        {
            Label lbl = new Label();
            lbl.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
             + Message + "');window.location = 'Print_Form.aspx?appid="
            + objcmn.EncodeTo64(Value.ToString()) + "';</script>";

            Page.Controls.Add(lbl);

        }
        /// <summary>
        /// Alerts Message and then navigates to a fixed failure page address; Message is placed
        /// inside the script quotes as given.
        /// </summary>
        private void ShowMessageBox1(string Message)
        {
            Label lbl = new Label();
            lbl.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('"
             + Message + "');window.location = 'http://exam.portal.example/Failed.aspx';</script>";

            Page.Controls.Add(lbl);

        }
        /// <summary>
        /// Parses text of the form element|checksum. For "&lt;RESPONSE MERCHANTCODE='M1'
        /// PRN='P1'/&gt;|C" the replaces give " RESPONSE MERCHANTCODE$M1~ PRN$P1~". Splitting on
        /// '~' and trimming gives "RESPONSE MERCHANTCODE$M1", "PRN$P1" and "", and each piece is
        /// then split on '$' into name and value.
        /// </summary>
        public List<cls_payment> stringtoList(string strEncRequest)
        {
            string[] TransactionNode = (from sValue in strEncRequest.Split('|') select sValue.Trim()).ToArray();

            string[] attributes = (from sValue in TransactionNode[0].Replace('<', ' ').Replace("/>", "").Replace("='", "$").Replace("'", "~").Split('~') select sValue.Trim()).ToArray();

            string MERCHANTCODE = "";
            string REQTIMESTAMP = "";
            string PRN = "";
            string AMOUNT = "";
            string PAIDAMOUNT = "";
            string SERVICEID = "";
            string TRANSACTIONID = "";
            string RECEIPTNO = "";
            string EMITRATIMESTAMP = "";
            string STATUS = "";
            string PAYMENTMODE = "";
            string PAYMENTMODEBID = "";
            string PAYMENTMODETIMESTAMP = "";
            string RESPONSECODE = "";
            string RESPONSEMESSAGE = "";
            string UDF1 = "";
            string UDF2 = "";
            string CHECKSUM = "";

            for (int counter = 0; counter < attributes.Count(); counter++)
            {
                string[] MInner = (from sValue in attributes[counter].Split('$') select sValue.Trim()).ToArray();

                for (int j = 0; j < MInner.Count(); j++)
                {

                    // The first attribute still carries the element name, so it is matched as
                    // "RESPONSE MERCHANTCODE" on MInner[0]. The others are matched by name and
                    // always take MInner[1] as the value, and the empty trailing segment matches
                    // nothing.
                    if (MInner[0] == "RESPONSE MERCHANTCODE")
                    {
                        MERCHANTCODE = MInner[1].ToString();
                    }
                    else if (MInner[j] == "REQTIMESTAMP")
                    {
                        REQTIMESTAMP = MInner[1].ToString();
                    }
                    else if (MInner[j] == "PRN")
                    {
                        PRN = MInner[1].ToString();
                    }
                    else if (MInner[j] == "AMOUNT")
                    {
                        AMOUNT = MInner[1].ToString();
                    }
                    else if (MInner[j] == "PAIDAMOUNT")
                    {
                        PAIDAMOUNT = MInner[1].ToString();
                    }
                    else if (MInner[j] == "SERVICEID")
                    {
                        SERVICEID = MInner[1].ToString();
                    }
                    else if (MInner[j] == "TRANSACTIONID")
                    {
                        TRANSACTIONID = MInner[1].ToString();
                    }
                    else if (MInner[j] == "RECEIPTNO")
                    {
                        RECEIPTNO = MInner[1].ToString();
                    }
                    else if (MInner[j] == "EMITRATIMESTAMP")
                    {
                        EMITRATIMESTAMP = MInner[1].ToString();
                    }
                    else if (MInner[j] == "STATUS")
                    {
                        STATUS = MInner[1].ToString();
                    }
                    else if (MInner[j] == "PAYMENTMODE")
                    {
                        PAYMENTMODE = MInner[1].ToString();
                    }
                    else if (MInner[j] == "PAYMENTMODEBID")
                    {
                        PAYMENTMODEBID = MInner[1].ToString();
                    }
                    else if (MInner[j] == "PAYMENTMODETIMESTAMP")
                    {
                        PAYMENTMODETIMESTAMP = MInner[1].ToString();
                    }
                    else if (MInner[j] == "RESPONSECODE")
                    {
                        RESPONSECODE = MInner[1].ToString();
                    }
                    else if (MInner[j] == "RESPONSEMESSAGE")
                    {
                        RESPONSEMESSAGE = MInner[1].ToString();
                    }
                    else if (MInner[j] == "UDF1")
                    {
                        UDF1 = MInner[1].ToString();
                    }
                    else if (MInner[j] == "UDF2")
                    {
                        UDF2 = MInner[1].ToString();
                    }
                    else if (MInner[j] == "CHECKSUM")
                    {
                        CHECKSUM = MInner[1].ToString();
                    }
                }

            }
            // The text after the '|' replaces any CHECKSUM attribute; input without a '|' has no
            // index 1 and throws here.
            CHECKSUM = TransactionNode[1].ToString();
            #region " Getting Record  from SP TO List "
            // Appends to the instance list, so a second call on the same page object returns both
            // records.
            this.lstSubject_Temp.Add(new cls_payment()
            {
                MERCHANTCODE = MERCHANTCODE,
                REQTIMESTAMP = REQTIMESTAMP,
                PRN = PRN,
                AMOUNT = AMOUNT,
                PAIDAMOUNT = PAIDAMOUNT,
                SERVICEID = SERVICEID,
                TRANSACTIONID = TRANSACTIONID,
                RECEIPTNO = RECEIPTNO,
                EMITRATIMESTAMP = EMITRATIMESTAMP,
                STATUS = STATUS,
                PAYMENTMODE = PAYMENTMODE,
                PAYMENTMODEBID = PAYMENTMODEBID,
                PAYMENTMODETIMESTAMP = PAYMENTMODETIMESTAMP,
                RESPONSECODE = RESPONSECODE,
                RESPONSEMESSAGE = RESPONSEMESSAGE,
                UDF1 = UDF1,
                UDF2 = UDF2,
                CHECKSUM = CHECKSUM

            });
            #endregion


            return this.lstSubject_Temp;
        }
    }
}
