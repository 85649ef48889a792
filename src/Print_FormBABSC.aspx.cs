/*
 * Builds a printable exam form for one application, filling three copies of most fields with the
 * same values. Page_Load decodes the "appid" query value into GetRegistration and redirects unless
 * it matches Session["Form_No"]. On the first request it calls bindData, which loads one DataSet
 * for that application and caches it in Session["ds"]. bindData fills labels and images from row 0
 * of table 0 and toggles fee rows by year part, student type and course. It then binds numbered
 * tables to grid triplets, and the course id decides which table feeds which triplet.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.HtmlControls;
using TordeNor;
using DL_RENRONO;

namespace RenroNo
{
    public partial class Print_FormBABSC : System.Web.UI.Page
    {
        /// <summary>
        /// Used here only for DecodeFrom64, which turns the "appid" query value into the
        /// application id.
        /// </summary>
        Common_Code clsObj = new Common_Code();
        DataSet ds = new DataSet();
        /// <summary>
        /// Data-layer object whose Get_Student_Data_APPID_UG call supplies every value bindData
        /// displays.
        /// </summary>
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        public string txnid1 = string.Empty;
        /// <summary>
        /// Set in Page_Load before bindData runs, and read by bindData as the application id, so
        /// that call order must be kept.
        /// </summary>
        string GetRegistration = "";
        /// <summary>
        /// Runs on every request: it resets control visibility, checks the decoded application id
        /// against the session, and binds data only on the first request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Every request starts with these twelve grids shown; no code in this page hides them
            // later, and bindData only sets some of them visible again.
            grdpart6.Visible = grdpart4.Visible = grdpart2.Visible = GridView8.Visible = GridView6.Visible = GridView7.Visible = true;
            GridView2.Visible = GridView4.Visible = GridView5.Visible = gredmd2.Visible = gredmd1.Visible = gredmd3.Visible = true;

            // The fee rows t1 to t9 start hidden; bindData decides whether to show them from year
            // part, student type and course.
            t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
            // A missing "appid" becomes an empty string before decoding, so DecodeFrom64 always
            // receives a non-null value here.
            GetRegistration = clsObj.DecodeFrom64(Request.QueryString["appid"] ?? "");
            // string.Equals(object) is true only when Session["Form_No"] is a string with the same
            // text. For example, a decoded "12345" passes only if the session holds "12345"; a
            // session with no Form_No fails the check.
            if (!GetRegistration.Equals(Session["Form_No"]))
            {
                // Response.Redirect(string) ends the response in ASP.NET, so the rest of Page_Load
                // does not run for a mismatched or absent session value.
                Response.Redirect("Reprint_Login.aspx");
            }
            // Data is bound only on the first GET; any postback to this page is sent to Login.aspx
            // instead.
            if (!IsPostBack)
            {
                if (GetRegistration!=null)
                {
                    bindData();

                }
            }
            else
            {
                Response.Redirect("Login.aspx");
            }

        }

        /// <summary>
        /// Loads the application's DataSet and copies it into the page controls. It relies on
        /// GetRegistration being set by Page_Load. Tables are used by index: 0 is the student row,
        /// 1 previous exams, 2 to 6 subject lists, 7 the year part, and 8 a practical count.
        /// </summary>
        public void bindData()
        {
            // This local ds hides the class field, so the loaded data lives only here and in
            // Session["ds"].
            DataSet ds = new DataSet();

            String ApplicationID = GetRegistration;

            ds = obj_Examination_Registration.Get_Student_Data_APPID_UG(ApplicationID);
            // Caches the full DataSet in session state under "ds" before any display work, so the
            // cache is set even when table 0 is empty.
            Session["ds"] = ds;

            // Everything below runs only when table 0 has at least one row. Only row 0 is read, so
            // extra rows are ignored.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Fee rows t1 to t9 are shown only for Year_Part_No "1", "2" or "3" when
                // Student_Type is neither REGULAR nor EX-STUDENT. For example, Year_Part_No "2"
                // with NON-COLLEGIATE shows them, and Year_Part_No "4" hides them for every type.
                if (ds.Tables[7].Rows[0]["Year_Part_No"].ToString() == "1" || ds.Tables[7].Rows[0]["Year_Part_No"].ToString() == "2" || ds.Tables[7].Rows[0]["Year_Part_No"].ToString() == "3")
                {
                    if (ds.Tables[0].Rows[0]["Student_Type"].ToString() == "REGULAR" || ds.Tables[0].Rows[0]["Student_Type"].ToString() == "EX-STUDENT")
                    {
                        t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
                    }
                    else
                    {
                        t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = true;
                    }
                }
                else
                {
                    t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
                }

                // This block runs after the year-part block, so its t8/t9 settings win. Any type
                // other than NON-COLLEGIATE, or an empty table 8, forces t8 and t9 hidden. A
                // NON-COLLEGIATE student on course 20, 21 or 22 keeps whatever the earlier block
                // chose.
                if (ds.Tables[0].Rows[0]["Student_Type"].ToString() == "NON-COLLEGIATE" && ds.Tables[8].Rows.Count > 0)
                {
                    // Courses 20, 21 and 22 are charged 1390 per counted practical. With count 3
                    // this gives "₹ 4170".
                    if (ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "20" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "21" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "22")
                    {
                        // The charge uses integer arithmetic and is shown as the rupee sign, a
                        // space and the plain number, with no digit grouping.
                        pract_charge1.Text = pract_charge2.Text = pract_charge3.Text = "₹ " + (1390 * Convert.ToInt32(ds.Tables[8].Rows[0]["count"]));
                    }
                    else
                    {
                        t9.Visible = true;
                        t8.Visible = true;
                        // Every other course is charged 920 per counted practical, and t8 and t9
                        // are shown. With count 2 this gives "₹ 1840".
                        pract_charge1.Text = pract_charge2.Text = pract_charge3.Text = "₹ " + (920 * Convert.ToInt32(ds.Tables[8].Rows[0]["count"]));
                    }
                }
                else
                {
                    t9.Visible = false;
                    t8.Visible = false;
                }




                // Print Form....................

                Label36.Text = Label1.Text = lblcdate.Text = ds.Tables[0].Rows[0]["TransactionDates"].ToString();
                // From here on, each field is written into three labels (form copy, second copy,
                // third copy) with the same database text, so every edit must touch all three.
                Label75.Text = Label74.Text = Label73.Text = ds.Tables[0].Rows[0]["PrintDate"].ToString();
                Label37.Text = Label2.Text = lblcourse.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                
                Label70.Text = Label35.Text = lblyearpart.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                // The college is shown as the code in brackets, a dash, then the name. For
                // example, code 101 gives "(101)-" followed by the name.
                Label39.Text = Label4.Text = lblcollege.Text = "(" +ds.Tables[0].Rows[0]["College_Code"].ToString()+")-"+ds.Tables[0].Rows[0]["College_Name"].ToString();
                Label40.Text = Label5.Text = lblformno.Text = ds.Tables[0].Rows[0]["Form_No"].ToString();
                Label41.Text = Label6.Text = lblrollno.Text = ds.Tables[0].Rows[0]["Roll_No"].ToString();
                Label42.Text = Label7.Text = lblname.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                Label43.Text = Label8.Text = lblhname.Text = ds.Tables[0].Rows[0]["Student_Name_Hindi"].ToString();
                Label44.Text = Label9.Text = lblfname.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                Label45.Text = Label10.Text = lblfhname.Text = ds.Tables[0].Rows[0]["Father_Name_Hindi"].ToString();
                Label46.Text = Label11.Text = lblmname.Text = ds.Tables[0].Rows[0]["Mother_Name_English"].ToString();
                Label47.Text = Label12.Text = lblmhname.Text = ds.Tables[0].Rows[0]["Mother_Name_Hindi"].ToString();
                Label48.Text = Label13.Text = lblcast.Text = ds.Tables[0].Rows[0]["Categorys"].ToString();
                Label49.Text = Label14.Text = lblsubcast.Text = ds.Tables[0].Rows[0]["Sub_Category"].ToString();
                Label50.Text = Label15.Text = lblreligion.Text = ds.Tables[0].Rows[0]["Religion"].ToString();
                Label51.Text = Label16.Text = lblgender.Text = ds.Tables[0].Rows[0]["Gender"].ToString();
                Label52.Text = Label17.Text = lbldob.Text = ds.Tables[0].Rows[0]["DOBS"].ToString();
                Label53.Text = Label18.Text = lblmedium.Text = ds.Tables[0].Rows[0]["Medium"].ToString();

                // The stored photo and signature strings are used as image URLs exactly as
                // returned.
                Image3.ImageUrl = Image1.ImageUrl = ImgPhoto.ImageUrl = ds.Tables[0].Rows[0]["Student_Photo"].ToString();
                Image4.ImageUrl = Image2.ImageUrl = ImgSign.ImageUrl = ds.Tables[0].Rows[0]["Student_Signature"].ToString();
                Label54.Text = Label19.Text = lblmobile.Text = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                // The address parts are joined with single spaces. An empty part leaves two spaces
                // in a row rather than being skipped.
                Label55.Text = Label20.Text = lbladdess.Text = ds.Tables[0].Rows[0]["House_No"].ToString() + " " + ds.Tables[0].Rows[0]["Street_Village"].ToString()
                    + " " + ds.Tables[0].Rows[0]["Post_Office"].ToString() + " " + ds.Tables[0].Rows[0]["District_City"].ToString() + " " + ds.Tables[0].Rows[0]["State"].ToString()
                    + " " + ds.Tables[0].Rows[0]["PinCode"].ToString();
                Label56.Text = Label21.Text = lblenrolled.Text = ds.Tables[0].Rows[0]["Enrollment_Nos"].ToString();
                lblEmail.Text = lblEmailid1.Text = lblEmailId2.Text = ds.Tables[0].Rows[0]["Email_ID"].ToString();
                // Aadhar_No is copied as stored; no masking or formatting is applied here.
                lblAadharNo.Text = lblAadharNo1.Text = lblAadhar2.Text= ds.Tables[0].Rows[0]["Aadhar_No"].ToString();

                // An Enrollment_Nos value of exactly "NO" hides the three enrollment-number cells.
                // Any other value shows them and fills them from Enrollment_No.
                if (ds.Tables[0].Rows[0]["Enrollment_Nos"].ToString() == "NO")
                {
                    enroll.Visible = false;
                    Td1.Visible = false;
                    Td2.Visible = false;
                }
                else
                {
                    Td2.Visible = true;
                    Td1.Visible = true;
                    enroll.Visible = true;
                    Label57.Text = Label22.Text = lblenrollno.Text = ds.Tables[0].Rows[0]["Enrollment_No"].ToString();
                }
                // An empty Paper_Modes sets the labels' Text to null, which renders as empty. Any
                // other value is copied unchanged.
                if (ds.Tables[0].Rows[0]["Paper_Modes"].ToString() =="")
                {
                    Label85.Text = Label86.Text = Label87.Text = null;
                }
                else
                {
                    Label85.Text = Label86.Text = Label87.Text = ds.Tables[0].Rows[0]["Paper_Modes"].ToString();
                }
                // The payment and fee values below are copied as the database formats them.
                // TOTAL_FEE is read, not summed from the other fees.
                Label72.Text = Label71.Text = lblpaymentmode.Text = ds.Tables[0].Rows[0]["Payment_Mode"].ToString();
                Label58.Text = Label23.Text = lbltranno.Text = ds.Tables[0].Rows[0]["TransactionID"].ToString();
                Label59.Text = Label24.Text = lbltrandate.Text = ds.Tables[0].Rows[0]["TransactionDates"].ToString();
                Label60.Text = Label25.Text = lblexamfee.Text = ds.Tables[0].Rows[0]["EXAM_FEE"].ToString();
                Label61.Text = Label26.Text = lbllatefee.Text = ds.Tables[0].Rows[0]["Late_Fee"].ToString();
                Label62.Text = Label27.Text = lblenrolfee.Text = ds.Tables[0].Rows[0]["ENROLL_FEE"].ToString();
                Label63.Text = Label28.Text = lbleligfee.Text = ds.Tables[0].Rows[0]["ELIG_FEE"].ToString();
                Label64.Text = Label29.Text = lbldevpfee.Text = ds.Tables[0].Rows[0]["DEVP_FEE"].ToString();
                Label65.Text = Label30.Text = lblsportsfee.Text = ds.Tables[0].Rows[0]["SPORT_FEE"].ToString();
                Label66.Text = Label31.Text = lblduefee.Text = ds.Tables[0].Rows[0]["P_DUE_FEE"].ToString();
                Label67.Text = Label32.Text = lblpractfee.Text = ds.Tables[0].Rows[0]["PRAC_FEE"].ToString();
                Label68.Text = Label33.Text = lblpractrfee.Text = ds.Tables[0].Rows[0]["P_PRAC_TR_FEE"].ToString();
                Label69.Text = Label34.Text = lbltotalfee.Text = ds.Tables[0].Rows[0]["TOTAL_FEE"].ToString();
                Label38.Text = Label3.Text = lblstype.Text = ds.Tables[0].Rows[0]["Student_Type"].ToString();
                // The three compiled paper lists go into three label triplets, one triplet per
                // Paper_Compile column.
                Label82.Text = Label79.Text = Label76.Text = ds.Tables[0].Rows[0]["Paper_Compile_I"].ToString();
                Label83.Text = Label80.Text = Label77.Text = ds.Tables[0].Rows[0]["Paper_Compile_II"].ToString();
                Label84.Text = Label81.Text = Label78.Text = ds.Tables[0].Rows[0]["Paper_Compile_III"].ToString();



                // Print Form....................



                if (ds.Tables.Count > 1 && ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                {
                    // When table 1 has rows, the same table feeds three grids, one per form copy.
                    grdPreExaminations.DataSource = ds.Tables[1];
                    grdPreExaminations.DataBind();

                    GridView1.DataSource = ds.Tables[1];
                    GridView1.DataBind();

                    GridView3.DataSource = ds.Tables[1];
                    GridView3.DataBind();

                }
                else
                {
                    // With no previous-exam rows, only grdPreExaminations is bound to null;
                    // GridView1 and GridView3 are left unbound.
                    grdPreExaminations.DataSource = null;
                    grdPreExaminations.DataBind();
                }
                if (ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "3" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "155" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "25"
                   || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "9" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "22" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "147"
                   || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "151" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "148" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "152")
                {
                    // For the first course group (ids 3, 155, 25, 9, 22, 147, 151, 148, 152), rows
                    // in table 3 turn on the gredmd grids, and otherwise GridView2/4/5 are turned
                    // on.
                    if (ds.Tables[3].Rows.Count > 0)
                    {
                        gredmd1.Visible = gredmd2.Visible = gredmd3.Visible = true;
                    }
                    else
                    {
                        GridView2.Visible = GridView4.Visible = GridView5.Visible = true;
                    }

                    // In this group, table 2 feeds grdcomp1 to 3. Binding null with DataBind
                    // renders each grid's empty state instead of leaving old rows.
                    if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                    {

                        grdcomp1.DataSource = ds.Tables[2];
                        grdcomp1.DataBind();

                        grdcomp2.DataSource = ds.Tables[2];
                        grdcomp2.DataBind();

                        grdcomp3.DataSource = ds.Tables[2];
                        grdcomp3.DataBind();
                    }
                    else
                    {
                        grdcomp1.DataSource = null;
                        grdcomp1.DataBind();

                        grdcomp2.DataSource = null;
                        grdcomp2.DataBind();

                        grdcomp3.DataSource = null;
                        grdcomp3.DataBind();
                    }

                    // In this group, table 4 feeds grdpart1/3/5.
                    if (ds.Tables.Count > 4 && ds.Tables[4] != null && ds.Tables[4].Rows.Count > 0)
                    {
                        grdpart1.DataSource = ds.Tables[4];
                        grdpart1.DataBind();

                        grdpart3.DataSource = ds.Tables[4];
                        grdpart3.DataBind();

                        grdpart5.DataSource = ds.Tables[4];
                        grdpart5.DataBind();
                    }
                    else
                    {
                        grdpart1.DataSource = null;
                        grdpart1.DataBind();

                        grdpart3.DataSource = null;
                        grdpart3.DataBind();

                        grdpart5.DataSource = null;
                        grdpart5.DataBind();
                    }
                    // In this group, table 5 feeds grdpart2/4/6.
                    if (ds.Tables.Count > 5 && ds.Tables[5] != null && ds.Tables[5].Rows.Count > 0)
                    {
                        grdpart2.DataSource = ds.Tables[5];
                        grdpart2.DataBind();

                        grdpart4.DataSource = ds.Tables[5];
                        grdpart4.DataBind();

                        grdpart6.DataSource = ds.Tables[5];
                        grdpart6.DataBind();
                    }
                    else
                    {
                        grdpart2.DataSource = null;
                        grdpart2.DataBind();

                        grdpart4.DataSource = null;
                        grdpart4.DataBind();

                        grdpart6.DataSource = null;
                        grdpart6.DataBind();
                    }

                    // In this group, table 3 feeds the grdPartIV triplet.
                    if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        grdPartIV.DataSource = ds.Tables[3];
                        grdPartIV.DataBind();

                        grdPartIV_I.DataSource = ds.Tables[3];
                        grdPartIV_I.DataBind();

                        grdPartIV_II.DataSource = ds.Tables[3];
                        grdPartIV_II.DataBind();
                    }
                    else
                    {
                        // When table 3 is empty, the three gredmd grids are bound to null instead.
                        gredmd1.DataSource = null;
                        gredmd1.DataBind();

                        gredmd2.DataSource = null;
                        gredmd2.DataBind();

                        gredmd3.DataSource = null;
                        gredmd3.DataBind();
                    }
                    // In this group, table 6 feeds GridView2/4/5; this is the only place table 6
                    // is read.
                    if (ds.Tables.Count > 6 && ds.Tables[6] != null && ds.Tables[6].Rows.Count > 0)
                    {
                        GridView2.DataSource = ds.Tables[6];
                        GridView2.DataBind();

                        GridView4.DataSource = ds.Tables[6];
                        GridView4.DataBind();

                        GridView5.DataSource = ds.Tables[6];
                        GridView5.DataBind();
                    }
                    else
                    {
                        GridView2.DataSource = null;
                        GridView2.DataBind();

                        GridView4.DataSource = null;
                        GridView4.DataBind();

                        GridView5.DataSource = null;
                        GridView5.DataBind();
                    }
                }
                else if (ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "2" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "24" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "154"
                    || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "8" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "21" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "146"
                    || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "154" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "150")
                {
                    // For the second course group (ids 2, 24, 154, 8, 21, 146, 150), rows in table
                    // 2 turn on grdpart2/4/6, and otherwise GridView6/7/8 are turned on.
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        grdpart2.Visible = grdpart4.Visible = grdpart6.Visible = true;
                    }
                    else
                    {
                        GridView6.Visible = GridView7.Visible = GridView8.Visible = true;
                    }

                    // Table 2 feeds the grdcomp triplet here, the same as in the first group.
                    if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                    {

                        grdcomp1.DataSource = ds.Tables[2];
                        grdcomp1.DataBind();

                        grdcomp2.DataSource = ds.Tables[2];
                        grdcomp2.DataBind();

                        grdcomp3.DataSource = ds.Tables[2];
                        grdcomp3.DataBind();
                    }
                    else
                    {
                        grdcomp1.DataSource = null;
                        grdcomp1.DataBind();

                        grdcomp2.DataSource = null;
                        grdcomp2.DataBind();

                        grdcomp3.DataSource = null;
                        grdcomp3.DataBind();
                    }

                    // In this group, table 4 feeds grdpart1/3/5. When it is empty, only grdPartIV
                    // is bound to null.
                    if (ds.Tables.Count > 4 && ds.Tables[4] != null && ds.Tables[4].Rows.Count > 0)
                    {
                        grdpart1.DataSource = ds.Tables[4];
                        grdpart1.DataBind();

                        grdpart3.DataSource = ds.Tables[4];
                        grdpart3.DataBind();

                        grdpart5.DataSource = ds.Tables[4];
                        grdpart5.DataBind();
                    }
                    else
                    {
                        grdPartIV.DataSource = null;
                        grdPartIV.DataBind();
                    }
                    // In this group, table 3 (not table 5) feeds grdpart2/4/6, so the
                    // table-to-grid mapping differs by course group.
                    if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        grdpart2.DataSource = ds.Tables[3];
                        grdpart2.DataBind();

                        grdpart4.DataSource = ds.Tables[3];
                        grdpart4.DataBind();

                        grdpart6.DataSource = ds.Tables[3];
                        grdpart6.DataBind();
                    }
                    else
                    {
                        grdpart2.DataSource = null;
                        grdpart2.DataBind();

                        grdpart4.DataSource = null;
                        grdpart4.DataBind();

                        grdpart6.DataSource = null;
                        grdpart6.DataBind();
                    }

                    // In this group, table 5 feeds GridView6/7/8.
                    if (ds.Tables.Count > 5 && ds.Tables[5] != null && ds.Tables[5].Rows.Count > 0)
                    {
                        GridView6.DataSource = ds.Tables[5];
                        GridView6.DataBind();

                        GridView7.DataSource = ds.Tables[5];
                        GridView7.DataBind();

                        GridView8.DataSource = ds.Tables[5];
                        GridView8.DataBind();
                    }
                    else
                    {
                        GridView6.DataSource = null;
                        GridView6.DataBind();

                        GridView7.DataSource = null;
                        GridView7.DataBind();

                        GridView8.DataSource = null;
                        GridView8.DataBind();
                    }

                }
                else
                {

                    // Every other course id binds only table 2, to the grdcomp triplet.
                    if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                    {

                        grdcomp1.DataSource = ds.Tables[2];
                        grdcomp1.DataBind();

                        grdcomp2.DataSource = ds.Tables[2];
                        grdcomp2.DataBind();

                        grdcomp3.DataSource = ds.Tables[2];
                        grdcomp3.DataBind();
                    }
                    else
                    {
                        grdcomp1.DataSource = null;
                        grdcomp1.DataBind();

                        grdcomp2.DataSource = null;
                        grdcomp2.DataBind();

                        grdcomp3.DataSource = null;
                        grdcomp3.DataBind();
                    }

                    // For every other course, table 3 feeds only grdPartIV. When table 3 is empty,
                    // the gredmd triplet is bound to null instead.
                    if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        grdPartIV.DataSource = ds.Tables[3];
                        grdPartIV.DataBind();
                    }
                    else
                    {
                        gredmd1.DataSource = null;
                        gredmd1.DataBind();

                        gredmd2.DataSource = null;
                        gredmd2.DataBind();

                        gredmd3.DataSource = null;
                        gredmd3.DataBind();
                    }
                }

            }
        }

            
        }
    }
