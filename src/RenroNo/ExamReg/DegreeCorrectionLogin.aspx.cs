/*
 * Looks up the roll number typed into txtrollno and, when a record is found, stores it in session
 * and redirects to a degree view page. The text of the selected ddlDegSession2018_19 item picks
 * both the lookup method and the target page: "SESSION 2018-19" uses getdegreeCorrlogin2018_19 and
 * ViewDegree2018_19.aspx, and every other selection uses getdegreeCorrectionlogin and
 * ViewDergee.aspx. The roll number written to Session["Degree_Roll_No"] and passed through
 * cc.EncodeTo64 into the query string is the one returned by the database, not the typed text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using DL_RENRONO;
using System.Web.UI.HtmlControls;

namespace RenroNo
{
    public class DegreeCorrectionLogin : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected TextBox txtrollno;
        protected DropDownList ddlDegSession2018_19;
        protected Button btnreprint;

        cls_payment_icici obj = new cls_payment_icici();
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        TordeNor.Common_Code cc = new TordeNor.Common_Code();

        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();

        DataSet dsresult = new DataSet();
        /// <summary>
        /// dsresult1 holds the 2018-19 lookup and dsresult holds the other one. Each is replaced on
        /// every click.
        /// </summary>
        DataSet dsresult1 = new DataSet();

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void btnreprint_Click(object sender, EventArgs e)
        {
            // Compares the displayed item text, exactly and case-sensitively. Any other text,
            // including a differently spaced label, falls into the else branch.
            if (ddlDegSession2018_19.SelectedItem.Text=="SESSION 2018-19")
            {
                string rollno = txtrollno.Text;
                dsresult1 = obj_Exam_Registration.getdegreeCorrlogin2018_19(rollno);
                if (dsresult1.Tables[0].Rows.Count > 0)
                {
                    // This lookup returns the roll column as ROLLNO, while the other lookup
                    // returns it as Roll_No. Only the first returned row is used.
                    rollno = dsresult1.Tables[0].Rows[0]["ROLLNO"].ToString();
                    Session["Degree_Roll_No"] = rollno;
                    // Response.Redirect ends the request here, so nothing after it runs on
                    // success.
                    Response.Redirect("ViewDegree2018_19.aspx?RollNo=" + cc.EncodeTo64(rollno));
                }
                else
                {
                    // Registering the script through ScriptManager makes the alert run once the
                    // page has reloaded in the browser. Both branches show the same message when
                    // no row comes back.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('No record found please check your exam session');", true);
                }

            }
            else
            {
                string rollno = txtrollno.Text;
                dsresult = obj_Exam_Registration.getdegreeCorrectionlogin(rollno);
                if (dsresult.Tables[0].Rows.Count > 0)
                {
                    // Only row 0 is read, even if the lookup returns several rows.
                    rollno = dsresult.Tables[0].Rows[0]["Roll_No"].ToString();
                    Session["Degree_Roll_No"] = rollno;
                    Response.Redirect("ViewDergee.aspx?RollNo=" + cc.EncodeTo64(rollno));
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('No record found please check your exam session');", true);
                }
            }
           
        }
        
    }
}
