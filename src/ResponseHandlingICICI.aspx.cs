/*
 * Receives the payment gateway's form post and copies the posted fields into the shared obj. It
 * then records the transaction through the data layer and redirects the payer to a receipt page or
 * to Failed.aspx. The optional fields value chooses one of five paths, tested in order: Reval,
 * SpecPrac, SUPPSPEC, RECOFEE, then a fallback for everything else. Every path sets obj.Action,
 * makes one insert call and reads the first row of table 0. The first four paths send a form
 * number and TransactionId to a fixed receipt page; the fallback takes its return page from table
 * 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Net.Mail;
using System.Net.Mime;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DL_RENRONO;


namespace RenroNo
{
    public partial class ResponseHandlingICICI : System.Web.UI.Page
    {
        TordeNor.Common_Code ObjCommon = new TordeNor.Common_Code();
        /// <summary>
        /// Filled by the loop over posted keys, then given an Action by the chosen branch, then
        /// handed whole to the insert call.
        /// </summary>
        cls_payment_icici obj = new cls_payment_icici();
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();


        protected void Page_Load(object sender, EventArgs e)
        {

            String[] merc_hash_vars_seq = new String[50];
            merc_hash_vars_seq = HttpContext.Current.Request.Form.AllKeys;
            // Keys are matched by exact, case-sensitive comparison, spaces included. So "Response
            // Code" fills ResponseCode but "response code" is ignored, and unlisted keys are
            // skipped. A key posted twice appears once in AllKeys, and Form[key] returns its
            // values joined by commas.
            foreach (String merc_hash_vars_seq_VARIABLE in HttpContext.Current.Request.Form.AllKeys)
            {

                if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Response Code")
                    obj.ResponseCode = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Unique Ref Number")
                    obj.UniqueRefNumber = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Service Tax Amount")
                    obj.ServiceTaxAmount = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Processing Fee Amount")
                    obj.ProcessingFeeAmount = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Total Amount")
                    obj.TotalAmount = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Transaction Amount")
                    obj.TransactionAmount = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Transaction Date")
                    obj.TransactionDate = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Interchange Value")
                    obj.InterchangeValue = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "TDR")
                    obj.TDR = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "Payment Mode")
                    obj.PaymentMode = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "SubMerchantId")
                    obj.SubMerchantId = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "ReferenceNo")
                    obj.ReferenceNo = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "ID")
                    obj.ID = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "RS")
                    obj.RS = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "TPS")
                    obj.TPS = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "mandatory fields")
                    obj.mandatoryfields = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "optional fields")
                    obj.optionalfields = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];

                else if ((merc_hash_vars_seq_VARIABLE.ToString()) == "RSV")
                    obj.RSV = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];


            }

            // Contains is ordinal and case-sensitive, and the first match wins. A value such as
            // "x|Reval|SUPPSPEC" takes this branch, never the SUPPSPEC one. The post must carry an
            // "optional fields" value for this test to run.
            if (obj.optionalfields.Contains("Reval"))
            {
                DataSet ds = new DataSet();

                // Action is set before the call so the insert receives the action name together
                // with every parsed gateway field. Each branch sets its own name here.
                obj.Action = "insert_Transaction_PaymentgatwayRe_eval";
               
                ds = obj_Examination_Registration.Insert_Transaction_ICICI_EVAL(obj);

                // An empty table 0 means no record came back, and that goes to the failure page
                // whatever the response code was.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only a Response Code of exactly E000 reaches the receipt redirect. Any other
                    // value, including an empty one, goes to Failed.aspx even though the insert
                    // already ran.
                    if ((obj.ResponseCode == "E000"))
                    {
                        if ((ds.Tables[0].Rows.Count != 0))
                        {
                            // ViewState serves only as a holder within this request. The form
                            // number and TransactionId from the first row are each passed through
                            // EncodeTo64 into the Reg_ID and TransId query parameters.
                            this.ViewState["FormNo"] = ds.Tables[0].Rows[0]["FormNo"].ToString();

                            this.ViewState["TransactionId"] = ds.Tables[0].Rows[0]["TransactionId"].ToString();

                            // The one-argument Redirect ends the response, so no code after this
                            // line runs on this path.
                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/Print.aspx?Reg_ID=" + ObjCommon.EncodeTo64(this.ViewState["FormNo"].ToString()) + "&TransId=" + ObjCommon.EncodeTo64(this.ViewState["TransactionId"].ToString()));


                        }
                        else
                        {
                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                        }


                    }
                    else
                    {
                        Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                    }


                }
                else
                {
                    // Passing false keeps Page_Load running after the redirect header is set, so
                    // the loop below still executes on this path.
                    Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx", false);
                }


                foreach (String merc_hash_vars_seq_VARIABLE in HttpContext.Current.Request.Form.AllKeys)
                {


                    string hashValue = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];
                    Response.Write("Valueas=" + hashValue.ToString());
                    if (hashValue == "E000")
                    {
                        continue;
                    }

                }
            }

            else if (obj.optionalfields.Contains("SpecPrac"))
            {
                DataSet ds = new DataSet();

                // Same flow as the Reval branch, with its own action name and the Print_Prac
                // receipt page.
                obj.Action = "insert_Transaction_PaymentgatwayPrac";

                ds = obj_Examination_Registration.Insert_Transaction_ICICI_EVAL(obj);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if ((obj.ResponseCode == "E000"))
                    {
                        if ((ds.Tables[0].Rows.Count != 0))
                        {
                            this.ViewState["FormNo"] = ds.Tables[0].Rows[0]["FormNo"].ToString();

                            this.ViewState["TransactionId"] = ds.Tables[0].Rows[0]["TransactionId"].ToString();

                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/Print_Prac.aspx?Reg_ID=" + ObjCommon.EncodeTo64(this.ViewState["FormNo"].ToString()) + "&TransId=" + ObjCommon.EncodeTo64(this.ViewState["TransactionId"].ToString()));


                        }
                        else
                        {
                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                        }


                    }
                    else
                    {
                        Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                    }


                }
                else
                {
                    Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx", false);
                }


                foreach (String merc_hash_vars_seq_VARIABLE in HttpContext.Current.Request.Form.AllKeys)
                {


                    string hashValue = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];
                    Response.Write("Valueas=" + hashValue.ToString());
                    if (hashValue == "E000")
                    {
                        continue;
                    }

                }
            }

            else if (obj.optionalfields.Contains("SUPPSPEC"))
            {
                DataSet ds = new DataSet();

                // Same flow again for SUPPSPEC, ending on the Print_Supp receipt page.
                obj.Action = "insert_Transaction_PaymentgatwaySupp";

                ds = obj_Examination_Registration.Insert_Transaction_ICICI_EVAL(obj);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if ((obj.ResponseCode == "E000"))
                    {
                        if ((ds.Tables[0].Rows.Count != 0))
                        {
                            this.ViewState["FormNo"] = ds.Tables[0].Rows[0]["FormNo"].ToString();

                            this.ViewState["TransactionId"] = ds.Tables[0].Rows[0]["TransactionId"].ToString();

                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/Print_Supp.aspx?Reg_ID=" + ObjCommon.EncodeTo64(this.ViewState["FormNo"].ToString()) + "&TransId=" + ObjCommon.EncodeTo64(this.ViewState["TransactionId"].ToString()));


                        }
                        else
                        {
                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                        }


                    }
                    else
                    {
                        Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                    }


                }
                else
                {
                    Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx", false);
                }


                foreach (String merc_hash_vars_seq_VARIABLE in HttpContext.Current.Request.Form.AllKeys)
                {


                    string hashValue = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];
                    Response.Write("Valueas=" + hashValue.ToString());
                    if (hashValue == "E000")
                    {
                        continue;
                    }

                }
            }

            else if (obj.optionalfields.Contains("RECOFEE"))
            {
                DataSet ds = new DataSet();

                obj.Action = "insert_Transaction_Paymentgatwayrecovery";

                // Recovery-fee payments use a separate insert method. The returned row names its
                // form column Form_No, not FormNo as in the three branches above.
                ds = obj_Examination_Registration.Insert_Transaction_ICICI_RECOVERY(obj);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if ((obj.ResponseCode == "E000"))
                    {
                        if ((ds.Tables[0].Rows.Count != 0))
                        {
                            this.ViewState["FormNo"] = ds.Tables[0].Rows[0]["Form_No"].ToString();

                            this.ViewState["TransactionId"] = ds.Tables[0].Rows[0]["TransactionId"].ToString();

                            // Receipt page for this path is PrintGeography.aspx, with the same
                            // encoded Reg_ID and TransId parameters.
                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/PrintGeography.aspx?Reg_ID=" + ObjCommon.EncodeTo64(this.ViewState["FormNo"].ToString()) + "&TransId=" + ObjCommon.EncodeTo64(this.ViewState["TransactionId"].ToString()));


                        }
                        else
                        {
                            Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                        }


                    }
                    else
                    {
                        Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx");

                    }


                }
                else
                {
                    Response.Redirect("http://results.campus.example/ReEval_Total_2020/Failed.aspx", false);
                }


                foreach (String merc_hash_vars_seq_VARIABLE in HttpContext.Current.Request.Form.AllKeys)
                {


                    string hashValue = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];
                    Response.Write("Valueas=" + hashValue.ToString());
                    if (hashValue == "E000")
                    {
                        continue;
                    }

                }
            }
            else
            {
                DataSet ds = new DataSet();

                obj.Action = "Insert_Transaction_ICICI";

                // Fallback for any other optional fields value. This insert is read as returning
                // two tables: the registration row in table 0 and the return page in table 1.
                ds = obj_Examination_Registration.Insert_Transaction_ICICI(obj);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if ((obj.ResponseCode == "E000"))
                    {
                        if ((ds.Tables[0].Rows.Count != 0))
                        {
                            // The chained assignment puts the form number both in Session, where
                            // later requests in the same session can read it, and in ViewState.
                            Session["Form_No"] = this.ViewState["Form_No"] = ds.Tables[0].Rows[0]["Form_No"].ToString();

                            // When table 1 is empty, no redirect is issued here and execution
                            // continues to the loop below.
                            if ((ds.Tables[1].Rows.Count != 0))
                            {

                                // The destination is data-driven: the RPAGE column, then
                                // "?appid=", then the form number passed through EncodeTo64.
                                string domain_add = ds.Tables[1].Rows[0]["RPAGE"].ToString() + "?appid=" + ObjCommon.EncodeTo64(ds.Tables[0].Rows[0]["Form_No"].ToString());
                                Response.Redirect(domain_add.ToString());
                            }

                        }
                        else
                        {
                            // On this path, failure URLs are built from the PortalUrl app setting
                            // instead of a fixed host.
                            Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "Failed.aspx");

                        }


                    }
                    else
                    {
                        Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + "Failed.aspx");

                    }


                }
                else
                {
                    // A relative URL, resolved against this page's folder. With false, the method
                    // keeps running afterwards.
                    Response.Redirect("Failed.aspx", false);
                }


                foreach (String merc_hash_vars_seq_VARIABLE in HttpContext.Current.Request.Form.AllKeys)
                {

                    string hashValue = HttpContext.Current.Request.Form[merc_hash_vars_seq_VARIABLE];
                    Response.Write("Valueas=" + hashValue.ToString());
                    if (hashValue == "E000")
                    {

                        continue;
                    }

                }
            }
        }

        private void ShowMessageBox_UG(String Message, String Value)
        {


            Label msg = new Label();
            msg.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('" + Message + "');window.location = 'Print_Form_UG.aspx?appid=" + ObjCommon.EncodeTo64(Value.ToString()) + "';</script>";
            Page.Controls.Add(msg);

        }

        private void ShowMessageBox_NC(String Message, String Value)
        {


            Label msg = new Label();
            msg.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('" + Message + "');window.location = 'Print_Form_NC.aspx?appid=" + ObjCommon.EncodeTo64(Value.ToString()) + "';</script>";
            Page.Controls.Add(msg);

        }

        private String ConvertStringArrayToString(String[] array)
        {
            // Concatenate all the elements into a StringBuilder.
            StringBuilder builder = new StringBuilder();
            foreach (String value in array)
            {
                builder.Append(value);
                builder.Append('|');
            }
            return builder.ToString();
        }


        private void ShowMessageBox(String Message, String Value)
        {


            Label msg = new Label();
            msg.Text = "<script language='javascript'>" + Environment.NewLine + "window.alert('" + Message + "');window.location = 'Print_Form.aspx?appid=" + ObjCommon.EncodeTo64(Value.ToString()) + "';</script>";
            Page.Controls.Add(msg);

        }



        private void ShowMessageBox11(String Value)
        {
            Label msg = new Label();
            msg.Text = "<script language='javascript'>" + Environment.NewLine + "window.location = 'http://campus.example/';</script>";
            Page.Controls.Add(msg);


        }

    }

}
