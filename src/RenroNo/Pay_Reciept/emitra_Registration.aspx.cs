/*
 * Builds the HTML rows of a table of currently open forms into dynamic_tbody and records in
 * session how the visitor arrived. On the first GET, cls.Action is set to "get_open_form_details"
 * and obj.Get_Master_Tbl_Details returns the rows in table 0. Each row becomes one table row,
 * marked with an image when it opened recently. Next, the logId query value chooses
 * Session["PaymentMode"], and encData is also stored in the non-gateway case. If anything throws,
 * the catch still stores encData and the payment mode before rethrowing.
 */
using System;
using System.Web;
using System.Web.UI;
using DL_RENRONO;
using System.Data;
using AjaxControlToolkit;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RenroNo
{
    public class emitra_Registration : System.Web.UI.Page
    {
        protected HtmlGenericControl dynamic_tbody;

        public string reqid = "";
        public string sesid = "";

       
        public DL_RENRONO.DL_Examination_Registration_Form obj = new DL_Examination_Registration_Form();
        public DL_RENRONO.Cls_Variable_Registration cls = new Cls_Variable_Registration();
        public DataSet ds = new DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) {
                try
                {
                    // The Action value travels inside cls to select what Get_Master_Tbl_Details
                    // returns.
                    cls.Action = "get_open_form_details";
                    ds = obj.Get_Master_Tbl_Details(cls);

                    string op = "";
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        string col = "";
                        // Open_Date_Diff is parsed as an int, and any value below 6 (for example 0
                        // to 5, or a negative one) adds the new.gif image inside the link. A
                        // non-numeric or empty value throws and goes to the catch.
                        if (System.Convert.ToInt32(ds.Tables[0].Rows[i]["Open_Date_Diff"].ToString()) < 6)
                        {
                            col = col +"<img src='images/new.gif' alt='note' style='padding-bottom: 8px;'>";
                        }
                        // Each row has seven cells: a serial number i + 1 starting at 1, the
                        // course link with its optional image, the remark, open date, late-fee
                        // date, late fee and end date. Values are inserted as they come from the
                        // data.
                        op = op + "<tr style='background-color:white;'><td style='font-size=0.9rem;'>" + (i + 1).ToString() + "</td><td><a target='_blank' href=" + ds.Tables[0].Rows[i]["Page_Name"].ToString() + ">" + ds.Tables[0].Rows[i]["OPEN_COURSE"].ToString() + "   "+ col + "</a></td><td style='white-space: nowrap;'>" + ds.Tables[0].Rows[i]["Form_Remark"].ToString() + "</td><td style='white-space: nowrap;'>" + ds.Tables[0].Rows[i]["Open_Date"].ToString() + "</td><td style='white-space: nowrap;'>" + ds.Tables[0].Rows[i]["Late_Fee_Date"].ToString() + "</td><td>" + ds.Tables[0].Rows[i]["Late_Fee"].ToString() + "</td><td style='white-space: nowrap;'>" + ds.Tables[0].Rows[i]["End_Date"].ToString() + "</td></tr>";
                    }
                    // Assigned once after the loop, so an empty table 0 leaves the body with no
                    // rows.
                    dynamic_tbody.InnerHtml = op;
                    // Only the exact value "1" selects Paymentgateway. A missing or different
                    // logId counts as Emitra and stores encData, which Request's indexer looks up
                    // in the query string, form, cookies and server variables in that order.
                    if (Request.QueryString["logId"] == "1")
                    {
                        Session["PaymentMode"] = "Paymentgateway";
                    }
                    else {
                        Session["encData"] = Request["encData"];
                        Session["PaymentMode"] = "Emitra";
                    }
                }catch(Exception ex)
                {
                    // Unlike the normal path, encData is stored here whatever logId is. The
                    // payment mode follows the same "1" rule.
                    Session["encData"] = Request["encData"];
                    Session["PaymentMode"] = Request.QueryString["logId"] == "1" ? "Paymentgateway" : "Emitra";
                    // A bare throw rethrows the original exception with its stack trace, after the
                    // session values have been set.
                    throw;
                }
            }
        }
    }
}
