/*
 * Runs the postgraduate senior exam registration page. Page_Load admits only sessions that hold a
 * recognised payment mode. A set of static page methods answers the browser's lookups and its
 * final submission as JSON. Each method puts an Action code and filter values on the request's own
 * Cls_Variable_Registration, passes it to the shared data-layer object, and serializes the DataSet
 * that comes back. Get_Subject_Papers and Get_Due_Papers first check the chosen subjects against
 * each other's deny lists. Get_Old_Student stores the roll number in session, and
 * Student_Registration later reads it back when it packs the posted form into three DataTables and
 * saves them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.IO;
using DL_RENRONO;
using System.Data.SqlClient;
using System.Web.Services;
using Newtonsoft.Json;

namespace TordeNor
{
    /// <summary>
    /// The web methods are static, so they never see instance fields such as payment_mode that
    /// Page_Load sets. They read the session through HttpContext.Current instead.
    /// </summary>
    public class Examination_Registration_PG_Senior : System.Web.UI.Page
    {
        /// <summary>
        /// Although the property is static, its value lives in HttpContext.Current.Items. Each
        /// request therefore gets its own Cls_Variable_Registration, created the first time it is
        /// touched in that request. Fields one method sets never leak into another request. Fields
        /// a method leaves unset stay at their defaults.
        /// </summary>
        static Cls_Variable_Registration Cls { get { return (Cls_Variable_Registration)(HttpContext.Current.Items["PG_Senior_Cls"] ?? (HttpContext.Current.Items["PG_Senior_Cls"] = new Cls_Variable_Registration())); } }
        /// <summary>
        /// One helper instance, created when the type initializes and shared by every request. It
        /// supplies Get_IP and EncodeTo64 to Student_Registration.
        /// </summary>
        static Common_Code cc = new Common_Code();
        /// <summary>
        /// One data-layer instance, shared by every request. Every web method hands it the
        /// per-request Cls, with Action choosing the query.
        /// </summary>
        static DL_Exam_Registration_PG_Senior obj_Exam_Registration = new DL_Exam_Registration_PG_Senior();
        string payment_mode = "";
        /// <summary>
        /// A static initializer runs once per application domain, so this holds the file name of
        /// whichever request first touched the type. Several lookups copy it into Cls.Page_Name.
        /// </summary>
        static string Page_Name = Path.GetFileName(HttpContext.Current.Request.FilePath);
        String Lastrollno = "";
        /// <summary>
        /// Only the two exact, case-sensitive session values "Emitra" and "Paymentgateway" let the
        /// page render. A missing value becomes an empty string through Convert.ToString, so a
        /// session without PaymentMode is redirected away like any other value.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string sessionPaymentMode = Convert.ToString(Session["PaymentMode"]);
            if (sessionPaymentMode == "Emitra")
            {
                payment_mode = sessionPaymentMode;
            }
            else if (sessionPaymentMode == "Paymentgateway")
            {
                payment_mode = sessionPaymentMode;
            }
            else
            {
                // Response.Redirect with a single argument ends the response, so nothing after
                // this point runs for a rejected visitor.
                Response.Redirect("http://university-exam.example/");
            }
        }
        /// <summary>
        /// Takes no input beyond the action code and page name. Its result is the first step the
        /// client can offer.
        /// </summary>
        [WebMethod]
        public static string Get_Course_Type()
        {
            Cls.Action = "get_course_type";
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Course_Name(String Course_Type)
        {
            Cls.Action = "get_course_name";
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Student_Type(String Course_ID)
        {
            Cls.Action = "get_student_type";
            Cls.Course_ID = Course_ID;
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Year_Part(String Course_Code, String Course_Type)
        {
            Cls.Action = "get_year_part";
            Cls.Course_Code = Course_Code;
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// The college lookup filters by course, district, gender and the student type,
        /// upper-cased. Gender values other than the three listed pass through unchanged, in
        /// whatever case the client sent.
        /// </summary>
        [WebMethod]
        public static string Get_College_Name(String Course_ID, String District_ID, String Gender, String Student_Type)
        {
            Cls.Action = "get_course_college";
            Cls.Course_ID = Course_ID;
            Cls.District_ID = District_ID;

            // ToUpper throws if Gender is null, so the client must always send a value.
            if (Gender.ToUpper() == "MALE")
            {
                Gender = "FEMALE";
            }
            else if (Gender.ToUpper() == "FEMALE")
            {
                Gender = "MALE";
            }
            else if (Gender.ToUpper() == "TRANSGENDER")
            {
                Gender = "TRANSGENDER";
            }
            Cls.Gender = Gender;
            // Student_Type is upper-cased here but passed as sent in Get_Subject_Group and the
            // other lookups.
            Cls.Student_Type = Student_Type.ToUpper();
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Subject_Group(String Course_ID, String College_Code, String Student_Type, String Gender)
        {
            Cls.Action = "get_subject_group";
            Cls.Course_ID = Course_ID;
            Cls.College_Code = College_Code;
            Cls.Student_Type = Student_Type;
            Cls.Gender = Gender;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Commerce_Student is passed straight into Cls. Each lookup's meaning comes from the data
        /// layer's handling of the get_due_subject_paper action.
        /// </summary>
        [WebMethod]
        public static string Get_Due_Paper_Subject_Data(String Course_ID, String Student_Type, String Gender, String Commerce_Student, string Course_Code)
        {
            Cls.Action = "get_due_subject_paper";
            Cls.Course_Code = Course_Code;
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Gender = Gender;
            Cls.Commerce_Student = Commerce_Student;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Subject_List holds '$'-separated entries, each with six '#'-separated fields: group,
        /// subject name, subject code, course ID, college code and deny list. An entry with fewer
        /// than six fields throws IndexOutOfRangeException. Empty entries, such as the one after a
        /// trailing '$', are skipped.
        /// </summary>
        [WebMethod]
        public static string Get_Subject_Papers(String College_Code, String Course_ID, String Subject_List, String Commerce_Student, String Student_Type)
        {
            DataSet ds = new DataSet();
            string Msg = "";

            DataTable dt = new DataTable();
            dt.Columns.Add("Sub_Group", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Subject_Code", typeof(string));
            dt.Columns.Add("Course_ID", typeof(string));
            dt.Columns.Add("College_Code", typeof(string));
            dt.Columns.Add("Subject_Code_Deny", typeof(string));

            String[] sub_list_arry = Subject_List.Split('$');
            foreach (string list in sub_list_arry)
            {
                if (list != "")
                {
                    string[] sub_arr = list.Split('#');
                    dt.Rows.Add(sub_arr[0], sub_arr[1], sub_arr[2], sub_arr[3], sub_arr[4], sub_arr[5]);
                }
            }

            // For each chosen subject, this looks for any chosen row whose deny list contains that
            // subject's code in square brackets. In the LIKE pattern, '[[]' matches a literal '['
            // and '[]]' matches a literal ']'. For example, take
            // "G1#Hindi#101#5#C01#[205]$G1#English#205#5#C01#$". Code 101 matches no deny list.
            // Code 205 matches the Hindi row, giving "Subject: English is not allowed with Hindi".
            // Only the first conflict found is reported.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string findExpr = "Subject_Code_Deny Like '%[[]" + dt.Rows[i]["Subject_Code"].ToString() + "[]]%'";
                DataRow[] foundRows = dt.Select(findExpr);
                if (foundRows.Length != 0)
                {
                    // ItemArray[1] is the Subject column of the row whose deny list matched, so
                    // the message names both subjects.
                    Msg = "Subject: " + dt.Rows[i]["Subject"].ToString() + " is not allowed with " + foundRows[0].ItemArray[1].ToString();
                    break;
                }
            }
            ds.Tables.Clear();
            // The conflict reply is a DataSet with one table named "Table" and a single "msg"
            // column. Student_Registration uses the same shape for its errors, so the client can
            // check msg the same way.
            if (Msg != "")
            {
                DataTable dtMsg = new DataTable();
                dtMsg.TableName = "Table";
                dtMsg.Columns.Add("msg", typeof(string));
                dtMsg.Rows.Add(Msg);
                ds.Tables.Add(dtMsg);
            }
            else
            {
                // With no conflicts, the list is split again and only the code field is kept. For
                // the example "101#...$205#..." this yields "101#205" in Cls.Subject_Code.
                List<string> Subject_Codes = new List<string>();
                String[] sub_list_arry1 = Subject_List.Split('$');

                foreach (string list in sub_list_arry1)
                {
                    if (list != "")
                    {
                        string[] sub_arr1 = list.Split('#');
                        Subject_Codes.Add(sub_arr1[2]);
                    }
                }

                Cls.Action = "get_subject_papers";
                Cls.College_Code = College_Code;
                Cls.Course_ID = Course_ID;
                Cls.Subject_Code = string.Join("#", Subject_Codes);
                Cls.Commerce_Student = Commerce_Student;
                Cls.Student_Type = Student_Type;
                ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);
            }

            return JsonConvert.SerializeObject(ds);
        }

        /// <summary>
        /// Parses Subject_List and runs the deny-list check exactly as Get_Subject_Papers does. The
        /// only difference is the request sent once no conflict is found.
        /// </summary>
        [WebMethod]
        public static string Get_Due_Papers(String College_Code, String Course_ID, String Subject_List, String Commerce_Student, String Student_Type)
        {
            DataSet ds = new DataSet();
            string Msg = "";

            DataTable dt = new DataTable();
            dt.Columns.Add("Sub_Group", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Subject_Code", typeof(string));
            dt.Columns.Add("Course_ID", typeof(string));
            dt.Columns.Add("College_Code", typeof(string));
            dt.Columns.Add("Subject_Code_Deny", typeof(string));

            String[] sub_list_arry = Subject_List.Split('$');
            foreach (string list in sub_list_arry)
            {
                if (list != "")
                {
                    string[] sub_arr = list.Split('#');
                    dt.Rows.Add(sub_arr[0], sub_arr[1], sub_arr[2], sub_arr[3], sub_arr[4], sub_arr[5]);
                }
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string findExpr = "Subject_Code_Deny Like '%[[]" + dt.Rows[i]["Subject_Code"].ToString() + "[]]%'";
                DataRow[] foundRows = dt.Select(findExpr);
                if (foundRows.Length != 0)
                {
                    Msg = "Subject: " + dt.Rows[i]["Subject"].ToString() + " is not allowed with " + foundRows[0].ItemArray[1].ToString();
                    break;
                }
            }
            ds.Tables.Clear();
            if (Msg != "")
            {
                DataTable dtMsg = new DataTable();
                dtMsg.TableName = "Table";
                dtMsg.Columns.Add("msg", typeof(string));
                dtMsg.Rows.Add(Msg);
                ds.Tables.Add(dtMsg);
            }
            else
            {
                List<string> Subject_Codes = new List<string>();
                String[] sub_list_arry1 = Subject_List.Split('$');

                foreach (string list in sub_list_arry1)
                {
                    if (list != "")
                    {
                        string[] sub_arr1 = list.Split('#');
                        Subject_Codes.Add(sub_arr1[2]);
                    }
                }

                // Unlike Get_Subject_Papers, this branch does not put College_Code on Cls, so it
                // stays at its default for this request.
                Cls.Action = "get_due_papers";
                Cls.Course_ID = Course_ID;
                Cls.Subject_Code = string.Join("#", Subject_Codes);
                Cls.Commerce_Student = Commerce_Student;
                Cls.Student_Type = Student_Type;
                ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);
            }

            return JsonConvert.SerializeObject(ds);
        }

        [WebMethod]
        public static string Get_State()
        {
            Cls.Action = "get_state";
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Tehsil()
        {
            Cls.Action = "get_tehsil";
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Besides querying, this stores Roll_No in session. Student_Registration later reads it as
        /// Last_RollNo, so the value saved is the one from the most recent call in the same
        /// session.
        /// </summary>
        [WebMethod]
        public static string Get_Old_Student(String Course_ID, String Student_Type, String Roll_No, String Chk_Only_Due)
        {
            Cls.Action = "get_old_student";
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Roll_No = Roll_No;
            HttpContext.Current.Session["Roll_No"] = Roll_No;
            // The Chk_Only_Due flag travels in the Commerce_Student field, because Cls has no
            // field of its own for it here.
            Cls.Commerce_Student = Chk_Only_Due;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_State_District(String State_Name)
        {
            Cls.Action = "get_state_district";
            Cls.State_Name = State_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Student_Details is JSON matching the Student_Details class below. The three marksheet
        /// strings are forwarded to the data layer as received. The reply is either a one-row "msg"
        /// table built here or the DataSet returned by Get_Set_Student_Details.
        /// </summary>
        [WebMethod]
        public static string Student_Registration(String Student_Details, String marksheet1, String marksheet2, String marksheet3)
        {
            Student_Details SD = JsonConvert.DeserializeObject<Student_Details>(Student_Details);
            DataSet ds = new DataSet();
            DataTable dtMsg = new DataTable();
            dtMsg.TableName = "Table";
            dtMsg.Columns.Add("msg", typeof(string));

            string lastError = "";
            // The caller's IP from Common_Code overwrites whatever the posted JSON held. It is
            // copied into the student row and into every paper row.
            SD.Created_IP_Details = cc.Get_IP();
            DataTable tbl_Student_Details = new DataTable();
            DataTable tbl_PreQualification_Details = new DataTable();
            DataTable tbl_PaperCode_Details = new DataTable();

            tbl_Student_Details.Columns.Add("Enrollment_No", typeof(string));
            tbl_Student_Details.Columns.Add("Course_Type", typeof(string));
            tbl_Student_Details.Columns.Add("FK_Course_ID", typeof(string));
            tbl_Student_Details.Columns.Add("Course_Code", typeof(string));
            tbl_Student_Details.Columns.Add("Course_Name", typeof(string));
            tbl_Student_Details.Columns.Add("Year_Part", typeof(string));
            tbl_Student_Details.Columns.Add("Student_Type", typeof(string));
            tbl_Student_Details.Columns.Add("Student_Name_English", typeof(string));
            tbl_Student_Details.Columns.Add("Student_Name_Hindi", typeof(string));
            tbl_Student_Details.Columns.Add("Father_Name_English", typeof(string));
            tbl_Student_Details.Columns.Add("Father_Name_Hindi", typeof(string));
            tbl_Student_Details.Columns.Add("Mother_Name_English", typeof(string));
            tbl_Student_Details.Columns.Add("Mother_Name_Hindi", typeof(string));
            tbl_Student_Details.Columns.Add("College_Code", typeof(string));
            tbl_Student_Details.Columns.Add("College_Name", typeof(string));
            tbl_Student_Details.Columns.Add("DOB", typeof(string));
            tbl_Student_Details.Columns.Add("Gender", typeof(string));
            tbl_Student_Details.Columns.Add("Category", typeof(string));
            tbl_Student_Details.Columns.Add("Mobile_No", typeof(string));
            tbl_Student_Details.Columns.Add("Email_ID", typeof(string));
            tbl_Student_Details.Columns.Add("Medium", typeof(string));
            tbl_Student_Details.Columns.Add("House_No", typeof(string));
            tbl_Student_Details.Columns.Add("Street_Village", typeof(string));
            tbl_Student_Details.Columns.Add("Post_Office", typeof(string));
            tbl_Student_Details.Columns.Add("District_City", typeof(string));
            tbl_Student_Details.Columns.Add("State", typeof(string));
            tbl_Student_Details.Columns.Add("PinCode", typeof(string));
            tbl_Student_Details.Columns.Add("Student_Photo", typeof(string));
            tbl_Student_Details.Columns.Add("Student_Signature", typeof(string));
            tbl_Student_Details.Columns.Add("Practical_Carry", typeof(string));
            tbl_Student_Details.Columns.Add("Religion", typeof(string));
            tbl_Student_Details.Columns.Add("Sub_Category", typeof(string));
            tbl_Student_Details.Columns.Add("Aadhar_No", typeof(string));
            tbl_Student_Details.Columns.Add("Tehsil_Code", typeof(string));
            tbl_Student_Details.Columns.Add("Tehsil", typeof(string));
            tbl_Student_Details.Columns.Add("Created_IP_Details", typeof(string));
            tbl_Student_Details.Columns.Add("EXAM_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("P_DUE_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("PRAC_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("P_PRAC_TR_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("ENROLL_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("ELIG_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("SPORT_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("DEVP_FEE", typeof(string));
            tbl_Student_Details.Columns.Add("PH", typeof(string));

            tbl_PreQualification_Details.Columns.Add("Exam_Name", typeof(string));
            tbl_PreQualification_Details.Columns.Add("Board_Name", typeof(string));
            tbl_PreQualification_Details.Columns.Add("PassingYear", typeof(string));
            tbl_PreQualification_Details.Columns.Add("Subject", typeof(string));
            tbl_PreQualification_Details.Columns.Add("ObtMarks", typeof(string));
            tbl_PreQualification_Details.Columns.Add("MaxMarks", typeof(string));
            tbl_PreQualification_Details.Columns.Add("Rollno", typeof(string));
            tbl_PreQualification_Details.Columns.Add("SubjectName", typeof(string));
            tbl_PreQualification_Details.Columns.Add("Result_Status", typeof(string));

            tbl_PaperCode_Details.Columns.Add("P_Type", typeof(string));
            tbl_PaperCode_Details.Columns.Add("FK_Paper_ID", typeof(string));
            tbl_PaperCode_Details.Columns.Add("Created_IP_Details", typeof(string));

            // These three columns are added after the others, so they sit last in
            // tbl_Student_Details's column order.
            tbl_Student_Details.Columns.Add("payment_mode", typeof(string));
            tbl_Student_Details.Columns.Add("Phy_HandiPerc", typeof(string));
            tbl_Student_Details.Columns.Add("PhCertificate", typeof(string));

            // A submission with no papers, or one made after the session lost PaymentMode, is
            // rejected before any table is filled. Only the first failing check is reported.
            if (SD.Paper_ID == "")
            {
                lastError = "Subject / Paper is not proper selected!";
            }
            else if (HttpContext.Current.Session["PaymentMode"] == null)
            {
                lastError = "Session expired, please open the form again!";
            }
            else
            {
                // Paper_ID is a comma-separated list of "paperId#type" pairs, and empty entries
                // are skipped. For example, "12#T,15#P," gives two rows: (FK_Paper_ID 12, P_Type
                // T) and (15, P). A pair without '#' throws IndexOutOfRangeException.
                string[] PaperArray = SD.Paper_ID.Split(',');
                foreach (string Paper in PaperArray)
                {
                    if (Paper != "")
                    {

                        DataRow dr = tbl_PaperCode_Details.NewRow();
                        string[] paperDetail = Paper.Split('#');
                        dr["P_Type"] = paperDetail[1];
                        dr["FK_Paper_ID"] = paperDetail[0];
                        dr["Created_IP_Details"] = SD.Created_IP_Details;
                        tbl_PaperCode_Details.Rows.Add(dr);
                    }
                }

                DataRow NewRow = tbl_Student_Details.NewRow();
                NewRow["Enrollment_No"] = SD.Enrollment_No;
                NewRow["Course_Type"] = SD.Course_Type;
                NewRow["FK_Course_ID"] = SD.Course_ID;
                NewRow["Course_Code"] = SD.Course_Code;
                NewRow["Course_Name"] = SD.Course_Name;
                NewRow["Year_Part"] = SD.Year_Part;
                NewRow["Student_Type"] = SD.Student_Type;
                NewRow["Student_Name_English"] = SD.Student_Name_English;
                NewRow["Student_Name_Hindi"] = SD.Student_Name_Hindi;
                NewRow["Father_Name_English"] = SD.Father_Name_English;
                NewRow["Father_Name_Hindi"] = SD.Father_Name_Hindi;
                NewRow["Mother_Name_English"] = SD.Mother_Name_English;
                NewRow["Mother_Name_Hindi"] = SD.Mother_Name_Hindi;
                NewRow["College_Code"] = SD.College_Code;
                NewRow["College_Name"] = SD.College_Name;
                NewRow["DOB"] = SD.DOB;
                NewRow["Gender"] = SD.Gender;
                NewRow["Category"] = SD.Category;
                NewRow["Mobile_No"] = SD.Mobile_No;
                NewRow["Email_ID"] = SD.Email_ID;
                NewRow["Medium"] = SD.Medium;
                NewRow["House_No"] = SD.House_No;
                NewRow["Street_Village"] = SD.Street_Village;
                NewRow["Post_Office"] = SD.Post_Office;
                NewRow["District_City"] = SD.District_City;
                NewRow["State"] = SD.State;
                NewRow["PinCode"] = SD.PinCode;
                NewRow["Student_Photo"] = SD.Student_Photo;
                NewRow["Student_Signature"] = SD.Student_Signature;
                // Practical_Carry is always stored as an empty string and is not taken from the
                // posted details.
                NewRow["Practical_Carry"] = "";
                NewRow["Religion"] = SD.Religion;
                NewRow["Sub_Category"] = SD.Sub_Category;
                NewRow["Aadhar_No"] = SD.Aadhar_No;
                NewRow["Tehsil_Code"] = SD.Tehsil_Code;
                NewRow["Tehsil"] = SD.Tehsil;
                NewRow["Created_IP_Details"] = SD.Created_IP_Details;
                NewRow["EXAM_FEE"] = SD.EXAM_FEE;
                NewRow["P_DUE_FEE"] = SD.P_DUE_FEE;
                NewRow["PRAC_FEE"] = SD.PRAC_FEE;
                NewRow["P_PRAC_TR_FEE"] = SD.P_PRAC_TR_FEE;
                NewRow["ENROLL_FEE"] = SD.ENROLL_FEE;
                NewRow["ELIG_FEE"] = SD.ELIG_FEE;
                NewRow["SPORT_FEE"] = SD.SPORT_FEE;
                NewRow["DEVP_FEE"] = SD.DEVP_FEE;
                NewRow["PH"] = SD.PH;

                NewRow["District_City"] = SD.District_City;
                NewRow["State"] = SD.State;
                NewRow["PinCode"] = SD.PinCode;
                NewRow["Student_Photo"] = SD.Student_Photo;
                NewRow["Student_Signature"] = SD.Student_Signature;
                NewRow["Tehsil"] = SD.Tehsil;
                NewRow["Created_IP_Details"] = SD.Created_IP_Details;
                // The payment mode comes from the session, not from the posted JSON. The null
                // check above ensures ToString has a value to work on.
                NewRow["payment_mode"] = HttpContext.Current.Session["PaymentMode"].ToString();
                NewRow["Phy_HandiPerc"] = SD.Phy_HandiPerc;
                NewRow["PhCertificate"] = SD.PhCertificate;

                tbl_Student_Details.Rows.Add(NewRow);
                // Qlf_Array holds '^'-separated qualifications, and empty entries are dropped.
                // Each entry needs nine comma-separated fields, in the column order of
                // tbl_PreQualification_Details. Because the fields are split on commas, a comma
                // inside a board or subject name shifts every later field. An empty Qlf_Array
                // simply yields no qualification rows.
                string[] QlfArray = SD.Qlf_Array.Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string Qlf in QlfArray)
                {
                    string[] QlfDetail = Qlf.Split(',');
                    DataRow Qualification = tbl_PreQualification_Details.NewRow();
                    Qualification["Exam_Name"] = QlfDetail[0];
                    Qualification["Board_Name"] = QlfDetail[1];
                    Qualification["PassingYear"] = QlfDetail[2];
                    Qualification["Subject"] = QlfDetail[3];
                    Qualification["ObtMarks"] = QlfDetail[4];
                    Qualification["MaxMarks"] = QlfDetail[5];
                    Qualification["Rollno"] = QlfDetail[6];
                    Qualification["SubjectName"] = QlfDetail[7];
                    Qualification["Result_Status"] = QlfDetail[8];
                    tbl_PreQualification_Details.Rows.Add(Qualification);
                }
            }

            if (lastError != "")
            {
                ds.Tables.Clear();
                dtMsg.Rows.Add(lastError);
                ds.Tables.Add(dtMsg);
            }
            else
            {
                Cls.Action = "student_registration";
                Cls.TT_Student_Details = tbl_Student_Details;
                Cls.TT_PreQualification_Details = tbl_PreQualification_Details;
                Cls.TT_Subject_Paper_Details = tbl_PaperCode_Details;
                // This reads the roll number Get_Old_Student saved. If that method was never
                // called in this session, Convert.ToString turns the missing value into an empty
                // string.
                Cls.Last_RollNo = Convert.ToString(HttpContext.Current.Session["Roll_No"]);
                Cls.marksheet1 = marksheet1;
                Cls.marksheet2 = marksheet2;
                Cls.marksheet3 = marksheet3;
                // The three tables travel on Cls with Action "student_registration". Unlike the
                // lookups, they go through Get_Set_Student_Details.
                ds = obj_Exam_Registration.Get_Set_Student_Details(Cls);
                // Success is recognised only when the first row has an empty msg and a non-empty
                // PK_Registration_ID. In that case the ID is replaced by its EncodeTo64 form
                // before it goes back to the client. Any other reply from the data layer is
                // returned unchanged.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["msg"].ToString() == "")
                    {

                        if (ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString() != "")
                        {
                            ds.Tables[0].Rows[0]["PK_Registration_ID"] = cc.EncodeTo64(ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString());
                            ds.Tables[0].AcceptChanges();
                            return JsonConvert.SerializeObject(ds);
                        }
                    }
                }
            }
            return JsonConvert.SerializeObject(ds);
        }

        /// <summary>
        /// Json.NET deserializes the client's form into this. Property names must match the JSON
        /// keys. Paper_ID and Qlf_Array are not single values but delimited lists that
        /// Student_Registration splits into rows. Created_IP_Details is overwritten on the server.
        /// </summary>
        public class Student_Details
        {
            public string Enrollment_No { get; set; }
            public string Student_Type { get; set; }
            public string Course_Type { get; set; }
            public string Course_Code { get; set; }
            public string Course_Name { get; set; }
            public string Course_ID { get; set; }
            public string Year_Part { get; set; }
            public string Student_Name_English { get; set; }
            public string Student_Name_Hindi { get; set; }
            public string Father_Name_English { get; set; }
            public string Father_Name_Hindi { get; set; }
            public string Mother_Name_English { get; set; }
            public string Mother_Name_Hindi { get; set; }
            public string College_Code { get; set; }
            public string College_Name { get; set; }
            public string DOB { get; set; }
            public string Gender { get; set; }
            public string Category { get; set; }
            public string Sub_Category { get; set; }
            public string Mobile_No { get; set; }
            public string Email_ID { get; set; }
            public string Medium { get; set; }
            public string House_No { get; set; }
            public string Street_Village { get; set; }
            public string Post_Office { get; set; }
            public string District_City { get; set; }
            public string State { get; set; }
            public string PinCode { get; set; }
            public string Student_Photo { get; set; }
            public string Student_Signature { get; set; }
            public string Religion { get; set; }
            public string Aadhar_No { get; set; }
            public string Tehsil_Code { get; set; }
            public string Tehsil { get; set; }
            public string Created_IP_Details { get; set; }
            public string EXAM_FEE { get; set; }
            public string P_DUE_FEE { get; set; }
            public string PRAC_FEE { get; set; }
            public string P_PRAC_TR_FEE { get; set; }
            public string ENROLL_FEE { get; set; }
            public string ELIG_FEE { get; set; }
            public string SPORT_FEE { get; set; }
            public string DEVP_FEE { get; set; }
            public string PH { get; set; }
            /// <summary>
            /// Comma-separated "paperId#type" pairs. An empty string is rejected with a message
            /// before any parsing.
            /// </summary>
            public string Paper_ID { get; set; }
            public string P_Type { get; set; }
            /// <summary>
            /// '^'-separated entries of nine comma-separated qualification fields each.
            /// </summary>
            public string Qlf_Array { get; set; }
            public string Pre_Roll_No { get; set; }
            public string Pre_Result_Status { get; set; }
            public string Phy_HandiPerc { get; set; }
            public string PhCertificate { get; set; }
            public string Last_RollNo { get; set; }
        }
    }
}
