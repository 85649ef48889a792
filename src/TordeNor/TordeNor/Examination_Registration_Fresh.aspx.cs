/*
 * Serves the AJAX endpoints behind an exam registration form. Page_Load only lets the page open
 * when the session payment mode is one of two accepted values. Each static web method fills the
 * per-request Cls parameter object, sets an Action string and calls the shared
 * obj_Exam_Registration, then returns the resulting DataSet to the browser as JSON. The lookup
 * methods feed the cascading form fields: course type, course, student type, year part, college,
 * subject group, papers, state, district and tehsil. Get_Subject_Papers and Get_Due_Papers first
 * check the chosen subjects against each other's deny lists. Student_Registration turns the
 * submitted JSON into three DataTables and saves them in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;


namespace TordeNor
{
    public partial class Examination_Registration_Fresh : System.Web.UI.Page
    {
        #region ==================================== Close Title ==============================
        /// <summary>
        /// Lazily creates one parameter object per HTTP request and caches it in HttpContext.Items
        /// under "Fresh_Cls", so every access within one request sees the same instance. Because
        /// each web method call is its own request, values set by an earlier call are not visible
        /// to later ones.
        /// </summary>
        static DL_RENRONO.Cls_Variable_Registration Cls { get { return (DL_RENRONO.Cls_Variable_Registration)(HttpContext.Current.Items["Fresh_Cls"] ?? (HttpContext.Current.Items["Fresh_Cls"] = new DL_RENRONO.Cls_Variable_Registration())); } }
        /// <summary>
        /// A static field, so one instance is created when the class is first used and is then
        /// shared by every request in the application domain.
        /// </summary>
        static Common_Code cc = new Common_Code();
        /// <summary>
        /// The data layer object that every web method calls. Like cc, it is one static instance
        /// shared across all requests.
        /// </summary>
        static DL_RENRONO.DL_Examination_Registration_Fresh obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration_Fresh();
        #endregion

        #region ==================================== Page Title ==============================
        /// <summary>
        /// Computed once, in the static initializer, from the file path of whichever request first
        /// touches the class. Later requests reuse that value and do not recompute it.
        /// </summary>
        static string Page_Name = Path.GetFileName(HttpContext.Current.Request.FilePath);
        #endregion

        /// <summary>
        /// Set only by Page_Load. The web methods are static and cannot read an instance field, so
        /// Student_Registration reads Session["PaymentMode"] directly.
        /// </summary>
        private string payment_mode = "";

        /// <summary>
        /// Works as a gate for the page. Only the exact strings "Emitra" or "Paymentgateway" in
        /// Session["PaymentMode"] let the page render. A missing, null or differently cased value
        /// redirects away, and Response.Redirect ends the request there.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Convert.ToString(Session["PaymentMode"]) == "Emitra") { payment_mode = Session["PaymentMode"].ToString(); } else if (Convert.ToString(Session["PaymentMode"]) == "Paymentgateway") { payment_mode = Session["PaymentMode"].ToString(); } else { Response.Redirect("http://exam-portal.example/"); }
        }

        #region ================================================== Get_Course_Type ==================================================
        /// <summary>
        /// Takes no input and returns the course type list as JSON. Each lookup below follows the
        /// same pattern: set Action, copy the arguments onto Cls, then serialize whatever
        /// Get_Master_Tbl_Details returns.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Course_Type()
        {
            Cls.Action = "get_course_type";
            Cls.Page_Name = Page_Name;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_Course_Name ==================================================
        /// <summary>
        /// Returns the courses for the chosen course type. It is the next step in the cascade after
        /// Get_Course_Type.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Course_Name(string Course_Type)
        {

            Cls.Action = "get_course_name";
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_Student_Type ==================================================
        /// <summary>
        /// Returns the student types for a course. The course is identified by its ID here, not by
        /// its code.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Student_Type(string Course_ID)
        {
            Cls.Action = "get_student_type";
            Cls.Course_ID = Course_ID;
            Cls.Page_Name = Page_Name;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_Year_Part ====================================================
        /// <summary>
        /// Returns the year parts for a course, using both its code and its course type.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Year_Part(string Course_Code, string Course_Type)
        {
            Cls.Action = "get_year_part";
            Cls.Course_Code = Course_Code;
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_College_Name ==================================================
        /// <summary>
        /// Returns the colleges for a course and district, filtered by gender and student type.
        /// Unlike the earlier lookups, it does not assign Page_Name.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_College_Name(string Course_ID, string District_ID, string Gender, string Student_Type)
        {
            Cls.Action = "get_course_college";
            Cls.Course_ID = Course_ID;
            Cls.District_ID = District_ID;
            // Gender is matched case-insensitively through ToUpper. Any value other than the three
            // listed is passed on unchanged. A null Gender or Student_Type throws when ToUpper is
            // called.
            if (Gender.ToUpper() == "MALE")
                Gender = "FEMALE";
            else if (Gender.ToUpper() == "FEMALE")
                Gender = "MALE";
            else if (Gender.ToUpper() == "TRANSGENDER")
                Gender = "TRANSGENDER";



            Cls.Gender = Gender;
            // Upper-cased here. Get_Subject_Group and Get_Due_Paper_Subject_Data pass Student_Type
            // on exactly as the client sent it.
            Cls.Student_Type = Student_Type.ToUpper();

            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_Subject_Group ==================================================
        /// <summary>
        /// Returns the subject groups offered by one college for a course, student type and gender.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Subject_Group(string Course_ID, string College_Code, string Student_Type, string Gender)
        {
            Cls.Action = "get_subject_group";
            Cls.Course_ID = Course_ID;
            Cls.College_Code = College_Code;
            Cls.Student_Type = Student_Type;
            Cls.Gender = Gender;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_Due_Paper_Subject_Data ==================================================
        /// <summary>
        /// Returns due subject papers. It sets Course_Code and Course_ID together with the commerce
        /// flag, so the data layer receives both identifiers of the course.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Due_Paper_Subject_Data(string Course_ID, string Student_Type, string Gender, string Commerce_Student, string Course_Code)
        {
            Cls.Action = "get_due_subject_paper";
            Cls.Course_Code = Course_Code;
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Gender = Gender;
            Cls.Commerce_Student = Commerce_Student;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_Subject_Papers ==================================================
        /// <summary>
        /// Validates a combination of chosen subjects before it fetches their papers. If any
        /// subject appears in another chosen subject's deny list, the method returns a single msg
        /// row and makes no data layer call.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Subject_Papers(string College_Code, string Course_ID, string Subject_List, string Commerce_Student, string Student_Type)
        {
            DataSet ds = new DataSet();

            string msg = "";

            // A scratch table used only for the deny check. Its column order matches the six
            // '#'-separated fields of each Subject_List entry.
            DataTable dt_sg = new DataTable();
            dt_sg.Columns.Add("Sub_Group", typeof(string));
            dt_sg.Columns.Add("Subject", typeof(string));
            dt_sg.Columns.Add("Subject_Code", typeof(string));
            dt_sg.Columns.Add("Course_ID", typeof(string));
            dt_sg.Columns.Add("College_Code", typeof(string));
            dt_sg.Columns.Add("Subject_Code_Deny", typeof(string));

            // Subject_List holds entries separated by '$', each made of '#'-separated fields. A
            // trailing '$' yields an empty entry, which the check below skips.
            string[] var_Subject_List = Subject_List.Split(new char[] { '$' });
            foreach (string stListPaper in var_Subject_List)
            {
                if (stListPaper != "")
                {
                    string[] stListPaper_Sp = stListPaper.Split(new char[] { '#' });
                    // Each non-empty entry needs at least six fields, or the indexing throws
                    // IndexOutOfRangeException. Extra fields beyond the sixth are ignored.
                    dt_sg.Rows.Add(stListPaper_Sp[0], stListPaper_Sp[1], stListPaper_Sp[2], stListPaper_Sp[3], stListPaper_Sp[4], stListPaper_Sp[5]);
                }
            }

            // Checks the subjects in list order and stops at the first one found in any deny list.
            // Only that one conflict is reported. The row under test is included in the search, so
            // a subject that lists its own code also matches.
            for (int x = 0; x < dt_sg.Rows.Count; x++)
            {
                // In DataTable filter LIKE syntax, "[[]" matches a literal '[' and "[]]" matches a
                // literal ']'. For code M01 the filter becomes Subject_Code_Deny Like
                // '%[[]M01[]]%', which finds any row whose deny text contains "[M01]".
                string Select_Query = "Subject_Code_Deny Like '%[" + "[]" + dt_sg.Rows[x]["Subject_Code"].ToString() + "[" + "]]%'";
                DataRow[] rows = dt_sg.Select(Select_Query);

                if (rows.Length > 0)
                {
                    // ItemArray[1] is the Subject column of the first denying row. Example:
                    // "G#Maths#M01#5#C9#[P02]$G#Physics#P02#5#C9#$" finds nothing for M01, then
                    // for P02 matches the Maths row, giving "Subject: Physics is not allowed with
                    // Maths".
                    msg = "Subject: " + dt_sg.Rows[x]["Subject"].ToString() + " is not allowed with " + rows[0].ItemArray[1].ToString();
                    break;
                }
            }

            ds.Tables.Clear();
            if (msg != "")
            {
                // The table is named "Table" with a msg column, the same shape this page uses for
                // messages in Student_Registration, so the client can read errors from
                // Table[0].msg.
                DataTable dt = new DataTable();
                dt.TableName = "Table";
                dt.Columns.Add("msg", typeof(string));
                dt.Rows.Add(msg);
                ds.Tables.Add(dt);
            }
            else
            {

                // Splits Subject_List again and keeps only the third field, the subject code, of
                // each non-empty entry.
                List<string> SubjectCode_List = new List<string>();
                var_Subject_List = Subject_List.Split(new char[] { '$' });
                foreach (string stSubject in var_Subject_List)
                {
                    if (stSubject != "")
                    {
                        string[] stListPaper_Sp = stSubject.Split(new char[] { '#' });
                        SubjectCode_List.Add(stListPaper_Sp[2]);
                    }
                }
                Cls.Action = "get_subject_papers";
                Cls.College_Code = College_Code;
                Cls.Course_ID = Course_ID;
                // Codes are joined with '#'. For the example above this gives "M01#P02"; a list
                // with no non-empty entries gives "".
                Cls.Subject_Code = string.Join("#", SubjectCode_List);
                Cls.Commerce_Student = Commerce_Student;
                Cls.Student_Type = Student_Type;
                ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);
            }
            // Json.NET writes a DataSet as an object keyed by table name, each holding an array of
            // row objects.
            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }
        #endregion

        #region ================================================== Get_Due_Papers ==================================================
        /// <summary>
        /// Runs the same parsing and deny check as Get_Subject_Papers, then asks for due papers.
        /// Its College_Code argument is not copied onto Cls.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Due_Papers(string College_Code, string Course_ID, string Subject_List, string Commerce_Student, string Student_Type)
        {
            DataSet ds = new DataSet();

            string msg = "";

            DataTable dt_sg = new DataTable();
            dt_sg.Columns.Add("Sub_Group", typeof(string));
            dt_sg.Columns.Add("Subject", typeof(string));
            dt_sg.Columns.Add("Subject_Code", typeof(string));
            dt_sg.Columns.Add("Course_ID", typeof(string));
            dt_sg.Columns.Add("College_Code", typeof(string));
            dt_sg.Columns.Add("Subject_Code_Deny", typeof(string));

            string[] var_Subject_List = Subject_List.Split(new char[] { '$' });
            foreach (string stListPaper in var_Subject_List)
            {
                if (stListPaper != "")
                {
                    string[] stListPaper_Sp = stListPaper.Split(new char[] { '#' });
                    dt_sg.Rows.Add(stListPaper_Sp[0], stListPaper_Sp[1], stListPaper_Sp[2], stListPaper_Sp[3], stListPaper_Sp[4], stListPaper_Sp[5]);
                }
            }

            for (int x = 0; x < dt_sg.Rows.Count; x++)
            {
                // Uses the same bracket-escaped LIKE pattern as above, matching "[code]" inside
                // any row's deny text.
                string Select_Query = "Subject_Code_Deny Like '%[" + "[]" + dt_sg.Rows[x]["Subject_Code"].ToString() + "[" + "]]%'";
                DataRow[] rows = dt_sg.Select(Select_Query);

                if (rows.Length > 0)
                {
                    msg = "Subject: " + dt_sg.Rows[x]["Subject"].ToString() + " is not allowed with " + rows[0].ItemArray[1].ToString();
                    break;
                }
            }

            ds.Tables.Clear();
            if (msg != "")
            {
                DataTable dt = new DataTable();
                dt.TableName = "Table";
                dt.Columns.Add("msg", typeof(string));
                dt.Rows.Add(msg);
                ds.Tables.Add(dt);
            }
            else
            {
                List<string> SubjectCode_List = new List<string>();
                var_Subject_List = Subject_List.Split(new char[] { '$' });
                foreach (string stSubject in var_Subject_List)
                {
                    if (stSubject != "")
                    {
                        string[] stListPaper_Sp = stSubject.Split(new char[] { '#' });
                        SubjectCode_List.Add(stListPaper_Sp[2]);
                    }
                }
                // Only Course_ID, the joined subject codes, the commerce flag and the student type
                // are sent with this action.
                Cls.Action = "get_due_papers";
                Cls.Course_ID = Course_ID;
                Cls.Subject_Code = string.Join("#", SubjectCode_List);
                Cls.Commerce_Student = Commerce_Student;
                Cls.Student_Type = Student_Type;
                ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }
        #endregion

        #region ================================================== Get_State ==================================================
        /// <summary>
        /// Takes no input. Since Cls is fresh for each request, only Action is set when the data
        /// layer is called.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_State()
        {

            Cls.Action = "get_state";
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion

        #region ================================================== Get_Tehsil ==================================================
        /// <summary>
        /// Like Get_State, this sends only the Action.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Tehsil()
        {
            Cls.Action = "get_tehsil";
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion
        #region ================================================== Get_Old_Student ==================================================
        /// <summary>
        /// Looks up an earlier record for a course, student type and roll number.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Old_Student(string Course_ID, string Student_Type, string Roll_No)
        {
            Cls.Action = "get_old_student";
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Roll_No = Roll_No;
            // Keeps the roll number in the session, so later requests from the same user can read
            // it.
            HttpContext.Current.Session["Roll_No"] = Roll_No;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion
        #region ================================================== Get_State_District ==================================================
        /// <summary>
        /// Returns the districts of the named state. The state is matched by name, not by an ID.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_State_District(string State_Name)
        {
            Cls.Action = "get_state_district";
            Cls.State_Name = State_Name;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        #endregion
        #region ================================================== Student_Registration ==================================================
        /// <summary>
        /// Saves a new registration. It validates the input, builds student, prior-qualification
        /// and paper tables from the JSON and the split strings, and passes them and the three
        /// marksheet values in one data layer call. On success the new registration ID is replaced
        /// with its cc.EncodeTo64 form before it is returned.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Student_Registration(string Student_Details, string Ordnance_Type, string marksheet1, string marksheet2, string marksheet3)
        {

            // Json.NET matches the JSON keys to Student_Details properties. Keys with no matching
            // property are ignored, and properties with no key stay null.
            Student_Details Collect_Data = Newtonsoft.Json.JsonConvert.DeserializeObject<Student_Details>(Student_Details);
            DataSet ds = new DataSet();

            DataTable dt = new DataTable();
            dt.TableName = "Table";
            dt.Columns.Add("msg", typeof(string));

            string msg = "";
            // Whatever Created_IP_Details value the client sent is overwritten here with the value
            // from cc.Get_IP(). That value is then copied into the student and paper rows.
            Collect_Data.Created_IP_Details = cc.Get_IP();

            DataTable TT_Student_Details = new DataTable();
            DataTable TT_PreQualification_Details = new DataTable();
            DataTable dt_QP = new DataTable();

            // The student table always holds exactly one row. It is built with the same column
            // names that the row assignments below use.
            TT_Student_Details.Columns.Add("Enrollment_No", typeof(string));
            TT_Student_Details.Columns.Add("Course_Type", typeof(string));
            TT_Student_Details.Columns.Add("FK_Course_ID", typeof(string));
            TT_Student_Details.Columns.Add("Course_Code", typeof(string));
            TT_Student_Details.Columns.Add("Course_Name", typeof(string));
            TT_Student_Details.Columns.Add("Year_Part", typeof(string));
            TT_Student_Details.Columns.Add("Student_Type", typeof(string));
            TT_Student_Details.Columns.Add("Student_Name_English", typeof(string));
            TT_Student_Details.Columns.Add("Student_Name_Hindi", typeof(string));
            TT_Student_Details.Columns.Add("Father_Name_English", typeof(string));
            TT_Student_Details.Columns.Add("Father_Name_Hindi", typeof(string));
            TT_Student_Details.Columns.Add("Mother_Name_English", typeof(string));
            TT_Student_Details.Columns.Add("Mother_Name_Hindi", typeof(string));
            TT_Student_Details.Columns.Add("College_Code", typeof(string));
            TT_Student_Details.Columns.Add("College_Name", typeof(string));
            TT_Student_Details.Columns.Add("DOB", typeof(string));
            TT_Student_Details.Columns.Add("Gender", typeof(string));
            TT_Student_Details.Columns.Add("Category", typeof(string));
            TT_Student_Details.Columns.Add("Mobile_No", typeof(string));
            TT_Student_Details.Columns.Add("Email_ID", typeof(string));
            TT_Student_Details.Columns.Add("Medium", typeof(string));
            TT_Student_Details.Columns.Add("House_No", typeof(string));
            TT_Student_Details.Columns.Add("Street_Village", typeof(string));
            TT_Student_Details.Columns.Add("Post_Office", typeof(string));
            TT_Student_Details.Columns.Add("District_City", typeof(string));
            TT_Student_Details.Columns.Add("State", typeof(string));
            TT_Student_Details.Columns.Add("PinCode", typeof(string));
            TT_Student_Details.Columns.Add("Student_Photo", typeof(string));
            TT_Student_Details.Columns.Add("Student_Signature", typeof(string));
            TT_Student_Details.Columns.Add("Practical_Carry", typeof(string));
            TT_Student_Details.Columns.Add("Religion", typeof(string));
            TT_Student_Details.Columns.Add("Sub_Category", typeof(string));
            TT_Student_Details.Columns.Add("Aadhar_No", typeof(string));
            TT_Student_Details.Columns.Add("Tehsil_Code", typeof(string));
            TT_Student_Details.Columns.Add("Tehsil", typeof(string));
            TT_Student_Details.Columns.Add("Created_IP_Details", typeof(string));
            TT_Student_Details.Columns.Add("EXAM_FEE", typeof(string));
            TT_Student_Details.Columns.Add("P_DUE_FEE", typeof(string));
            TT_Student_Details.Columns.Add("PRAC_FEE", typeof(string));
            TT_Student_Details.Columns.Add("P_PRAC_TR_FEE", typeof(string));
            TT_Student_Details.Columns.Add("ENROLL_FEE", typeof(string));
            TT_Student_Details.Columns.Add("ELIG_FEE", typeof(string));
            TT_Student_Details.Columns.Add("SPORT_FEE", typeof(string));
            TT_Student_Details.Columns.Add("DEVP_FEE", typeof(string));
            TT_Student_Details.Columns.Add("PH", typeof(string));

            // Holds one row per '^'-separated qualification record, with nine fields in this
            // column order.
            TT_PreQualification_Details.Columns.Add("Exam_Name", typeof(string));
            TT_PreQualification_Details.Columns.Add("Board_Name", typeof(string));
            TT_PreQualification_Details.Columns.Add("PassingYear", typeof(string));
            TT_PreQualification_Details.Columns.Add("Subject", typeof(string));
            TT_PreQualification_Details.Columns.Add("ObtMarks", typeof(string));
            TT_PreQualification_Details.Columns.Add("MaxMarks", typeof(string));
            TT_PreQualification_Details.Columns.Add("Rollno", typeof(string));
            TT_PreQualification_Details.Columns.Add("SubjectName", typeof(string));
            TT_PreQualification_Details.Columns.Add("Result_Status", typeof(string));

            // Holds one row per selected paper, made from the paper ID and its paper type.
            dt_QP.Columns.Add("P_Type", typeof(string));
            dt_QP.Columns.Add("FK_Paper_ID", typeof(string));
            dt_QP.Columns.Add("Created_IP_Details", typeof(string));

            // These three columns are added after the others, so they are the last columns of
            // TT_Student_Details.
            TT_Student_Details.Columns.Add("payment_mode", typeof(string));
            TT_Student_Details.Columns.Add("Phy_HandiPerc", typeof(string));
            TT_Student_Details.Columns.Add("PhCertificate", typeof(string));

            // The checks run in order: an empty Paper_ID is reported first, then a missing
            // PaymentMode session value. Either one leaves all three tables without rows and skips
            // the save.
            if (Collect_Data.Paper_ID == "")
            { msg = "Subject / Paper is not proper selected!"; }
            else if (HttpContext.Current.Session["PaymentMode"] == null)
            { msg = "Session expired, please open the form again!"; }
            else
            {
                // Paper_ID is a comma-separated list of "paperId#type" pairs. For example,
                // "101#T,102#P," gives rows (T,101) and (P,102), and the trailing empty entry is
                // skipped. Each pair needs a '#' or index 1 throws.
                string[] SUBJECT_QP_SP = Collect_Data.Paper_ID.Split(new char[] { ',' });
                foreach (string ss in SUBJECT_QP_SP)
                {
                    if (ss != "")
                    {
                        DataRow DataRow_QP = dt_QP.NewRow();
                        string[] SUBJECT_QP_SP_1 = ss.Split(new char[] { '#' });
                        DataRow_QP["P_Type"] = SUBJECT_QP_SP_1[1];
                        DataRow_QP["FK_Paper_ID"] = SUBJECT_QP_SP_1[0];
                        DataRow_QP["Created_IP_Details"] = Collect_Data.Created_IP_Details;
                        dt_QP.Rows.Add(DataRow_QP);
                    }
                }

                DataRow DataRow_Student_Details = TT_Student_Details.NewRow();
                DataRow_Student_Details["Enrollment_No"] = Collect_Data.Enrollment_No;
                DataRow_Student_Details["Course_Type"] = Collect_Data.Course_Type;
                DataRow_Student_Details["FK_Course_ID"] = Collect_Data.Course_ID;
                DataRow_Student_Details["Course_Code"] = Collect_Data.Course_Code;
                DataRow_Student_Details["Course_Name"] = Collect_Data.Course_Name;
                DataRow_Student_Details["Year_Part"] = Collect_Data.Year_Part;
                DataRow_Student_Details["Student_Type"] = Collect_Data.Student_Type;
                DataRow_Student_Details["Student_Name_English"] = Collect_Data.Student_Name_English;
                DataRow_Student_Details["Student_Name_Hindi"] = Collect_Data.Student_Name_Hindi;
                DataRow_Student_Details["Father_Name_English"] = Collect_Data.Father_Name_English;
                DataRow_Student_Details["Father_Name_Hindi"] = Collect_Data.Father_Name_Hindi;
                DataRow_Student_Details["Mother_Name_English"] = Collect_Data.Mother_Name_English;
                DataRow_Student_Details["Mother_Name_Hindi"] = Collect_Data.Mother_Name_Hindi;
                DataRow_Student_Details["College_Code"] = Collect_Data.College_Code;
                DataRow_Student_Details["College_Name"] = Collect_Data.College_Name;
                DataRow_Student_Details["DOB"] = Collect_Data.DOB;
                DataRow_Student_Details["Gender"] = Collect_Data.Gender;
                DataRow_Student_Details["Category"] = Collect_Data.Category;
                DataRow_Student_Details["Mobile_No"] = Collect_Data.Mobile_No;
                DataRow_Student_Details["Email_ID"] = Collect_Data.Email_ID;
                DataRow_Student_Details["Medium"] = Collect_Data.Medium;
                DataRow_Student_Details["House_No"] = Collect_Data.House_No;
                DataRow_Student_Details["Street_Village"] = Collect_Data.Street_Village;
                DataRow_Student_Details["Post_Office"] = Collect_Data.Post_Office;
                DataRow_Student_Details["District_City"] = Collect_Data.District_City;
                DataRow_Student_Details["State"] = Collect_Data.State;
                DataRow_Student_Details["PinCode"] = Collect_Data.PinCode;
                DataRow_Student_Details["Student_Photo"] = Collect_Data.Student_Photo;
                DataRow_Student_Details["Student_Signature"] = Collect_Data.Student_Signature;
                // Practical_Carry is always stored as an empty string, whatever the client sent.
                DataRow_Student_Details["Practical_Carry"] = "";
                DataRow_Student_Details["Religion"] = Collect_Data.Religion;
                DataRow_Student_Details["Sub_Category"] = Collect_Data.Sub_Category;
                DataRow_Student_Details["Aadhar_No"] = Collect_Data.Aadhar_No;
                DataRow_Student_Details["Tehsil_Code"] = Collect_Data.Tehsil_Code;
                DataRow_Student_Details["Tehsil"] = Collect_Data.Tehsil;
                DataRow_Student_Details["Created_IP_Details"] = Collect_Data.Created_IP_Details;
                DataRow_Student_Details["EXAM_FEE"] = Collect_Data.EXAM_FEE;
                DataRow_Student_Details["P_DUE_FEE"] = Collect_Data.P_DUE_FEE;
                DataRow_Student_Details["PRAC_FEE"] = Collect_Data.PRAC_FEE;
                DataRow_Student_Details["P_PRAC_TR_FEE"] = Collect_Data.P_PRAC_TR_FEE;
                DataRow_Student_Details["ENROLL_FEE"] = Collect_Data.ENROLL_FEE;
                DataRow_Student_Details["ELIG_FEE"] = Collect_Data.ELIG_FEE;
                DataRow_Student_Details["SPORT_FEE"] = Collect_Data.SPORT_FEE;
                DataRow_Student_Details["DEVP_FEE"] = Collect_Data.DEVP_FEE; 
                DataRow_Student_Details["PH"] = Collect_Data.PH;
                // The assignments from here to Created_IP_Details write the same values again as
                // the ones above, so the row content does not change.
                DataRow_Student_Details["District_City"] = Collect_Data.District_City;
                DataRow_Student_Details["State"] = Collect_Data.State;
                DataRow_Student_Details["PinCode"] = Collect_Data.PinCode;
                DataRow_Student_Details["Student_Photo"] = Collect_Data.Student_Photo;
                DataRow_Student_Details["Student_Signature"] = Collect_Data.Student_Signature;
                DataRow_Student_Details["Tehsil"] = Collect_Data.Tehsil;
                DataRow_Student_Details["Created_IP_Details"] = Collect_Data.Created_IP_Details;
                // The session value is known to be non-null here because the check at the start of
                // this branch already required it.
                DataRow_Student_Details["payment_mode"] = HttpContext.Current.Session["PaymentMode"].ToString();
                DataRow_Student_Details["Phy_HandiPerc"] = Collect_Data.Phy_HandiPerc;
                DataRow_Student_Details["PhCertificate"] = Collect_Data.PhCertificate;

                TT_Student_Details.Rows.Add(DataRow_Student_Details);

                // Qlf_Array holds records separated by '^', and empty records are dropped. Each
                // record needs nine comma-separated fields, in the order of
                // TT_PreQualification_Details. For example,
                // "10th,BoardA,2019,ALL,450,500,123,All,Pass^" yields one row.
                string[] PreQualification_Details = Collect_Data.Qlf_Array.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string stPreQual in PreQualification_Details)
                {
                    string[] stPreQual_Sp = stPreQual.Split(new char[] { ',' });
                    DataRow DataRow_PreQualification_Details = TT_PreQualification_Details.NewRow();
                    DataRow_PreQualification_Details["Exam_Name"] = stPreQual_Sp[0];
                    DataRow_PreQualification_Details["Board_Name"] = stPreQual_Sp[1];
                    DataRow_PreQualification_Details["PassingYear"] = stPreQual_Sp[2];
                    DataRow_PreQualification_Details["Subject"] = stPreQual_Sp[3];
                    DataRow_PreQualification_Details["ObtMarks"] = stPreQual_Sp[4];
                    DataRow_PreQualification_Details["MaxMarks"] = stPreQual_Sp[5];
                    DataRow_PreQualification_Details["Rollno"] = stPreQual_Sp[6];
                    DataRow_PreQualification_Details["SubjectName"] = stPreQual_Sp[7];
                    DataRow_PreQualification_Details["Result_Status"] = stPreQual_Sp[8];
                    TT_PreQualification_Details.Rows.Add(DataRow_PreQualification_Details);
                }
            }
            // A validation message is returned as a one-row "Table" with a msg column. In that
            // case the data layer is never called.
            if (msg != "")
            {
                ds.Tables.Clear();
                dt.Rows.Add(msg);
                ds.Tables.Add(dt);
            }
            else
            {
                // All three tables and the marksheet values travel together on Cls, so the data
                // layer receives the whole registration in a single call.
                Cls.Action = "student_registration";
                Cls.TT_Student_Details = TT_Student_Details;
                Cls.TT_PreQualification_Details = TT_PreQualification_Details;
                Cls.TT_Subject_Paper_Details = dt_QP;
                Cls.marksheet1 = marksheet1;
                Cls.marksheet2 = marksheet2;
                Cls.marksheet3 = marksheet3;
                // Empty, null, "no" and "NO" all become "FRESH". The comparison is case-sensitive,
                // so a value such as "No" is passed on unchanged.
                if (Ordnance_Type == "" || Ordnance_Type == "no" || Ordnance_Type == null || Ordnance_Type == "NO")
                {
                    Ordnance_Type = "FRESH";
                }
                Cls.Ordnance_Type = Ordnance_Type;
                ds = obj_Exam_Registration.Get_Set_Student_Details(Cls);
                // The ID is rewritten only when the first table has a row, its msg is empty and
                // PK_Registration_ID is non-empty. A non-empty msg is returned as it is.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["msg"].ToString() == "")
                    {
                        if (ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString() != "")
                        {
                            // Replaces the raw ID with the value returned by cc.EncodeTo64.
                            // AcceptChanges then commits the edit on the table before it is
                            // serialized.
                            ds.Tables[0].Rows[0]["PK_Registration_ID"] = cc.EncodeTo64(ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString());
                            ds.Tables[0].AcceptChanges();
                            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
                        }
                    }
                }
            }
            // Reached on validation errors, on data layer messages and on results where the ID was
            // not rewritten. The DataSet is serialized exactly as it stands.
            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }
        #endregion

        /// <summary>
        /// Holds the registration form posted as JSON to Student_Registration. All properties are
        /// strings, so numbers and dates arrive as text and are copied into the string columns
        /// without conversion.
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
            public string PinCode { get; set;}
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
            public string Paper_ID { get; set; }
            public string P_Type { get; set; }
            public string Qlf_Array { get; set; }
            public string Pre_Roll_No { get; set; }
            public string Pre_Result_Status { get; set; }
            public string Phy_HandiPerc { get; set; }
            public string PhCertificate { get; set; }
            public string Last_RollNo { get; set; }
            public string Sub_Category_Per { get; set; }
            public string Student_Certificate { get; set; }
            public string marksheet1 { get; set; }
            public string marksheet2 { get; set; }
        }
    }
}
