/*
 * Shows a read-only copy of one registration form. The form number comes from the Form_No query
 * parameter and must match Session["Form_No"]; otherwise the visitor is sent to
 * Reprint_Login.aspx. GetDetail then loads one DataSet from obj_Examination_Registration.GetDetail
 * on every request, postbacks included. Row 0 of table 0 fills every label and both images, and
 * the later tables fill the grids. Which table goes to which grid is chosen by FK_Course_ID.
 * Errors during the fill are caught, and the page renders with whatever had been set before the
 * error.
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

namespace RenroNo
{
    public class Detail : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected HiddenField hdnStuID;
        protected System.Web.UI.WebControls.Label lblcdate;
        protected System.Web.UI.WebControls.Label Label73;
        protected System.Web.UI.WebControls.Label lblcourse;
        protected System.Web.UI.WebControls.Label lblstype;
        protected System.Web.UI.WebControls.Label Label85;
        protected System.Web.UI.WebControls.Label lblcollege;
        protected System.Web.UI.WebControls.Label lblformno;
        protected System.Web.UI.WebControls.Label lblrollno;
        protected System.Web.UI.WebControls.Label lblname;
        protected System.Web.UI.WebControls.Image ImgPhoto;
        protected System.Web.UI.WebControls.Label lblhname;
        protected System.Web.UI.WebControls.Label lblfname;
        protected System.Web.UI.WebControls.Label lblfhname;
        protected System.Web.UI.WebControls.Label lblmname;
        protected System.Web.UI.WebControls.Label lblmhname;
        protected System.Web.UI.WebControls.Label lblcast;
        protected System.Web.UI.WebControls.Label lblsubcast;
        protected System.Web.UI.WebControls.Label lblreligion;
        protected System.Web.UI.WebControls.Label lblEmail;
        protected System.Web.UI.WebControls.Label lblgender;
        protected System.Web.UI.WebControls.Label lblAadharNo;
        protected System.Web.UI.WebControls.Label lbldob;
        protected System.Web.UI.WebControls.Label lblmedium;
        protected System.Web.UI.WebControls.Label lblmobile;
        protected System.Web.UI.WebControls.Image ImgSign;
        protected System.Web.UI.WebControls.Label lbladdess;
        protected System.Web.UI.WebControls.Label lblenrolled;
        protected System.Web.UI.HtmlControls.HtmlTableCell enroll;
        protected System.Web.UI.WebControls.Label lblenrollno;
        protected System.Web.UI.WebControls.Label lblpaymentmode;
        protected System.Web.UI.WebControls.Label lbltranno;
        protected System.Web.UI.WebControls.Label lbltrandate;
        protected System.Web.UI.WebControls.Label lblexamfee;
        protected System.Web.UI.WebControls.Label lbllatefee;
        protected System.Web.UI.WebControls.Label lblenrolfee;
        protected System.Web.UI.WebControls.Label lbleligfee;
        protected System.Web.UI.WebControls.Label lbldevpfee;
        protected System.Web.UI.WebControls.Label lblsportsfee;
        protected System.Web.UI.WebControls.Label lblduefee;
        protected System.Web.UI.WebControls.Label lblpractfee;
        protected System.Web.UI.WebControls.Label lblpractrfee;
        protected System.Web.UI.WebControls.Label lbltotalfee;
        protected System.Web.UI.WebControls.Label Label76;
        protected System.Web.UI.WebControls.Label Label77;
        protected System.Web.UI.WebControls.Label Label78;
        protected GridView grdPre;
        protected System.Web.UI.HtmlControls.HtmlTableCell t7;
        protected System.Web.UI.WebControls.Label pract_charge1;
        protected System.Web.UI.HtmlControls.HtmlTableCell main;
        protected GridView grdcomp1;
        protected GridView grdpart1;
        protected GridView grdpart2;
        protected GridView GridView6;
        protected GridView gredmd1;
        protected GridView GridView2;
        protected System.Web.UI.WebControls.Label lblyearpart;

        /// <summary>
        /// Replaced on each request by GetDetail; nothing here carries it over from one request to
        /// the next.
        /// </summary>
        public DataSet ds = new DataSet();
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing parameter becomes an empty string rather than null, so the comparison
            // below always has a value to work with.
            hdnStuID.Value = Request.QueryString["Form_No"] ?? "";
            // string.Equals(object) is true only when the session value is a string with the same
            // characters. A missing session entry, or a non-string one, leads to the redirect.
            if (!hdnStuID.Value.Equals(Session["Form_No"]))
            {
                // Response.Redirect ends the request, so GetDetail runs only for a matching form
                // number.
                Response.Redirect("Reprint_Login.aspx");
            }
            GetDetail();
        }

        private void GetDetail()
        {
            try
            {
                ds = obj_Examination_Registration.GetDetail(hdnStuID.Value);
                // Nothing is filled unless table 0 has at least one row, and only its first row is
                // read.
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // TransactionDates fills both lblcdate and lbltrandate, and Year_Part below
                    // fills both lblcourse and lblyearpart.
                    lblcdate.Text = ds.Tables[0].Rows[0]["TransactionDates"].ToString();
                    Label73.Text = ds.Tables[0].Rows[0]["PrintDate"].ToString();
                    lblcourse.Text =ds.Tables[0].Rows[0]["Year_Part"].ToString();
                    lblyearpart.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();
                    // Example: College_Code 101 with College_Name ABC gives "(101)-ABC".
                    lblcollege.Text = "(" + ds.Tables[0].Rows[0]["College_Code"].ToString() + ")-" + ds.Tables[0].Rows[0]["College_Name"].ToString();
                    lblformno.Text = ds.Tables[0].Rows[0]["Form_No"].ToString();
                    lblrollno.Text = ds.Tables[0].Rows[0]["Roll_No"].ToString();
                    lblname.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                    lblhname.Text = ds.Tables[0].Rows[0]["Student_Name_Hindi"].ToString();
                    lblfname.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                    lblfhname.Text = ds.Tables[0].Rows[0]["Father_Name_Hindi"].ToString();
                    lblmname.Text = ds.Tables[0].Rows[0]["Mother_Name_English"].ToString();
                    lblmhname.Text = ds.Tables[0].Rows[0]["Mother_Name_Hindi"].ToString();
                    lblcast.Text = ds.Tables[0].Rows[0]["Categorys"].ToString();
                    lblsubcast.Text = ds.Tables[0].Rows[0]["Sub_Category"].ToString();
                    lblreligion.Text = ds.Tables[0].Rows[0]["Religion"].ToString();
                    lblgender.Text = ds.Tables[0].Rows[0]["Gender"].ToString();
                    lbldob.Text = ds.Tables[0].Rows[0]["DOBS"].ToString();
                    lblmedium.Text = ds.Tables[0].Rows[0]["Medium"].ToString();
                    // The stored photo and signature values are used directly as image URLs.
                    ImgPhoto.ImageUrl = ds.Tables[0].Rows[0]["Student_Photo"].ToString();
                    ImgSign.ImageUrl = ds.Tables[0].Rows[0]["Student_Signature"].ToString();
                    lblmobile.Text = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                    // The six address parts are joined with single spaces. A DBNull part becomes
                    // an empty string through ToString, which leaves two adjacent spaces in its
                    // place.
                    lbladdess.Text = ds.Tables[0].Rows[0]["House_No"].ToString() + " " + ds.Tables[0].Rows[0]["Street_Village"].ToString() + " " + ds.Tables[0].Rows[0]["Post_Office"].ToString() + " " + ds.Tables[0].Rows[0]["District_City"].ToString() + " " + ds.Tables[0].Rows[0]["State"].ToString() + " " + ds.Tables[0].Rows[0]["PinCode"].ToString();
                    lblenrolled.Text = ds.Tables[0].Rows[0]["Enrollment_Nos"].ToString();
                    lblEmail.Text = ds.Tables[0].Rows[0]["Email_ID"].ToString();
                    lblAadharNo.Text = ds.Tables[0].Rows[0]["Aadhar_No"].ToString();
                    // Only the exact text "NO" hides the enroll cell. Any other value, including
                    // an empty one, shows the cell and fills lblenrollno from the separate
                    // Enrollment_No column.
                    if (ds.Tables[0].Rows[0]["Enrollment_Nos"].ToString() == "NO")
                    {
                        this.enroll.Visible = false;
                    }
                    else
                    {
                        this.enroll.Visible = true;
                        lblenrollno.Text = ds.Tables[0].Rows[0]["Enrollment_No"].ToString();
                    }
                    // An empty Paper_Modes value, which is also what DBNull gives, sets the label
                    // text to null, and the label then renders as empty.
                    if (ds.Tables[0].Rows[0]["Paper_Modes"].ToString() == "")
                    {
                       Label85.Text = null;
                    }
                    else
                    {
                        Label85.Text = ds.Tables[0].Rows[0]["Paper_Modes"].ToString();
                    }
                    lblpaymentmode.Text = ds.Tables[0].Rows[0]["Payment_Mode"].ToString();
                    lbltranno.Text = ds.Tables[0].Rows[0]["TransactionID"].ToString();
                    lbltrandate.Text = ds.Tables[0].Rows[0]["TransactionDates"].ToString();
                    // The fee values are copied as text without any arithmetic. The total shown is
                    // the stored TOTAL_FEE value, not a sum computed here.
                    lblexamfee.Text = ds.Tables[0].Rows[0]["EXAM_FEE"].ToString();
                    lbllatefee.Text = ds.Tables[0].Rows[0]["Late_Fee"].ToString();
                    lblenrolfee.Text = ds.Tables[0].Rows[0]["ENROLL_FEE"].ToString();
                    lbleligfee.Text = ds.Tables[0].Rows[0]["ELIG_FEE"].ToString();
                    lbldevpfee.Text = ds.Tables[0].Rows[0]["DEVP_FEE"].ToString();
                    lblsportsfee.Text = ds.Tables[0].Rows[0]["SPORT_FEE"].ToString();
                    lblduefee.Text = ds.Tables[0].Rows[0]["P_DUE_FEE"].ToString();
                    lblpractfee.Text = ds.Tables[0].Rows[0]["PRAC_FEE"].ToString();
                    lblpractrfee.Text = ds.Tables[0].Rows[0]["P_PRAC_TR_FEE"].ToString();
                    lbltotalfee.Text = ds.Tables[0].Rows[0]["TOTAL_FEE"].ToString();
                    lblstype.Text = ds.Tables[0].Rows[0]["Student_Type"].ToString();
                    Label76.Text = ds.Tables[0].Rows[0]["Paper_Compile_I"].ToString();
                    Label77.Text = ds.Tables[0].Rows[0]["Paper_Compile_II"].ToString();
                    Label78.Text = ds.Tables[0].Rows[0]["Paper_Compile_III"].ToString();
                    // Every grid below follows the same guard: the table must exist and have rows,
                    // and otherwise the grid is bound to null so it renders empty.
                    if (ds.Tables.Count > 1 && ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                    {
                        grdPre.DataSource = ds.Tables[1];
                        grdPre.DataBind();
                    }
                    else
                    {
                        grdPre.DataSource = null;
                        grdPre.DataBind();
                    }

                    // FK_Course_ID is compared as text, so a match depends on the exact string
                    // form of the ID. For IDs in this first list, the tables map as 2 to grdcomp1,
                    // 3 to gredmd1, 4 to grdpart1, 5 to grdpart2 and 6 to GridView2.
                    if (ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "3" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "155" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "25" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "9" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "22" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "147" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "151")
                    {

                        // Table 3 is indexed without a count check, so it must exist for this
                        // branch to go on; otherwise the catch ends the fill. These lines only
                        // ever turn a grid on, so the other grid keeps the Visible value set in
                        // the markup.
                        if (ds.Tables[3].Rows.Count > 0)
                        {
                            gredmd1.Visible = true;
                        }
                        else
                        {
                            GridView2.Visible = true;
                        }
                        if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                        {
                            grdcomp1.DataSource = ds.Tables[2];
                            grdcomp1.DataBind();
                        }
                        else
                        {
                            grdcomp1.DataSource = null;
                            grdcomp1.DataBind();
                        }
                        if (ds.Tables.Count > 4 && ds.Tables[4] != null && ds.Tables[4].Rows.Count > 0)
                        {
                            grdpart1.DataSource = ds.Tables[4];
                            grdpart1.DataBind();
                        }
                        else
                        {
                            grdpart1.DataSource = null;
                            grdpart1.DataBind();
                        }
                        if (ds.Tables.Count > 5 && ds.Tables[5] != null && ds.Tables[5].Rows.Count > 0)
                        {
                            grdpart2.DataSource = ds.Tables[5];
                            grdpart2.DataBind();
                        }
                        else
                        {
                            grdpart2.DataSource = null;
                            grdpart2.DataBind();
                        }

                        if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                        {
                            gredmd1.DataSource = ds.Tables[3];
                            gredmd1.DataBind();
                        }
                        else
                        {
                            gredmd1.DataSource = null;
                            gredmd1.DataBind();
                        }
                        if (ds.Tables.Count > 6 && ds.Tables[6] != null && ds.Tables[6].Rows.Count > 0)
                        {
                            GridView2.DataSource = ds.Tables[6];
                            GridView2.DataBind();
                        }
                        else
                        {
                            GridView2.DataSource = null;
                            GridView2.DataBind();
                        }


                    }
                    else if (ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "2" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "24" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "154" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "8" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "21" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "146" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "154" || ds.Tables[0].Rows[0]["FK_Course_ID"].ToString() == "150")
                    {

                        // For IDs in the second list, the tables map as 2 to grdcomp1, 3 to
                        // grdpart2, 4 to grdpart1 and 5 to GridView6. Table 2 is read directly
                        // here, and its row count turns on either grdpart2 or GridView6.
                        if (ds.Tables[2].Rows.Count > 0)
                        {
                            grdpart2.Visible = true;
                        }
                        else
                        {
                            GridView6.Visible = true;
                        }
                        if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                        {
                            grdcomp1.DataSource = ds.Tables[2];
                            grdcomp1.DataBind();
                        }
                        else
                        {
                            grdcomp1.DataSource = null;
                            grdcomp1.DataBind();
                        }
                        if (ds.Tables.Count > 4 && ds.Tables[4] != null && ds.Tables[4].Rows.Count > 0)
                        {
                            grdpart1.DataSource = ds.Tables[4];
                            grdpart1.DataBind();
                        }
                        else
                        {
                            grdpart1.DataSource = null;
                            grdpart1.DataBind();
                        }
                        if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                        {
                            grdpart2.DataSource = ds.Tables[3];
                            grdpart2.DataBind();
                        }
                        else
                        {
                            grdpart2.DataSource = null;
                            grdpart2.DataBind();
                        }
                        if (ds.Tables.Count > 5 && ds.Tables[5] != null && ds.Tables[5].Rows.Count > 0)
                        {
                            GridView6.DataSource = ds.Tables[5];
                            GridView6.DataBind();
                        }
                        else
                        {
                            GridView6.DataSource = null;
                            GridView6.DataBind();
                        }

                    }
                    else
                    {
                        // Any other course binds only table 2 to grdcomp1 and table 3 to grdpart1.
                        // gredmd1, grdpart2, GridView2 and GridView6 are not bound in this branch.
                        if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                        {
                            grdcomp1.DataSource = ds.Tables[2];
                            grdcomp1.DataBind();
                        }
                        else
                        {
                            grdcomp1.DataSource = null;
                            grdcomp1.DataBind();
                        }
                        if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                        {
                            grdpart1.DataSource = ds.Tables[3];
                            grdpart1.DataBind();
                        }
                        else
                        {
                            grdpart1.DataSource = null;
                            grdpart1.DataBind();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup or the fills stops here. Controls already set keep
                // their values, and the rest keep their markup defaults.
                ex.ToString();
            }
        }
    }
}
