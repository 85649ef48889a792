/*
 * Fills a printable examination form page for one student, identified by a Base64-encoded appid in
 * the query string. Page_Load decodes the appid, compares it with the form number held in session,
 * and on a first GET calls bindData; any postback is sent to Login.aspx instead. bindData loads
 * one multi-table DataSet for that form number, copies the fields of table 0 into three sets of
 * labels and images, and binds later tables to grids in groups of three. The course ID in table 0
 * decides which table index feeds which grid group, so the table order returned by the data layer
 * must match these branches.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DL_RENRONO;
using TordeNor;

namespace RenroNo
{
    public partial class Print_Form_UG_2020 : System.Web.UI.Page
    {
        /// <summary>
        /// Supplies DecodeFrom64, which Page_Load uses to turn the appid query value into the form
        /// number.
        /// </summary>
        Common_Code clsObj = new Common_Code();
        System.Data.DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// Data-layer object whose Get_Student_Data_APPID_UG_2020 call returns every table that
        /// bindData reads.
        /// </summary>
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        public string txnid1 = string.Empty;
        /// <summary>
        /// Decoded appid. Page_Load sets it before bindData runs, and bindData uses it as the form
        /// number for the lookup.
        /// </summary>
        String GetRegistration = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, before the form number is checked. These grids start shown
            // and t1 to t9 start hidden, and bindData turns t1 to t9 back on in only one case.
            GridView2.Visible = GridView4.Visible = GridView5.Visible = GridView6.Visible = GridView7.Visible = GridView8.Visible = grdpart2.Visible = grdpart4.Visible = grdpart6.Visible = gredmd1.Visible = gredmd2.Visible = gredmd3.Visible = true;
            t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
            // A missing appid becomes an empty string before decoding, so this line never passes
            // null to DecodeFrom64.
            GetRegistration = clsObj.DecodeFrom64(Request.QueryString["appid"] ?? "");
            // string.Equals(object) returns false when Session["Form_No"] is null or is not an
            // equal string. A link whose decoded appid differs from this session's form number is
            // therefore redirected. Response.Redirect with one argument ends the request, so
            // bindData is not reached in that case.
            if (!GetRegistration.Equals(Session["Form_No"]))
            {
                Response.Redirect("Reprint_Login.aspx");
            }
            // Only the first GET fills the page. No postback path fills it, and any postback is
            // redirected to Login.aspx.
            if (!IsPostBack)
            {

                if (GetRegistration != null)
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
        /// Fills every label, image and grid from one data-layer call. Row 0 of table 0 holds the
        /// student's single-value fields, and tables 1 to 7 hold lists and flags at fixed positions
        /// that the branches below depend on. Nothing is filled when table 0 is missing or has no
        /// rows.
        /// </summary>
        public void bindData()
        {
            DataSet ds = new DataSet();
            string formNo = GetRegistration;

            // The result is stored in session under "ds" as well as in the local variable.
            Session["ds"] = ds = obj_Examination_Registration.Get_Student_Data_APPID_UG_2020(formNo);
            // Only table 0 is checked here. Later code reads tables 7, 3 and 2 by index without a
            // count check, so the data layer must return them in the expected order.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // t1 to t9 are shown only when table 7 gives year part "1" and the student type is
                // neither REGULAR nor EX-STUDENT. For example, year part "1" with type REGULAR
                // keeps them hidden, and so does any year part other than "1".
                if (ds.Tables[7].Rows[0]["Year_Part_No"].ToString() == "1")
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
                // Each value is written to three controls, so the same data appears in three
                // places on the page. A change to one field must be repeated for all three
                // controls.
                lblcdate.Text = Label36.Text = Label1.Text = ds.Tables[0].Rows[0]["TransactionDates"].ToString();
                Label75.Text = Label74.Text = Label73.Text = ds.Tables[0].Rows[0]["PrintDate"].ToString();
                lblcourse.Text = Label37.Text = Label2.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                lblyearpart.Text = Label70.Text = Label35.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                // College is shown as the code in parentheses, a dash, then the name. For example,
                // code 101 and name "ABC College" give "(101)-ABC College".
                lblcollege.Text = Label39.Text = Label4.Text = "(" + ds.Tables[0].Rows[0]["College_Code"].ToString() + ")-" + ds.Tables[0].Rows[0]["College_Name"].ToString();
                lblformno.Text = Label40.Text = Label5.Text = ds.Tables[0].Rows[0]["Form_No"].ToString();
                lblrollno.Text = Label41.Text = Label6.Text = ds.Tables[0].Rows[0]["Roll_No"].ToString();
                lblname.Text = Label42.Text = Label7.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                lblhname.Text = Label43.Text = Label8.Text = ds.Tables[0].Rows[0]["Student_Name_Hindi"].ToString();
                lblfname.Text = Label44.Text = Label9.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                lblfhname.Text = Label45.Text = Label10.Text = ds.Tables[0].Rows[0]["Father_Name_Hindi"].ToString();
                lblmname.Text = Label46.Text = Label11.Text = ds.Tables[0].Rows[0]["Mother_Name_English"].ToString();
                lblmhname.Text = Label47.Text = Label12.Text = ds.Tables[0].Rows[0]["Mother_Name_Hindi"].ToString();
                lblcast.Text = Label48.Text = Label13.Text = ds.Tables[0].Rows[0]["Categorys"].ToString();
                lblsubcast.Text = Label49.Text = Label14.Text = ds.Tables[0].Rows[0]["Sub_Category"].ToString();
                lblreligion.Text = Label50.Text = Label15.Text = ds.Tables[0].Rows[0]["Religion"].ToString();
                lblgender.Text = Label51.Text = Label16.Text = ds.Tables[0].Rows[0]["Gender"].ToString();
                lbldob.Text = Label52.Text = Label17.Text = ds.Tables[0].Rows[0]["DOBS"].ToString();
                lblmedium.Text = Label53.Text = Label18.Text = ds.Tables[0].Rows[0]["Medium"].ToString();
                // The photo and signature columns are assigned directly as image URLs, with no
                // path handling here.
                ImgPhoto.ImageUrl =Image3.ImageUrl=Image1.ImageUrl= ds.Tables[0].Rows[0]["Student_Photo"].ToString();
                ImgSign.ImageUrl = Image4.ImageUrl = Image2.ImageUrl = ds.Tables[0].Rows[0]["Student_Signature"].ToString();
                lblmobile.Text = Label54.Text = Label19.Text = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                // Six address parts are joined with single spaces, so an empty part leaves a
                // double space. For example, an empty Post_Office gives "12 Road A  City B ...".
                lbladdess.Text =Label55.Text= Label20.Text = ds.Tables[0].Rows[0]["House_No"].ToString() + " " + ds.Tables[0].Rows[0]["Street_Village"].ToString() + " " + ds.Tables[0].Rows[0]["Post_Office"].ToString() + " " + ds.Tables[0].Rows[0]["District_City"].ToString() + " " + ds.Tables[0].Rows[0]["State"].ToString() + " " + ds.Tables[0].Rows[0]["PinCode"].ToString();
                lblenrolled.Text = Label56.Text = Label21.Text = ds.Tables[0].Rows[0]["Enrollment_Nos"].ToString();
                lblEmailId2.Text = lblEmail.Text = lblEmailid1.Text = ds.Tables[0].Rows[0]["Email_ID"].ToString();
                lblAadhar2.Text = lblAadharNo.Text = lblAadharNo1.Text = ds.Tables[0].Rows[0]["Aadhar_No"].ToString();

                // Only the exact literal "NO" in Enrollment_Nos hides enroll, Td1 and Td2. Any
                // other value shows all three and fills the labels from the separate Enrollment_No
                // column.
                if (ds.Tables[0].Rows[0]["Enrollment_Nos"].ToString() == "NO")
                {
                    enroll.Visible = false;
                    
                    Td1.Visible = false;
                    Td2.Visible = false;
                }
                else
                {
                    Td2.Visible =true;
                    Td1.Visible = true;
                    enroll.Visible = true;
                    lblenrollno.Text =Label57.Text= Label22.Text = ds.Tables[0].Rows[0]["Enrollment_No"].ToString();
                }
                // An empty Paper_Modes clears the three labels. A Label with null Text renders
                // nothing, the same as an empty string.
                if (ds.Tables[0].Rows[0]["Paper_Modes"].ToString() == "")
                {
                    Label85.Text = Label86.Text = Label87.Text = null;
                }
                else
                {
                    Label85.Text = Label86.Text = Label87.Text = ds.Tables[0].Rows[0]["Paper_Modes"].ToString();
                }
               
                lblpaymentmode.Text = Label72.Text = Label71.Text = ds.Tables[0].Rows[0]["Payment_Mode"].ToString();
                lbltranno.Text = Label58.Text = Label23.Text = ds.Tables[0].Rows[0]["TransactionID"].ToString();
                lbltrandate.Text = Label59.Text = Label24.Text = ds.Tables[0].Rows[0]["TransactionDates"].ToString();
                lblexamfee.Text = Label60.Text = Label25.Text = ds.Tables[0].Rows[0]["EXAM_FEE"].ToString();
                // The late fee labels are always blanked; they are not read from the row.
                lbllatefee.Text =Label61.Text = Label26.Text = "";
                lblenrolfee.Text = Label62.Text= Label27.Text = ds.Tables[0].Rows[0]["ENROLL_FEE"].ToString();
                lbleligfee.Text = Label63.Text= Label28.Text = ds.Tables[0].Rows[0]["ELIG_FEE"].ToString();
                lbldevpfee.Text = Label64.Text= Label29.Text = ds.Tables[0].Rows[0]["DEVP_FEE"].ToString();
                lblsportsfee.Text =Label65.Text= Label30.Text = ds.Tables[0].Rows[0]["SPORT_FEE"].ToString();
                lblduefee.Text =Label66.Text= Label31.Text = ds.Tables[0].Rows[0]["P_DUE_FEE"].ToString();
                lblpractfee.Text =Label67.Text= Label32.Text = ds.Tables[0].Rows[0]["PRAC_FEE"].ToString();
                lblpractrfee.Text =Label68.Text= Label33.Text = ds.Tables[0].Rows[0]["P_PRAC_TR_FEE"].ToString();
                lbltotalfee.Text =Label69.Text= Label34.Text = ds.Tables[0].Rows[0]["TOTAL_FEE"].ToString();
                // Student type is read again here for display. The same column drives the t1 to t9
                // decision above.
                lblstype.Text = Label38.Text = Label3.Text = ds.Tables[0].Rows[0]["Student_Type"].ToString();
                Label76.Text =Label82.Text = Label79.Text= ds.Tables[0].Rows[0]["Paper_Compile_I"].ToString();
                Label77.Text = Label83.Text = Label80.Text =  ds.Tables[0].Rows[0]["Paper_Compile_II"].ToString();
                Label78.Text =Label84.Text = Label81.Text =  ds.Tables[0].Rows[0]["Paper_Compile_III"].ToString();
                // The previous-examination table feeds three grids. When that table is absent or
                // empty, only grdPreExaminations is explicitly bound to null; GridView1 and
                // GridView3 are left unbound.
                if (ds.Tables.Count > 1 && ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                {
                    grdPreExaminations.DataSource = ds.Tables[1];
                    grdPreExaminations.DataBind();
                    GridView1.DataSource = ds.Tables[1];
                    GridView1.DataBind();
                    GridView3.DataSource = ds.Tables[1];
                    GridView3.DataBind();

                }
                else
                {
                    grdPreExaminations.DataSource = null;
                    grdPreExaminations.DataBind();
                }
                // Course IDs 3, 155, 25, 9 and 22 use this layout: table 2 feeds the grdcomp
                // grids, 3 the gredmd grids, 4 grdpart1/3/5, 5 grdpart2/4/6 and 6 GridView2/4/5.
                // IDs are compared as strings, so "03" would not match.
                if (ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "3" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "155" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "25" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "9"
                    || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "22")
                {
                    // Both branches set Visible to true on grids that Page_Load already made
                    // visible, so after this step all six are still shown. The bindings below
                    // decide which of them get rows.
                    if (ds.Tables[3].Rows.Count > 0)
                    {

                        gredmd1.Visible = gredmd2.Visible = gredmd3.Visible = true;
                    }
                    else
                    {
                        
                       
                        GridView2.Visible = GridView4.Visible = GridView5.Visible = true;
                    }
                    // Each block below binds one table to three grids, or binds null so the three
                    // grids are left with no rows when the table is absent or empty.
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

                    // Table 4 feeds grdpart1/3/5 in this layout and in the next one.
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

                    // In this layout table 5 feeds grdpart2/4/6; in the next layout the same grids
                    // take table 3.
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

                    // Table 3 feeds gredmd1 to gredmd3 only in this layout; no other branch binds
                    // these grids.
                    if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        gredmd1.DataSource = ds.Tables[3];
                        gredmd1.DataBind();
                        gredmd2.DataSource = ds.Tables[3];
                        gredmd2.DataBind();
                        gredmd3.DataSource = ds.Tables[3];
                        gredmd3.DataBind();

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

                    // Table 6 is read only in this layout.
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
                else if (ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "2" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "24" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "154" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "8"
                    || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "21")
                {

                    // The visibility choice here depends on table 2. As above, it only sets true
                    // on grids Page_Load already made visible.
                    if (ds.Tables[2].Rows.Count > 0)
                    {

                        grdpart2.Visible = grdpart4.Visible = grdpart6.Visible = true;
                    }
                    else
                    {
                        
                        GridView6.Visible = GridView7.Visible = GridView8.Visible = true;
                    }
                    // Same table-2 binding as the first layout, so the grdcomp grids match across
                    // these two course groups.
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

                    // The same grid trio that took table 5 in the first layout takes table 3 here.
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

                    // GridView6 to GridView8 are bound only in this layout.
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
                    

                    // Any other course ID reads only tables 2 and 3: compulsory subjects go to the
                    // grdcomp grids and table 3 goes to grdpart1/3/5. The remaining grids stay
                    // visible from Page_Load but are not bound.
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

                    // Table 3 feeds grdpart1/3/5 here, where the other layouts use table 4 for
                    // these grids.
                    if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        grdpart1.DataSource = ds.Tables[3];
                        grdpart1.DataBind();
                        grdpart3.DataSource = ds.Tables[3];
                        grdpart3.DataBind();
                        grdpart5.DataSource = ds.Tables[3];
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
                } 
            }
        }
    }
}
