/*
 * Fills a print page of a student's form with data from one DataSet, writing each value into three
 * parallel sets of controls. Page_Load decodes the appid query value through Common_Code and lets
 * the request continue only if the result matches the form number held in session. It then calls
 * bindData on a first request and redirects on a postback. bindData loads the DataSet for that
 * number, stores it in session, sets the visibility of several table cells and binds labels,
 * images and grids from tables 0 to 4 by position. GetRegistration carries the number between the
 * two methods, so Page_Load must set it before bindData runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DL_RENRONO;
using TordeNor;


namespace RenroNo
{
    public class Print_Form_PG : System.Web.UI.Page
    {
        /// <summary>
        /// Server controls matched by ID from the page markup. They form three sets (the
        /// lbl-prefixed ones, Label1 to Label35 and Label36 onward, each with its own images, cells
        /// and grids), and bindData assigns the same value to one control in each set.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Label lblcdate;
        protected Label Label73;
        protected Label lblcourse;
        protected Label lblstype;
        protected Label Label76;
        protected Label lblcollege;
        protected Label lblformno;
        protected Label lblrollno;
        protected Label lblname;
        protected System.Web.UI.WebControls.Image ImgPhoto;
        protected Label lblhname;
        protected Label lblfname;
        protected Label lblfhname;
        protected Label lblmname;
        protected Label lblmhname;
        protected Label lblcast;
        protected Label lblsubcast;
        protected Label lblreligion;
        protected Label lblEmail;
        protected Label lblgender;
        protected Label lblAadharNo;
        protected Label lbldob;
        protected Label lblmedium;
        protected Label lblmobile;
        protected System.Web.UI.WebControls.Image ImgSign;
        protected Label lbladdess;
        protected Label lblenrolled;
        protected System.Web.UI.HtmlControls.HtmlTableCell enroll;
        protected Label lblenrollno;
        protected Label lblpaymentmode;
        protected Label lbltranno;
        protected Label lbltrandate;
        protected Label lblexamfee;
        protected Label lbllatefee;
        protected Label lblenrolfee;
        protected Label lbleligfee;
        protected Label lbldevpfee;
        protected Label lblsportsfee;
        protected Label lblduefee;
        protected Label lblpractfee;
        protected Label lblpractrfee;
        protected Label lbltotalfee;
        protected GridView grdPreExaminations;
        protected System.Web.UI.HtmlControls.HtmlTableCell t7;
        protected GridView GridView5;
        protected GridView GridView6;
        protected Label lblyearpart;
        protected System.Web.UI.HtmlControls.HtmlTableRow t1;
        protected System.Web.UI.HtmlControls.HtmlTableCell t2;
        protected Label Label1;
        protected Label Label74;
        protected Label Label2;
        protected Label Label3;
        protected Label Label77;
        protected Label Label4;
        protected Label Label5;
        protected Label Label6;
        protected Label Label7;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label Label8;
        protected Label Label9;
        protected Label Label10;
        protected Label Label11;
        protected Label Label12;
        protected Label Label13;
        protected Label Label14;
        protected Label Label15;
        protected Label lblEmailid1;
        protected Label Label16;
        protected Label lblAadharNo1;
        protected Label Label17;
        protected Label Label18;
        protected Label Label19;
        protected System.Web.UI.WebControls.Image Image2;
        protected Label Label20;
        protected Label Label21;
        protected System.Web.UI.HtmlControls.HtmlTableCell Td1;
        protected Label Label22;
        protected Label Label71;
        protected Label Label23;
        protected Label Label24;
        protected Label Label25;
        protected Label Label26;
        protected Label Label27;
        protected Label Label28;
        protected Label Label29;
        protected Label Label30;
        protected Label Label31;
        protected Label Label32;
        protected Label Label33;
        protected Label Label34;
        protected GridView GridView1;
        protected System.Web.UI.HtmlControls.HtmlTableCell t8;
        protected GridView GridView2;
        protected GridView GridView7;
        protected Label Label35;
        protected System.Web.UI.HtmlControls.HtmlTableCell t3;
        protected System.Web.UI.HtmlControls.HtmlTableCell t4;
        protected Label Label36;
        protected Label Label75;
        protected Label Label37;
        protected Label Label38;
        protected Label Label78;
        protected Label Label39;
        protected Label Label40;
        protected Label Label41;
        protected Label Label42;
        protected System.Web.UI.WebControls.Image Image3;
        protected Label Label43;
        protected Label Label44;
        protected Label Label45;
        protected Label Label46;
        protected Label Label47;
        protected Label Label48;
        protected Label Label49;
        protected Label Label50;
        protected Label lblEmailId2;
        protected Label Label51;
        protected Label lblAadhar2;
        protected Label Label52;
        protected Label Label53;
        protected Label Label54;
        protected System.Web.UI.WebControls.Image Image4;
        protected Label Label55;
        protected Label Label56;
        protected System.Web.UI.HtmlControls.HtmlTableCell Td2;
        protected Label Label57;
        protected Label Label72;
        protected Label Label58;
        protected Label Label59;
        protected Label Label60;
        protected Label Label61;
        protected Label Label62;
        protected Label Label63;
        protected Label Label64;
        protected Label Label65;
        protected Label Label66;
        protected Label Label67;
        protected Label Label68;
        protected Label Label69;
        protected GridView GridView3;
        protected System.Web.UI.HtmlControls.HtmlTableCell t9;
        protected GridView GridView4;
        protected GridView GridView8;
        protected Label Label70;
        protected System.Web.UI.HtmlControls.HtmlTableCell t5;
        protected System.Web.UI.HtmlControls.HtmlTableCell t6;

        /// <summary>
        /// In the code shown, this is used only for DecodeFrom64 on the appid query value.
        /// </summary>
        Common_Code clsObj = new Common_Code();
        DataSet ds = new DataSet();

        /// <summary>
        /// Data-layer object whose Get_Student_Data_APPID_PG call returns the DataSet that bindData
        /// reads by table position 0 to 4.
        /// </summary>
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        public string txnid1 = string.Empty;
        /// <summary>
        /// Holds the decoded appid. Page_Load sets it and bindData passes it to the data layer, so
        /// bindData depends on Page_Load running first.
        /// </summary>
        string GetRegistration = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Every request starts with the nine cells hidden. In the code shown, only the
            // geography branch in bindData turns any of them back on (t7 to t9), and t1 to t6 stay
            // hidden on every path.
            t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
            // A missing appid parameter is replaced by an empty string before decoding, so
            // DecodeFrom64 always receives a non-null argument.
            GetRegistration = clsObj.DecodeFrom64(Request.QueryString["appid"] ?? "");
            // string.Equals(object) returns false when the session entry is absent (null) or is
            // not a string with exactly the same characters, as happens for example after the
            // session has expired.
            if (!GetRegistration.Equals(Session["Form_No"]))
            {
                // Response.Redirect with a single argument ends the current response, so the
                // binding code below does not run for a mismatched form number.
                Response.Redirect("Reprint_Login.aspx");
            }
            // The page is filled only on the first request; any postback, even with a matching
            // form number, is sent to Login.aspx instead.
            if (!IsPostBack)
            {
                if (GetRegistration != null)
                {
                    bindData();
                }
                else
                {

                }
            }
            else
            {
                Response.Redirect("Login.aspx");
            }
        }

        public void bindData()
        {
            // This local ds hides the field of the same name, so every value below comes from this
            // call's result.
            DataSet ds = new DataSet();
            string aplid = GetRegistration;
            // The chained assignment keeps the returned DataSet in session state under the key
            // "ds" and in the local variable at the same time.
            Session["ds"] = ds =  obj_Examination_Registration.Get_Student_Data_APPID_PG(aplid);
            // When there are no tables, or table 0 has no rows, nothing is bound and the labels,
            // images and grids keep their markup defaults.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Both comparisons are exact, case-sensitive string matches on the first row. Only
                // this combination of year part and student type makes cells t7, t8 and t9
                // visible.
                if (ds.Tables[0].Rows[0]["Year_Part"].ToString() == "M.A.(PREVIOUS) GEOGRAPHY" && ds.Tables[0].Rows[0]["Student_Type"].ToString()== "NON-COLLEGIATE")
                {
                    t7.Visible = true;
                    t8.Visible = true;
                    t9.Visible = true;
                }
                else
                {
                    // Reads row 0 of table index 4, so this path requires the DataSet to have at
                    // least five tables and table 4 to have a row, or the indexer throws.
                    // Year_Part_No is compared as the text "1". Every branch below sets all nine
                    // cells to hidden, so the outcome is the same whatever the student type.
                    if (ds.Tables[4].Rows[0]["Year_Part_No"].ToString() == "1")
                    {
                        if (ds.Tables[0].Rows[0]["Student_Type"].ToString() == "REGULAR" || ds.Tables[0].Rows[0]["Student_Type"].ToString() == "EX-STUDENT")
                        {
                            t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
                        }
                        else
                        {
                            t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
                        }
                    }
                    else
                    {
                        t1.Visible = t2.Visible = t3.Visible = t4.Visible = t5.Visible = t6.Visible = t7.Visible = t8.Visible = t9.Visible = false;
                    }
                }



                // In a chained assignment C# evaluates right to left and passes the assigned
                // string along, so lblcdate, Label1 and Label36 all get the same text. Every field
                // below comes from row 0 of table 0. A DBNull column value becomes an empty string
                // through ToString.
                Label36.Text = Label1.Text=lblcdate.Text = ds.Tables[0].Rows[0]["TransactionDates"].ToString();
                Label75.Text = Label74.Text = Label73.Text = ds.Tables[0].Rows[0]["PrintDate"].ToString();
                Label37.Text = Label2.Text = lblcourse.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();

                Label70.Text = Label35.Text = lblyearpart.Text = ds.Tables[0].Rows[0]["Year_Part"].ToString();

                // The college code is wrapped in brackets and joined to the name with a hyphen:
                // code 101 and name "City College" give "(101)-City College".
                Label39.Text = Label4.Text = lblcollege.Text = "(" + ds.Tables[0].Rows[0]["College_Code"].ToString() + ")-" + ds.Tables[0].Rows[0]["College_Name"].ToString();
                Label40.Text = Label5.Text = lblformno.Text = ds.Tables[0].Rows[0]["Form_No"].ToString();
                Label41.Text = Label6.Text = lblrollno.Text = ds.Tables[0].Rows[0]["Roll_No"].ToString();
                Label42.Text = Label7.Text = lblname.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                Label43.Text = Label8.Text = lblhname.Text = ds.Tables[0].Rows[0]["Student_Name_Hindi"].ToString();
                Label44.Text = Label9.Text = lblfname.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                Label45.Text = Label10.Text = lblfhname.Text = ds.Tables[0].Rows[0]["Father_Name_Hindi"].ToString();
                Label46.Text = Label11.Text = lblmname.Text = ds.Tables[0].Rows[0]["Mother_Name_English"].ToString();
                Label47.Text = Label12.Text = lblmhname.Text = ds.Tables[0].Rows[0]["Mother_Name_Hindi"].ToString();
                Label48.Text = Label13.Text = lblcast.Text = ds.Tables[0].Rows[0]["Categorys"].ToString();
                Label49.Text = Label14.Text= lblsubcast.Text = ds.Tables[0].Rows[0]["Sub_Category"].ToString();
                Label50.Text = Label15.Text= lblreligion.Text = ds.Tables[0].Rows[0]["Religion"].ToString();
                Label51.Text = Label16.Text= lblgender.Text = ds.Tables[0].Rows[0]["Gender"].ToString();
                Label52.Text = Label17.Text = lbldob.Text = ds.Tables[0].Rows[0]["DOBS"].ToString();
                Label53.Text = Label18.Text = lblmedium.Text = ds.Tables[0].Rows[0]["Medium"].ToString();
                // The photo and signature columns are used directly as image URLs for all three
                // sets, with no check that the path exists. An empty column gives an empty URL.
                Image3.ImageUrl = Image1.ImageUrl = ImgPhoto.ImageUrl = ds.Tables[0].Rows[0]["Student_Photo"].ToString();

                Image4.ImageUrl = Image2.ImageUrl = ImgSign.ImageUrl = ds.Tables[0].Rows[0]["Student_Signature"].ToString();

                Label54.Text = Label19.Text = lblmobile.Text = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                // The six address parts are joined with single spaces in a fixed order. An empty
                // part still adds its separator, so a missing post office gives two spaces in a
                // row.
                Label55.Text = Label20.Text = lbladdess.Text = ds.Tables[0].Rows[0]["House_No"].ToString() + " " + ds.Tables[0].Rows[0]["Street_Village"].ToString() + " " + ds.Tables[0].Rows[0]["Post_Office"].ToString() + " " + ds.Tables[0].Rows[0]["District_City"].ToString() + " " + ds.Tables[0].Rows[0]["State"].ToString() + " " + ds.Tables[0].Rows[0]["PinCode"].ToString();
                Label56.Text = Label21.Text = lblenrolled.Text = ds.Tables[0].Rows[0]["Enrollment_Nos"].ToString();
                lblEmail.Text = lblEmailid1.Text = lblEmailId2.Text = ds.Tables[0].Rows[0]["Email_ID"].ToString();

                lblAadharNo.Text = lblAadharNo1.Text = lblAadhar2.Text = ds.Tables[0].Rows[0]["Aadhar_No"].ToString();
                // An Enrollment_Nos value of exactly "NO" hides the three enrollment-number cells
                // and leaves their labels unset. Any other value, including an empty one, shows
                // the cells and fills them from the separate Enrollment_No column.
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
                // Both an empty column and DBNull (which ToString turns into "") take this branch,
                // so the three paper-mode labels are cleared rather than shown.
                if (ds.Tables[0].Rows[0]["Paper_Modes"].ToString() == "")
                {
                    Label76.Text = Label77.Text = Label78.Text = null;
                }
                else
                {
                    Label76.Text = Label77.Text = Label78.Text = ds.Tables[0].Rows[0]["Paper_Modes"].ToString();
                }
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
                 Label38.Text=Label3.Text=  lblstype.Text = ds.Tables[0].Rows[0]["Student_Type"].ToString();

                // Table 1 is bound to one grid in each set only when it exists and has rows;
                // otherwise those three grids are never data-bound on this request.
                if (ds.Tables.Count > 1 && ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                {
                    grdPreExaminations.DataSource = ds.Tables[1];
                    grdPreExaminations.DataBind();
                    GridView1.DataSource = ds.Tables[1];
                    GridView1.DataBind();
                    GridView3.DataSource = ds.Tables[1];
                    GridView3.DataBind();
                }
                // Year_Part_No from table 4 decides which table feeds which grids. For "1", table
                // 2 goes to GridView5, GridView2 and GridView4, and table 3 goes to GridView6,
                // GridView7 and GridView8. For any other value the else branch swaps the two
                // tables between the same grid groups.
                if (ds.Tables[4].Rows[0]["Year_Part_No"].ToString() == "1")
                {
                    // Each table is bound only when present and non-empty, so an empty table 2
                    // leaves its three grids unbound while table 3 can still be bound below.
                    if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                    {
                        GridView5.DataSource = ds.Tables[2];
                        GridView5.DataBind();
                        GridView2.DataSource = ds.Tables[2];
                        GridView2.DataBind();
                        GridView4.DataSource = ds.Tables[2];
                        GridView4.DataBind();
                    }
                    if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        GridView6.DataSource = ds.Tables[3];
                        GridView6.DataBind();
                        GridView7.DataSource = ds.Tables[3];
                        GridView7.DataBind();
                        GridView8.DataSource = ds.Tables[3];
                        GridView8.DataBind();
                    }
                }
                else
                {
                    // This is the swapped case: for a Year_Part_No such as "2", table 3 fills the
                    // group that table 2 fills in the "1" case, under the same presence and
                    // row-count guard.
                    if (ds.Tables.Count > 3 && ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        GridView5.DataSource = ds.Tables[3];
                        GridView5.DataBind();
                        GridView2.DataSource = ds.Tables[3];
                        GridView2.DataBind();
                        GridView4.DataSource = ds.Tables[3];
                        GridView4.DataBind();
                    }
                    // Table 2 goes to the GridView6, GridView7 and GridView8 group here, which is
                    // the reverse of the "1" case above.
                    if (ds.Tables.Count > 2 && ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                    {
                        GridView6.DataSource = ds.Tables[2];
                        GridView6.DataBind();
                        GridView7.DataSource = ds.Tables[2];
                        GridView7.DataBind();
                        GridView8.DataSource = ds.Tables[2];
                        GridView8.DataBind();
                    }
                }
            }
             
        }
    }
}
