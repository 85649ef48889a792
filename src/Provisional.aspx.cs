/*
 * Shows one registration's provisional details. Page_Load decodes the formno query value and sends
 * the visitor back to ProvisionalLogin.aspx unless that value equals the form number
 * ProvisionalLogin stored in Session. On the first request it calls bindData, which fills the
 * labels from the registration row, maps the exam name to a next-year label and then calls
 * bindQualificationData. bindQualificationData reads the registration key from the hidden field
 * bindData just set and binds two grids. Both methods write their DataSet to Session["ds"], so
 * after a load it holds the qualification data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TordeNor;
using System.Data;
using DL_RENRONO;

namespace RenroNo
{
    public partial class Provisional : System.Web.UI.Page
    { 
        
        /// <summary>
        /// In this class it is used only to decode the formno query value.
        /// </summary>
        Common_Code clsObj = new Common_Code();
        /// <summary>
        /// Both bind methods declare their own local ds, so they never fill this field.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// Shared by both bind methods to fetch the registration row and the qualification tables.
        /// </summary>
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        public string txnid1 = string.Empty;
        /// <summary>
        /// Set on every request before bindData reads it, so it always holds the form number from
        /// the current query string.
        /// </summary>
        string GetRegistration = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Written on every request from the server clock, as day/month/four-digit year.
            lblCurrentDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            // A missing formno becomes an empty string, so DecodeFrom64 is never given null.
            GetRegistration = clsObj.DecodeFrom64(Request.QueryString["formno"] ?? "");
            // Session returns object, so string.Equals(object) is true only for a string with the
            // same characters; an empty or expired session gives null and leads to the redirect.
            if (!GetRegistration.Equals(Session["Form_No"]))
            {
                // Response.Redirect with one argument ends the request, so nothing below runs for
                // a mismatched form number.
                Response.Redirect("ProvisionalLogin.aspx");
            }
            // Only the first request binds data; any postback is redirected to Login.aspx, so the
            // page keeps no state between posts.
            if (!IsPostBack)
            {
                if (GetRegistration != null)
                {
                    bindData();
                }
                else
                { }
            }
            else
            { Response.Redirect("Login.aspx"); }

        }
        //Bind DataSet
        public void bindData()
        {
            // This local shadows the field of the same name.
            DataSet ds = new DataSet();
            string formNo = GetRegistration;
            ds = obj_Examination_Registration.ViewProvisionalDetail(formNo);
            // bindQualificationData overwrites this entry before the request ends.
            Session["ds"] = ds;
            // With no table or no row, every label stays at its markup value and the grids are
            // never bound.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
            
                // This must be set before the call below, because bindQualificationData reads its
                // key from this hidden field.
                hndPK_Registration_ID.Value = ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString(); 
                lblExamName.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                lblRollNo.Text = ds.Tables[0].Rows[0]["Roll_No"].ToString();
                lblEnrollment.Text = ds.Tables[0].Rows[0]["Enrollment_No"].ToString();
                lblStudentName.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                lblCategory.Text = ds.Tables[0].Rows[0]["Category"].ToString();
                lblFatherName.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                lblMedium.Text = ds.Tables[0].Rows[0]["Medium"].ToString();
                lblMotherName.Text = ds.Tables[0].Rows[0]["Mother_Name_English"].ToString();
                lblCollegeName.Text = ds.Tables[0].Rows[0]["College_Name"].ToString();
                // Exact, case-sensitive matches on the full exam name, so spacing counts:
                // "M.A.(PREVIOUS) ENGLISH" has a space before the subject while
                // "M.A.(PREVIOUS)HINDI" does not. For example "B.A. PART-I" gives "B.A. PART-II",
                // and a name not in the list leaves lblNextYear unchanged.
                if (lblExamName.Text == "B.A. PART-I")
                {
                    lblNextYear.Text = "B.A. PART-II";
                }
                else if (lblExamName.Text == "B.C.A. PART-I")
                {
                    lblNextYear.Text = "B.C.A. PART-II";
                }
                else if (lblExamName.Text == "B.COM. PART-I")
                {
                    lblNextYear.Text = "B.COM. PART-II";
                }
                else if (lblExamName.Text == "B.SC. PART-I")
                {
                    lblNextYear.Text = "B.SC. PART-II";
                }
                else if (lblExamName.Text == "M.COM. (PREVIOUS) BUSINESS ADMINISTRATION")
                {
                    // Master's names swap PREVIOUS for FINAL and keep the rest of the text.
                    lblNextYear.Text = "M.COM. (FINAL) BUSINESS ADMINISTRATION";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS) ENGLISH")
                {
                    lblNextYear.Text = "M.A.(FINAL) ENGLISH";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)ECONOMICS")
                {
                    lblNextYear.Text = "M.A.(FINAL)ECONOMICS";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)HINDI")
                {
                    lblNextYear.Text = "M.A.(FINAL)HINDI";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)HISTORY")
                {
                    lblNextYear.Text = "M.A.(FINAL)HISTORY";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)PHILOSOPHY")
                {
                    lblNextYear.Text = "M.A.(FINAL)PHILOSOPHY";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)POLITICAL SCIENCE")
                {
                    lblNextYear.Text = "M.A.(FINAL)POLITICAL SCIENCE";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)PUBLIC ADMINISTRATION")
                {
                    lblNextYear.Text = "M.A.(FINAL)PUBLIC ADMINISTRATION";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)SANSKRIT")
                {
                    lblNextYear.Text = "M.A.(FINAL)SANSKRIT";
                }
                else if (lblExamName.Text == "M.A.(PREVIOUS)SOCIOLOGY")
                {
                    lblNextYear.Text = "M.A.(FINAL)SOCIOLOGY";
                }
                else if (lblExamName.Text == "M.COM. (PREVIOUS) ACCOUNTANCY & BUSINESS STATISTICS")
                {
                    lblNextYear.Text = "M.COM. (FINAL) ACCOUNTANCY & BUSINESS STATISTICS";
                }
                else if (lblExamName.Text == "M.COM. (PREVIOUS) EAFM")
                {
                    lblNextYear.Text = "M.COM. (FINAL) EAFM";
                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) BOTANY")
                {
                    lblNextYear.Text = "M.SC.(FINAL) BOTANY";
                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) CHEMISTRY")
                {
                    lblNextYear.Text = "M.SC.(FINAL) CHEMISTRY";
                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) PHYSICS")
                {
                    lblNextYear.Text = "M.SC.(FINAL) PHYSICS";
                }
                else if (lblExamName.Text == "M.SC.(PREVIOUS) ZOOLOGY")
                {
                    lblNextYear.Text = "M.SC.(FINAL) ZOOLOGY";
                }
                else if (lblExamName.Text == "B.ED. PART-I")
                {
                    lblNextYear.Text = "B.ED. PART-II";
                }
                else if (lblExamName.Text == "B.A. B.Ed. PART-I")
                {
                    lblNextYear.Text = "B.A. B.Ed. PART-II";
                }
                else if (lblExamName.Text == "B.SC. B.Ed. PART-I")
                {
                    lblNextYear.Text = "B.SC. B.Ed. PART-II";
                }
                else if (lblExamName.Text == "BA HONORS POL SCIENCE PART-I")
                {
                    lblNextYear.Text = "BA HONORS POL SCIENCE PART-II";
                }
                else if (lblExamName.Text == "M.ED. SEMESTER I")
                {
                    // The semester name follows the same pattern: "SEMESTER I" maps to "SEMESTER
                    // II".
                    lblNextYear.Text = "M.ED. SEMESTER II";
                }
                lblSrno.Text = ds.Tables[0].Rows[0]["ProvisionalSrNo"].ToString();
                // It runs only when a registration row was found, so the qualification grids stay
                // unbound for an unknown form number.
                bindQualificationData();
            }
        }

        public void bindQualificationData()
        {
            DataSet ds = new DataSet();
            string fk_registrationid = hndPK_Registration_ID.Value;
            // The result is looked up by the registration key, not by the form number.
            ds = obj_Examination_Registration.provisionalqualification(fk_registrationid);
            Session["ds"] = ds;
            // When any table comes back, at least two are expected: the first goes to grdcomp1 and
            // the second to grdpart1.
            if (ds.Tables.Count > 0)
            {
                grdcomp1.DataSource = ds.Tables[0];
                grdcomp1.DataBind();
                grdpart1.DataSource = ds.Tables[1];
                grdpart1.DataBind();
            }
            else
            {
                // Binding null clears both grids, so they render empty.
                grdcomp1.DataSource = null;
                grdcomp1.DataBind();
                grdpart1.DataSource = null;
                grdpart1.DataBind();
            }
        }
    }
}
