/*
 * Serves an exam registration page whose client script calls static page methods to fill cascading
 * lookup lists and then submit the form. Page_Load lets a request through only when the session
 * holds a payment mode of Emitra or Paymentgateway, and redirects any other request. Each lookup
 * method writes an action code and its filters into a per-request Cls_Variable_Registration,
 * passes it to obj_Exam_Registration.Get_Master_Tbl_Details and returns the resulting DataSet as
 * JSON. Get_Subject_Papers first checks the chosen subjects against each other's deny lists.
 * Student_Registration turns the submitted JSON and delimited strings into three DataTables for
 * Get_Set_Student_Details. Both methods report rejected input as a one-row "msg" table instead of
 * a query result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;
using System.Security.Cryptography;
using System.IO;

namespace TordeNor
{
    public partial class Examination_Registration_Form : System.Web.UI.Page
    {
        /// <summary>
        /// These are instance fields set by Page_Load, so the static web methods below cannot read
        /// them and take the payment mode from Session instead.
        /// </summary>
        string payment_mode = "";
        string encData = "";
        public static string a;

        /// <summary>
        /// Page methods marked WebMethod are static and do not run this page lifecycle, so this
        /// gate covers only normal page requests.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Convert.ToString turns a missing session entry into an empty string, so a null value
            // reaches the redirect instead of throwing.
            if (Convert.ToString(Session["PaymentMode"]) == "Emitra")
            {
                payment_mode = Session["PaymentMode"].ToString();
                // In Emitra mode the session must also hold encData, because ToString on a missing
                // entry throws.
                encData = Session["encData"].ToString();
                Session["encData"] = encData;
            }
            else if (Convert.ToString(Session["PaymentMode"]) == "Paymentgateway")
            {
                payment_mode = Session["PaymentMode"].ToString();
            }
            else
            {
                // Any other or missing payment mode sends the browser away, and this
                // Response.Redirect overload ends the current request.
                Response.Redirect("http://exam-portal.example/");
            }
        }
        /// <summary>
        /// Creates one Cls_Variable_Registration per HTTP request on first use and caches it in
        /// HttpContext.Items. Concurrent calls therefore never share it, while every property set
        /// during a request stays visible for the rest of that request. Properties a method does
        /// not set keep the class defaults.
        /// </summary>
        private static Cls_Variable_Registration Cls { get { return (Cls_Variable_Registration)(HttpContext.Current.Items["Registration_Form_Cls"] ?? (HttpContext.Current.Items["Registration_Form_Cls"] = new Cls_Variable_Registration())); } }
        private static Common_Code cc = new Common_Code();
        /// <summary>
        /// A single data-layer instance is shared by every request and thread. Each web method
        /// hands it that request's own Cls.
        /// </summary>
        private static DL_Examination_Registration_Form obj_Exam_Registration = new DL_Examination_Registration_Form();
        /// <summary>
        /// The static initializer runs once, when the class is first used, so Page_Name keeps the
        /// file name of whichever request path was current then. For example, a request to
        /// /Examination_Registration_Form.aspx gives "Examination_Registration_Form.aspx".
        /// </summary>
        private static string Page_Name = Path.GetFileName(HttpContext.Current.Request.FilePath);

        #region Get Master Table Values (Course,Category,Tehsil)

        #region Get Course Type
        /// <summary>
        /// Every lookup below follows these steps: set Cls.Action to choose the query in
        /// Get_Master_Tbl_Details, copy the filters into Cls, and serialise the DataSet with
        /// Json.NET. Json.NET writes each table as a property named after the table, holding an
        /// array of row objects.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Course_Type()
        {
            Cls.Action = "get_course_type";
            Cls.Page_Name = Page_Name;
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);
            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }
        #endregion

        #region Get Course Name
        /// <summary>
        /// Follows the same path as Get_Course_Type, with Course_Type added as a filter.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Course_Name(string Course_Type)
        {
            Cls.Action = "get_course_name";
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }
        #endregion

        #region Get Student Type
        /// <summary>
        /// Filters by Course_ID alone.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Student_Type(string Course_ID)
        {
            Cls.Action = "get_student_type";
            Cls.Course_ID = Course_ID;
            Cls.Page_Name = Page_Name;
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #region Get Year_Part
        /// <summary>
        /// Filters by Course_Code, not Course_ID, together with Course_Type.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Year_Part(string Course_Code, string Course_Type)
        {
            Cls.Action = "get_year_part";
            Cls.Course_Code = Course_Code;
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #region Get College Name
        /// <summary>
        /// Gender is compared after ToUpper, so the case of the input does not matter. A value
        /// matching none of the three branches is passed on unchanged. A null Gender or
        /// Student_Type throws at ToUpper. This method does not set Cls.Page_Name.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_College_Name(string Course_ID, string District_ID, string Gender, string Student_Type)
        {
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
            Cls.Action = "get_course_college";
            Cls.Course_ID = Course_ID;
            Cls.District_ID = District_ID;
            Cls.Gender = Gender;
            // Student_Type is upper-cased here, whereas Get_Subject_Group passes it as received.
            Cls.Student_Type = Student_Type.ToUpper();
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #region Get Subject_Group
        /// <summary>
        /// Gender and Student_Type are passed on exactly as received.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Subject_Group(string Course_ID, string College_Code, string Student_Type, string Gender)
        {
            Cls.Action = "get_subject_group";
            Cls.Course_ID = Course_ID;
            Cls.College_Code = College_Code;
            Cls.Student_Type = Student_Type;
            Cls.Gender = Gender;
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #region Get Subject_Papers
        /// <summary>
        /// Subject_List holds '$'-separated entries, each with six '#'-separated fields in the
        /// order of the columns below: group, subject name, subject code, course, college, deny
        /// list. The method rejects the set if any chosen subject appears in another chosen
        /// subject's deny list. Otherwise it asks for the papers of all chosen codes.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Subject_Papers(string College_Code, string Course_ID, string Subject_List, string Commerce_Student,
                                                string Student_Type)
        {
            DataSet ds = new DataSet();
            string msg = "";
            DataTable dt = new DataTable();
            dt.Columns.Add("Sub_Group", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Subject_Code", typeof(string));
            dt.Columns.Add("Course_ID", typeof(string));
            dt.Columns.Add("College_Code", typeof(string));
            dt.Columns.Add("Subject_Code_Deny", typeof(string));
            // Empty entries, such as the one after a trailing '$', are skipped. Every other entry
            // needs at least six '#' fields, or the indexing throws.
            string[] Sub_List = Subject_List.Split('$');
            foreach (string item_Sub_List in Sub_List)
            {
                if (item_Sub_List != "")
                {
                    string[] item_Sub = item_Sub_List.Split('#');
                    dt.Rows.Add(item_Sub[0], item_Sub[1], item_Sub[2], item_Sub[3], item_Sub[4], item_Sub[5]);
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // In a DataTable LIKE, "[[]" and "[]]" match literal brackets, so the expression
                // finds rows whose deny list contains "[code]". For example, if row A has code 101
                // and row B has deny list "[101][205]", checking A finds B. A row whose deny list
                // holds its own code also matches itself.
                string strExpr = "Subject_Code_Deny Like '%[[]" + dt.Rows[i]["Subject_Code"].ToString() + "[]]%'";

                DataRow[] foundRows = dt.Select(strExpr); // find those rows

                if (foundRows.Length != 0)
                {
                    // ItemArray[1] is the Subject column of the first denying row, giving e.g.
                    // "Subject: A is not allowed with B". The loop stops at the first conflict, so
                    // only one message is returned.
                    msg = "Subject: " + dt.Rows[i]["Subject"].ToString() + " is not allowed with " + foundRows[0].ItemArray[1].ToString();
                    break;
                }
            }
            ds.Tables.Clear();
            if (msg != "")
            {
                DataTable dt_Msg = new DataTable();
                // The message table is named "Table", so the client reads the message under the
                // "Table" key in the serialised JSON.
                dt_Msg.TableName = "Table";
                dt_Msg.Columns.Add("msg", typeof(string));
                dt_Msg.Rows.Add(msg);
                ds.Tables.Add(dt_Msg);
            }
            else
            {
                // The list is parsed again to collect only the subject codes.
                List<string> Sub_Code_Array = new List<string>();
                string[] Sub_List1 = Subject_List.Split('$');
                foreach (string item_Sub_List in Sub_List1)
                {
                    if (item_Sub_List != "")
                    {
                        string[] item_Sub = item_Sub_List.Split('#');
                        Sub_Code_Array.Add(item_Sub[2]);
                    }
                }
                Cls.Action = "get_subject_papers";
                Cls.College_Code = College_Code;
                Cls.Course_ID = Course_ID;
                // Codes are joined with '#'. For example, entries with codes 101 and 205 give
                // "101#205".
                Cls.Subject_Code = string.Join("#", Sub_Code_Array);
                Cls.Commerce_Student = Commerce_Student;
                Cls.Student_Type = Student_Type;
                ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #region Get State
        /// <summary>
        /// Takes no filters. Cls is new for each request, so filters from earlier calls do not
        /// carry over.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_State()
        {
            Cls.Action = "get_state";
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #region Get Tehsil
        /// <summary>
        /// Takes no filters, like Get_State.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Tehsil()
        {
            Cls.Action = "get_tehsil";
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #region Get Old_Student
        /// <summary>
        /// Looks up a previous record by course, student type and roll number.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_Old_Student(string Course_ID, string Student_Type, string Roll_No)
        {
            Cls.Action = "get_old_student";
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Roll_No = Roll_No;
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion
        
        #region Get State District
        /// <summary>
        /// Returns the districts for the given state name.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Get_State_District(string State_Name)
        {
            Cls.Action = "get_state_district";
            Cls.State_Name = State_Name;
            DataSet ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }

        #endregion

        #endregion

        #region Student_Registration
        /// <summary>
        /// Shape of the JSON the client sends to Student_Registration. Keys missing from the JSON
        /// leave the matching property null. Paper_ID and Qlf_Array carry delimited lists that
        /// Student_Registration splits itself.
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
            public string Paper_ID { get; set; }
            public string P_Type { get; set; }
            public string Qlf_Array { get; set; }
            public string Pre_Roll_No { get; set; }
            public string Pre_Result_Status { get; set; }
            public string Sub_Category_Per { get; set; }
            public string Student_Certificate { get; set; }
        }

        /// <summary>
        /// Builds three tables: dt_1 holds the single student row, dt_2 one row per previous
        /// qualification and dt_3 one row per chosen paper. The tables go to
        /// Get_Set_Student_Details together with the three marksheet strings. Rejected input
        /// returns a "msg" table and stops before any data-layer call.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string Student_Registration(string Student_Details, string marksheet1, string marksheet2, string marksheet3)
        {
          
            Student_Details obj_Student = Newtonsoft.Json.JsonConvert.DeserializeObject<Student_Details>(Student_Details);
            DataSet ds = new DataSet();
            DataTable dt_Msg = new DataTable();
            dt_Msg.TableName = "Table";
            dt_Msg.Columns.Add("msg", typeof(string));
            string msg = "";
            // The server-side IP from cc.Get_IP replaces any value the client put in the JSON, and
            // it is also stamped on every paper row.
            obj_Student.Created_IP_Details = cc.Get_IP();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            DataTable dt_3 = new DataTable();
            dt_1.Columns.Add("Enrollment_No", typeof(string));
            dt_1.Columns.Add("Course_Type", typeof(string));
            dt_1.Columns.Add("FK_Course_ID", typeof(string));
            dt_1.Columns.Add("Course_Code", typeof(string));
            dt_1.Columns.Add("Course_Name", typeof(string));
            dt_1.Columns.Add("Year_Part", typeof(string));
            dt_1.Columns.Add("Student_Type", typeof(string));
            dt_1.Columns.Add("Student_Name_English", typeof(string));
            dt_1.Columns.Add("Student_Name_Hindi", typeof(string));
            dt_1.Columns.Add("Father_Name_English", typeof(string));
            dt_1.Columns.Add("Father_Name_Hindi", typeof(string));
            dt_1.Columns.Add("Mother_Name_English", typeof(string));
            dt_1.Columns.Add("Mother_Name_Hindi", typeof(string));
            dt_1.Columns.Add("College_Code", typeof(string));
            dt_1.Columns.Add("College_Name", typeof(string));
            dt_1.Columns.Add("DOB", typeof(string));
            dt_1.Columns.Add("Gender", typeof(string));
            dt_1.Columns.Add("Category", typeof(string));
            dt_1.Columns.Add("Mobile_No", typeof(string));
            dt_1.Columns.Add("Email_ID", typeof(string));
            dt_1.Columns.Add("Medium", typeof(string));
            dt_1.Columns.Add("House_No", typeof(string));
            dt_1.Columns.Add("Street_Village", typeof(string));
            dt_1.Columns.Add("Post_Office", typeof(string));
            dt_1.Columns.Add("District_City", typeof(string));
            dt_1.Columns.Add("State", typeof(string));
            dt_1.Columns.Add("PinCode", typeof(string));
            dt_1.Columns.Add("Student_Photo", typeof(string));
            dt_1.Columns.Add("Student_Signature", typeof(string));
            dt_1.Columns.Add("Practical_Carry", typeof(string));
            dt_1.Columns.Add("Religion", typeof(string));
            dt_1.Columns.Add("Sub_Category", typeof(string));
            dt_1.Columns.Add("Aadhar_No", typeof(string));
            dt_1.Columns.Add("Tehsil_Code", typeof(string));
            dt_1.Columns.Add("Tehsil", typeof(string));
            dt_1.Columns.Add("Created_IP_Details", typeof(string));
            dt_1.Columns.Add("EXAM_FEE", typeof(string));
            dt_1.Columns.Add("P_DUE_FEE", typeof(string));
            dt_1.Columns.Add("PRAC_FEE", typeof(string));
            dt_1.Columns.Add("P_PRAC_TR_FEE", typeof(string));
            dt_1.Columns.Add("ENROLL_FEE", typeof(string));
            dt_1.Columns.Add("ELIG_FEE", typeof(string));
            dt_1.Columns.Add("SPORT_FEE", typeof(string));
            dt_1.Columns.Add("DEVP_FEE", typeof(string));
            dt_1.Columns.Add("PH", typeof(string));
          
            dt_2.Columns.Add("Exam_Name", typeof(string));
            dt_2.Columns.Add("Board_Name", typeof(string));
            dt_2.Columns.Add("PassingYear", typeof(string));
            dt_2.Columns.Add("Subject", typeof(string));
            dt_2.Columns.Add("ObtMarks", typeof(string));
            dt_2.Columns.Add("MaxMarks", typeof(string));
            dt_2.Columns.Add("Rollno", typeof(string));
            dt_2.Columns.Add("SubjectName", typeof(string));
            dt_2.Columns.Add("Result_Status", typeof(string));

            dt_3.Columns.Add("P_Type", typeof(string));
            dt_3.Columns.Add("FK_Paper_ID", typeof(string));
            dt_3.Columns.Add("Created_IP_Details", typeof(string));

            // These columns are added after the others, so payment_mode, Sub_Category_Per and
            // Student_Certificate come last in dt_1's column order.
            dt_1.Columns.Add("payment_mode", typeof(string));

            dt_1.Columns.Add("Sub_Category_Per", typeof(string));
            dt_1.Columns.Add("Student_Certificate", typeof(string));
            // Checks run in this order: an empty Paper_ID is reported before an expired session.
            if (obj_Student.Paper_ID == "")
            {
                msg = "Subject / Paper is not proper selected!";
            }
            else if (HttpContext.Current.Session["PaymentMode"] == null)
            {
                msg = "Session expired, please open the form again!";
            }
            else
            {
                // Paper_ID holds comma-separated "paperId#type" pairs. For example, "12#T,15#P,"
                // gives rows (T, 12) and (15, P) becomes (P, 15), and the trailing empty entry is
                // skipped. A pair without '#' throws.
                string[] Paper_Id = obj_Student.Paper_ID.Split(',');
              
                foreach (string item_Paper in Paper_Id)
                {
                    if (item_Paper != "")
                    {
                        DataRow row1 = dt_3.NewRow();
                        string[] item_Paper_Sub = item_Paper.Split('#');
                        row1["P_Type"] = item_Paper_Sub[1];
                        row1["FK_Paper_ID"] = item_Paper_Sub[0];
                        row1["Created_IP_Details"] = obj_Student.Created_IP_Details;
                        dt_3.Rows.Add(row1);
                    }
                }
               
                DataRow row = dt_1.NewRow();
                row["Enrollment_No"] = obj_Student.Enrollment_No;
                row["Course_Type"] = obj_Student.Course_Type;
                row["FK_Course_ID"] = obj_Student.Course_ID;
                row["Course_Code"] = obj_Student.Course_Code;
                row["Course_Name"] = obj_Student.Course_Name;
                row["Year_Part"] = obj_Student.Year_Part;
                row["Student_Type"] = obj_Student.Student_Type;
                row["Student_Name_English"] = obj_Student.Student_Name_English;
                row["Student_Name_Hindi"] = obj_Student.Student_Name_Hindi;
                row["Father_Name_English"] = obj_Student.Father_Name_English;
                row["Father_Name_Hindi"] = obj_Student.Father_Name_Hindi;
                row["Mother_Name_English"] = obj_Student.Mother_Name_English;
                row["Mother_Name_Hindi"] = obj_Student.Mother_Name_Hindi;
                row["College_Code"] = obj_Student.College_Code;
                row["College_Name"] = obj_Student.College_Name;
                row["DOB"] = obj_Student.DOB;
                row["Gender"] = obj_Student.Gender;
                row["Category"] = obj_Student.Category;
                row["Mobile_No"] = obj_Student.Mobile_No;
                row["Email_ID"] = obj_Student.Email_ID;
                row["Medium"] = obj_Student.Medium;
                row["House_No"] = obj_Student.House_No;
                row["Street_Village"] = obj_Student.Street_Village;
                row["Post_Office"] = obj_Student.Post_Office;
                row["District_City"] = obj_Student.District_City;
                row["State"] = obj_Student.State;
                row["PinCode"] = obj_Student.PinCode;
                row["Student_Photo"] = obj_Student.Student_Photo;
                row["Student_Signature"] = obj_Student.Student_Signature;
                // Practical_Carry is always sent as an empty string and has no matching
                // Student_Details property.
                row["Practical_Carry"] = "";
                row["Religion"] = obj_Student.Religion;
                row["Sub_Category"] = obj_Student.Sub_Category;
                row["Aadhar_No"] = obj_Student.Aadhar_No;
                row["Tehsil_Code"] = obj_Student.Tehsil_Code;
                row["Tehsil"] = obj_Student.Tehsil;
                row["Created_IP_Details"] = obj_Student.Created_IP_Details;
                row["EXAM_FEE"] = obj_Student.EXAM_FEE;
                row["P_DUE_FEE"] = obj_Student.P_DUE_FEE;
                row["PRAC_FEE"] = obj_Student.PRAC_FEE;
                row["P_PRAC_TR_FEE"] = obj_Student.P_PRAC_TR_FEE;
                row["ENROLL_FEE"] = obj_Student.ENROLL_FEE;
                row["ELIG_FEE"] = obj_Student.ELIG_FEE;
                row["SPORT_FEE"] = obj_Student.SPORT_FEE;
                row["DEVP_FEE"] = obj_Student.DEVP_FEE;
                row["PH"] = obj_Student.PH;
               
                row["District_City"] = obj_Student.District_City;
                row["State"] = obj_Student.State;
                row["PinCode"] = obj_Student.PinCode;
                row["Student_Photo"] = obj_Student.Student_Photo;
                row["Student_Signature"] = obj_Student.Student_Signature;
               
                row["Tehsil"] = obj_Student.Tehsil;
                row["Created_IP_Details"] = obj_Student.Created_IP_Details;

                // The payment mode comes from the session, not from the client's JSON. The check
                // above guarantees it is not null here.
                row["payment_mode"] = HttpContext.Current.Session["PaymentMode"].ToString();

                row["Sub_Category_Per"] = obj_Student.Sub_Category_Per;
                row["Student_Certificate"] = obj_Student.Student_Certificate;

                dt_1.Rows.Add(row);

                // Qlf_Array holds '^'-separated qualification records, each with nine
                // comma-separated fields in dt_2's column order. RemoveEmptyEntries drops the gaps
                // left by leading, trailing or doubled '^'. A record with fewer than nine fields
                // throws.
                string[] Subjects = obj_Student.Qlf_Array.Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
              
                foreach (string item_Subjects in Subjects)
                {
                    string[] item_Subjects_data = item_Subjects.Split(',');
                    DataRow row2 = dt_2.NewRow();
                    row2["Exam_Name"] = item_Subjects_data[0];
                    row2["Board_Name"] = item_Subjects_data[1];
                    row2["PassingYear"] = item_Subjects_data[2];
                    row2["Subject"] = item_Subjects_data[3];
                    row2["ObtMarks"] = item_Subjects_data[4];
                    row2["MaxMarks"] = item_Subjects_data[5];
                    row2["Rollno"] = item_Subjects_data[6];
                    row2["SubjectName"] = item_Subjects_data[7];
                    row2["Result_Status"] = item_Subjects_data[8];
                    dt_2.Rows.Add(row2);
                }
            }
            // Validation messages skip the data layer completely and return the one-row "msg"
            // table.
            if (msg != "")
            {
                ds.Tables.Clear();
                dt_Msg.Rows.Add(msg);
                ds.Tables.Add(dt_Msg);
            }
            else
            {
                // Cls carries the three tables and the marksheet strings into
                // Get_Set_Student_Details under the "student_registration" action.
                Cls.Action = "student_registration";
                Cls.TT_Student_Details = dt_1;
                Cls.TT_PreQualification_Details = dt_2;
                Cls.TT_Subject_Paper_Details = dt_3;


                Cls.marksheet1 = marksheet1;
                Cls.marksheet2 = marksheet2;
                Cls.marksheet3 = marksheet3;


                ds = obj_Exam_Registration.Get_Set_Student_Details(Cls);
                // Success means the first row has an empty msg and a non-empty PK_Registration_ID.
                // In that case the ID is replaced with the value from cc.EncodeTo64 before
                // serialising. Tables[0] throws if the data layer returns no tables.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["msg"].ToString() == "")
                    {
                        if (ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString() != "")
                        {
                            ds.Tables[0].Rows[0]["PK_Registration_ID"] = cc.EncodeTo64(ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString());
                            // AcceptChanges commits the edited ID, so the row is marked unchanged.
                            ds.Tables[0].AcceptChanges();
                            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
                        }
                    }
                }
               
            }
            // In every other case the data layer's DataSet is returned as it is, so a non-empty
            // msg from it reaches the client unchanged.
            return Newtonsoft.Json.JsonConvert.SerializeObject(ds);
        }



        #endregion
    }
}
