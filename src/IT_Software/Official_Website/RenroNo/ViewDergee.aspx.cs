/*
 * Shows the degree details for one roll number so the student can confirm them or ask for a
 * correction. Page_Load decodes the RollNo query value on every request and redirects to the login
 * page unless it equals the roll number kept in Session["Degree_Roll_No"]. On the first request it
 * clears the confirmation box and calls bindData, which fills the labels from the first returned
 * row and replaces known course codes with full English and Hindi degree names. btnSubmit_Click
 * saves the correction status, the remark and any edited names through updatecorrection, then
 * sends the browser back to the login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TordeNor;

using System.Web.SessionState;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;
 using DL_RENRONO;


namespace RenroNo
{
    public partial class ViewDergee : System.Web.UI.Page
    {
        private Common_Code clsObj = new Common_Code();
        private DataSet ds = new DataSet();
        /// <summary>
        /// Data layer that supplies viewdegreedetail for display and updatecorrection for saving.
        /// </summary>
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        public string txnid1 = string.Empty;
        /// <summary>
        /// Reassigned in Page_Load on every request, so btnSubmit_Click uses the RollNo value
        /// decoded for the current request.
        /// </summary>
        private string GetRegistration = "";
        private string regno = "";
        /// <summary>
        /// Holds the status chosen in btnSubmit_Click for the current request only.
        /// </summary>
        public string CorrStatus = "";





        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing RollNo parameter is decoded from an empty string rather than from null.
            GetRegistration = clsObj.DecodeFrom64(Request.QueryString["RollNo"] ?? "");
            // The as-cast gives null when the session entry is missing or is not a string, and
            // null never equals the decoded string, so such a request is redirected.
            // Response.Redirect ends the response, so no handler runs after it.
            if ((Session["Degree_Roll_No"] as string) != GetRegistration)
            {
                Response.Redirect("DegreeCorrectionLogin.aspx");
            }


            if (!IsPostBack)
            {
                // The confirmation box starts cleared, so submitting without ticking it records
                // "Correction Required".
                CheckBox1.Checked = false;
                if (GetRegistration.ToString() != null)
                {

                    bindData();
                }
            }
        }

        public void bindData()
        {
            // This local ds hides the page-level field.
            DataSet ds = new DataSet();

            regno = GetRegistration.ToString();
            // The result is also stored in Session["ds"]. Only the first row of the first table is
            // shown, and when there are no rows the labels keep their markup values.
            Session["ds"] = ds = obj_Examination_Registration.viewdegreedetail(regno);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                lblRollNo.Text = ds.Tables[0].Rows[0]["Roll_No"].ToString();
                lblEnroll.Text = ds.Tables[0].Rows[0]["Enrollment_No"].ToString();

                lblYearPart.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                
                lblStudentNameHindi.Text = ds.Tables[0].Rows[0]["Student_Name_Hindi"].ToString();
                lblStudentName.Text = ds.Tables[0].Rows[0]["SName"].ToString();
                
                lblDivision.Text = ds.Tables[0].Rows[0]["ndiv"].ToString();
                // Set to a constant instead of being read from the row.
                lblPassingYear.Text = "2020";
                // Each check compares the label's current text, and no replacement name equals a
                // later key, so at most one mapping applies. Matches are exact, including case and
                // the trailing space in several keys. So "B.COM. PART-III" without the space is
                // shown unchanged, and the Hindi label is left as it was.
                if (lblYearPart.Text == "B.COM. PART-III ")
                {
                    lblYearPart.Text = "BACHELOR OF COMMERCE";
                    lblYearPartHindi.Text = "वाणिज्य स्नातक";
                }

                if (lblYearPart.Text == "B.SC. PART-III ")
                {
                    lblYearPart.Text = "BACHELOR OF SCIENCE";
                    lblYearPartHindi.Text = "विज्ञान स्नातक";
                }

                if (lblYearPart.Text == "B.A. PART-III ")
                {
                    lblYearPart.Text = "BACHELOR OF ARTS";
                    lblYearPartHindi.Text = "कला स्नातक";
                }

                if (lblYearPart.Text == "B.C.A. PART-III ")
                {
                    lblYearPart.Text = "Bachelor of Computer Application";
                    lblYearPartHindi.Text = "स्नातक कम्प्यूटर अनुप्रयोग";
                }

                if (lblYearPart.Text == "BA HONORS POL SCIENCE PART-III")
                {
                    lblYearPart.Text = "Bachelor of Arts (Honours) Political Science";
                    lblYearPartHindi.Text = "स्नातक (आनोर्स) राजनीति विज्ञान";
                }

                if (lblYearPart.Text == "M.A.(FINAL) DRAWING & PAINTING")
                {
                    lblYearPart.Text = "Master of Arts (Drawing & Painting)";
                    lblYearPartHindi.Text = "कला निष्णात (चित्रकला)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) ECONOMICS")
                {
                    lblYearPart.Text = "Master of Arts (Economics)";
                    lblYearPartHindi.Text = "कला निष्णात (अर्थशास्त्र)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) ENGLISH")
                {
                    lblYearPart.Text = "Master of Arts (English)";
                    lblYearPartHindi.Text = "कला निष्णात (अंग्रेजी)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) GEOGRAPHY")
                {
                    lblYearPart.Text = "Master of Arts (Geography)";
                    lblYearPartHindi.Text = "कला निष्णात (भूगोल)";
                }

                if (lblYearPart.Text == "M.A. (Final) History")
                {
                    lblYearPart.Text = "Master of Arts (History)";
                    lblYearPartHindi.Text = "कला निष्णात (इतिहास)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) HINDI")
                {
                    lblYearPart.Text = "Master of Arts (Hindi)";
                    lblYearPartHindi.Text = "कला निष्णात (हिन्दी)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) PHILOSOPHY")
                {
                    lblYearPart.Text = "Master of Arts (Philosophy)";
                    lblYearPartHindi.Text = "कला निष्णात (दर्षनशास्त्र)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) POLITICAL SCIENCE")
                {
                    lblYearPart.Text = "Master of Arts (Political Science)";
                    lblYearPartHindi.Text = "कला निष्णात (राजनीति विज्ञान)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) PUBLIC ADMINISTRATION")
                {
                    lblYearPart.Text = "Master of Arts (Public Administration)";
                    lblYearPartHindi.Text = "कला निष्णात (लोक प्रषासन)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) SANSKRIT")
                {
                    lblYearPart.Text = "Master of Arts (Sanskrit)";
                    lblYearPartHindi.Text = "कला निष्णात (संस्कृत)";
                }

                if (lblYearPart.Text == "M.A.(FINAL) SOCIOLOGY")
                {
                    lblYearPart.Text = "Master of Arts (Sociology)";
                    lblYearPartHindi.Text = "कला निष्णात (समाजशास्त्र)";
                }

                if (lblYearPart.Text == "M.COM. (FINAL) ACCOUNTANCY & BUSINESS STATISTICS")
                {
                    lblYearPart.Text = "Master of Commerce  (Accountancy & Business Statistics)";
                    lblYearPartHindi.Text = "वाणिज्य निष्णात (लेखा एवं व्यावसायिक सांख्यिकी)";
                }

                if (lblYearPart.Text == "M.COM. (FINAL) BUSINESS ADMINISTRATION")
                {
                    lblYearPart.Text = "Master of Commerce  (Business Administration)";
                    lblYearPartHindi.Text = "वाणिज्य निष्णात (व्यावसाय प्रबंधन)";
                }

                if (lblYearPart.Text == "M.COM. (FINAL) EAFM")
                {
                    lblYearPart.Text = "Master of Commerce  (Economic Administration & Financial Management)";
                    lblYearPartHindi.Text = "वाणिज्य निष्णात (आर्थिक प्रशासन एवं वित्तीय प्रबंधन)";
                }

                if (lblYearPart.Text == "M.SC.(FINAL) BOTANY")
                {
                    lblYearPart.Text = "Master of Science (Botany)";
                    lblYearPartHindi.Text = "विज्ञान निष्णात (वनस्पति विज्ञान)";
                }

                if (lblYearPart.Text == "M.SC.(FINAL) CHEMISTRY")
                {
                    lblYearPart.Text = "Master of Science (Chemistry)";
                    lblYearPartHindi.Text = "विज्ञान निष्णात (रसायन विज्ञान)";
                }

                if (lblYearPart.Text == "M.Sc.(FINAL) MATHEMATICS")
                {
                    lblYearPart.Text = "Master of Science (Mathematics)";
                    lblYearPartHindi.Text = "विज्ञान निष्णात (गणित)";
                }

                if (lblYearPart.Text == "M.SC.(FINAL) PHYSICS")
                {
                    lblYearPart.Text = "Master of Science (Physics)";
                    lblYearPartHindi.Text = "विज्ञान निष्णात (भौतिक विज्ञान)";
                }

                if (lblYearPart.Text == "M.SC.(FINAL) ZOOLOGY")
                {
                    lblYearPart.Text = "Master of Science (Zoology)";
                    lblYearPartHindi.Text = "विज्ञान निष्णात (प्राणी विज्ञान)";
                }


                if (lblYearPart.Text == "B.ED. PART-II")
                {
                    lblYearPart.Text = "Bachelor of Education";
                    lblYearPartHindi.Text = "शिक्षा स्नातक";
                }
            }

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // A ticked box means the student accepts the details as shown, and the remark box is
            // made read-only. An unticked box means a correction is requested, and the remark
            // stays editable.
            if (CheckBox1.Checked)
            {
                CorrStatus = "No Correction";
                txtRemark.ReadOnly = true;
            }

            else if (!CheckBox1.Checked)
            {
                CorrStatus = "Correction Required";
                txtRemark.ReadOnly = false;
            }
                DataSet ds = new DataSet();

                // regno comes from the RollNo value decoded in Page_Load, not from the displayed
                // labels.
                regno = GetRegistration.ToString();
                // The remark and both edited name fields are sent whatever the status is; the
                // returned DataSet is not read.
                ds = obj_Examination_Registration.updatecorrection(regno, CorrStatus, txtRemark.Text,txtModEnglishName.Text,txtHindiname.Text);
                // The startup script shows a confirmation and moves the browser to
                // DegreeCorrectionLogin.aspx whatever updatecorrection returned.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Your request for degree correction saved successfully');window.location ='DegreeCorrectionLogin.aspx';", true);
        }


    }
}
