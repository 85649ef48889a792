/*
 * Serves the AJAX back end of a senior examination registration page: each static web method fills
 * fields on a request-scoped registration variables object, tags it with an Action string, hands
 * it to the shared data-layer object and returns the resulting DataSet as JSON. The dropdown
 * methods cascade in order (course type, course name, student type, year part, college, subject
 * group, papers), with each call's answer feeding the next call's arguments from the client.
 * Get_Subject_Papers checks the chosen subjects against one another before asking for papers.
 * Student_Registration turns the posted JSON into three tables (student row, prior qualifications,
 * chosen papers) and submits them in one data-layer call. Page_Load lets the page render only when
 * the session holds one of two accepted payment modes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web.Services;
using Newtonsoft.Json;
using DL_RENRONO;

namespace TordeNor
{
    public partial class Examination_Registration_Senior : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the payment mode that Page_Load copies from the session for this page instance;
        /// the web methods are static and read Session["PaymentMode"] directly instead.
        /// </summary>
        string payment_mode = "";
        /// <summary>
        /// Lazily creates one registration variables object per HTTP request and caches it in
        /// HttpContext.Items, so the static web methods share it within a call but never across
        /// requests or threads; fields set by an earlier AJAX call do not carry over, so each
        /// method must set everything its action needs.
        /// </summary>
        static DL_RENRONO.Cls_Variable_Registration Cls { get { return (DL_RENRONO.Cls_Variable_Registration)(HttpContext.Current.Items["Senior_Cls"] ?? (HttpContext.Current.Items["Senior_Cls"] = new DL_RENRONO.Cls_Variable_Registration())); } }
        /// <summary>
        /// Shared by all requests because it is static; used here for the caller's IP and for
        /// encoding the new registration ID.
        /// </summary>
        static Common_Code cc = new Common_Code();
        /// <summary>
        /// A single data-layer instance used by every request; every method funnels through its
        /// Get_Master_Tbl_Details or Get_Set_Student_Details.
        /// </summary>
        static DL_RENRONO.DL_Examination_Registration_Senior obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration_Senior();
        /// <summary>
        /// Evaluated once, when the class is first initialised, from whichever request is current
        /// at that moment, and then reused for all later calls.
        /// </summary>
        static string Page_Name = Path.GetFileName(HttpContext.Current.Request.FilePath);
        /// <summary>
        /// Compares with Convert.ToString so a missing session key becomes an empty string rather
        /// than throwing; the two accepted values are matched exactly, case included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Convert.ToString(Session["PaymentMode"]) == "Emitra")
            {
                payment_mode = Session["PaymentMode"].ToString();
            }
            else if (Convert.ToString(Session["PaymentMode"]) == "Paymentgateway")
            {
                payment_mode = Session["PaymentMode"].ToString();
            }
            else
            {
                // Any other value, including no value, sends the browser away before the form
                // renders; Response.Redirect ends the response here.
                Response.Redirect("http://exam-portal.example/");
            }
        
        }

        [WebMethod]
        public static string Get_Course_Type()
        {
            // The Action string picks which lookup the data layer runs; the same object and method
            // serve every dropdown.
            Cls.Action = "get_course_type";
            Cls.Page_Name = Page_Name;
            // Json.NET writes a DataSet as an object keyed by table name with an array of row
            // objects per table, which is the shape every method here returns.
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Course_Name(string Course_Type)
        {
            Cls.Action = "get_course_name";
            // Course_Type comes from the value the client picked from the Get_Course_Type result.
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Student_Type(string Course_ID)
        {
            Cls.Action = "get_student_type";
            Cls.Course_ID = Course_ID;
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Year_Part(string Course_Code, string Course_Type)
        {
            Cls.Action = "get_year_part";
            // Year parts are looked up by course code and course type together, not by Course_ID.
            Cls.Course_Code = Course_Code;
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        private string Lastrollno = "";
        [WebMethod]
        public static string Get_Old_Student(string Course_ID, string Student_Type, string Roll_No, string Course_Code, string Ordnance_Type)
        {
            // Looks up an existing student by course, student type and roll number for pre-filling
            // the form.
            Cls.Action = "get_old_student";
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Roll_No = Roll_No;
            // Keeps the roll number in the session so later requests in the same session can read
            // it.
            HttpContext.Current.Session["Roll_No"] = Roll_No;
            Cls.Course_Code = Course_Code;
            // The client sends "no" when no ordnance type applies; it is passed to the data layer
            // as an empty string, any other value unchanged.
            if (Ordnance_Type == "no")
                Ordnance_Type = "";
            Cls.Ordnance_Type = Ordnance_Type;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_College_Name(string Course_ID, string District_ID, string Gender, string Student_Type)
        {
            Cls.Action = "get_course_college";
            Cls.Course_ID = Course_ID;
            Cls.District_ID = District_ID;
            // Only the comparison is case-insensitive: "male" or "MALE" is sent on as "FEMALE",
            // "female" as "MALE", any spelling of transgender as "TRANSGENDER", and any other
            // value (including empty) unchanged in its original case; a null Gender throws on
            // ToUpper.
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
            // Student type is uppercased here but passed as given in the other lookups.
            Cls.Student_Type = Student_Type.ToUpper();
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Subject_Group(string Course_ID, string College_Code, string Student_Type, string Gender)
        {
            // Subject groups depend on the chosen college and the student's gender as well as the
            // course.
            Cls.Action = "get_subject_group";
            Cls.Course_ID = Course_ID;
            Cls.College_Code = College_Code;
            Cls.Student_Type = Student_Type;
            Cls.Gender = Gender;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }


        [WebMethod]
        public static string Get_Subject_Papers(string College_Code, string Course_ID, string Subject_List,string Commerce_Student, string Student_Type)
        {
            // Returns either a one-table error DataSet with a "msg" column or the data layer's
            // paper list, so the client checks for msg first.
            DataSet ds = new DataSet();

            string msg = "";
            DataTable dt = new DataTable();
            dt.Columns.Add("Sub_Group", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Subject_Code", typeof(string));
            dt.Columns.Add("Course_ID", typeof(string));
            dt.Columns.Add("College_Code", typeof(string));
            dt.Columns.Add("Subject_Code_Deny", typeof(string));

            // Subject_List is '$'-separated entries of six '#'-separated fields: group, subject
            // name, subject code, course ID, college code and a deny list; empty entries, such as
            // after a trailing '$', are skipped, while an entry with fewer than six fields throws
            // IndexOutOfRangeException.
            string[] Subjectlist = Subject_List.Split('$');
            foreach (string Sub_List in Subjectlist)
            {
                if (Sub_List != "")
                {
                    string[] values = Sub_List.Split('#');
                    dt.Rows.Add(values[0], values[1], values[2], values[3], values[4], values[5]);
                }
            }

            for (int a = 0; a < dt.Rows.Count; a++)
            {
                // The deny column holds codes wrapped in square brackets; in a DataTable filter
                // "[[]" and "[]]" match literal brackets, so code 101 becomes the pattern
                // '%[101]%' and matches a row whose deny list contains "[101]", but not "[1010]".
                string query = "Subject_Code_Deny Like '%[[]" + dt.Rows[a]["Subject_Code"].ToString() + "[]]%'";
                // The search covers every chosen row, so the conflict is found whichever of the
                // two subjects carries the deny entry.
                DataRow[] Results = dt.Select(query);
                if (Results.Length > 0)
                {
                    // ItemArray[1] is the Subject column of the first denying row; e.g. chosen
                    // History (code 101) and Geography with deny "[101]" gives "Subject: History
                    // is not allowed with Geography".
                    msg = "Subject: " + dt.Rows[a]["Subject"].ToString() + " is not allowed with " + Results[0].ItemArray[1].ToString() + "";
                    // Only the first conflict is reported; the remaining rows are not checked.
                    break;
                }
            }

            ds.Tables.Clear();
            if (msg != "")
            {
                // Named "Table" with a single "msg" column so the JSON is
                // {"Table":[{"msg":"..."}]}, the same error shape Student_Registration produces.
                DataTable dtable = new DataTable();
                dtable.TableName = "Table";
                dtable.Columns.Add("msg", typeof(string));
                dtable.Rows.Add(msg);
                ds.Tables.Add(dtable);
            }
            else
            {
                // Collects only the subject codes (third field), in the order the client sent
                // them.
                List<string> list = new List<string>();
                foreach (string Sub_List in Subjectlist)
                {
                    if (Sub_List != "")
                    {
                        string[] values = Sub_List.Split('#');
                        list.Add(values[2]);
                    }
                }

                Cls.Action = "get_subject_papers";
                Cls.College_Code = College_Code;
                Cls.Course_ID = Course_ID;
                // Codes reach the data layer as one '#'-joined string, e.g. "101#205".
                Cls.Subject_Code = string.Join("#", list);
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
            // Takes no filter; the tehsil list comes back for whatever the data layer defines for
            // this action.
            Cls.Action = "get_tehsil";
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_State_District(string State_Name)
        {
            // Districts are filtered by state name, not by a state ID.
            Cls.Action = "get_state_district";
            Cls.State_Name = State_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Target type for the JSON the client posts to Student_Registration; Json.NET maps JSON
        /// keys onto these properties by name, and any key missing from the JSON leaves its
        /// property null.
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
            public string Practical_Carry { get; set; }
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
            /// <summary>
            /// Packs prior qualifications as '^'-separated records of nine comma-separated fields,
            /// read by Student_Registration in the order exam, board, year, subject, obtained,
            /// maximum, roll number, subject name, result.
            /// </summary>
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

       


        [WebMethod]
        public static string Student_Registration(string Student_Details, string Comp_Mark_1, string Comp_Mark_2, string Comp_Mark_3, string Ordnance_Type, string Exam_Type, string marksheet1, string marksheet2, string marksheet3, string marksheet4, string last_RollNo)
        {
            // Deserialised first so every later step reads the typed object; the IP is then
            // overwritten from the server side, so any value the client sends for
            // Created_IP_Details is replaced.
            Student_Details obj_Student = JsonConvert.DeserializeObject<Student_Details>(Student_Details);
            DataSet ds = new DataSet();
            DataTable dtable = new DataTable();
            dtable.TableName = "Table";
            dtable.Columns.Add("msg", typeof(string));
            string msg = "";

            obj_Student.Created_IP_Details = cc.Get_IP();

            // dt carries the single student row, dt1 the prior qualifications and dt2 the chosen
            // papers; all three are handed to the data layer together as one registration.
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            dt.Columns.Add("Enrollment_No", typeof(string));
            dt.Columns.Add("Course_Type", typeof(string));
            dt.Columns.Add("FK_Course_ID", typeof(string));
            dt.Columns.Add("Course_Code", typeof(string));
            dt.Columns.Add("Course_Name", typeof(string));
            dt.Columns.Add("Year_Part", typeof(string));
            dt.Columns.Add("Student_Type", typeof(string));
            dt.Columns.Add("Student_Name_English", typeof(string));
            dt.Columns.Add("Student_Name_Hindi", typeof(string));
            dt.Columns.Add("Father_Name_English", typeof(string));
            dt.Columns.Add("Father_Name_Hindi", typeof(string));
            dt.Columns.Add("Mother_Name_English", typeof(string));
            dt.Columns.Add("Mother_Name_Hindi", typeof(string));
            dt.Columns.Add("College_Code", typeof(string));
            dt.Columns.Add("College_Name", typeof(string));
            dt.Columns.Add("DOB", typeof(string));
            dt.Columns.Add("Gender", typeof(string));
            dt.Columns.Add("Category", typeof(string));
            dt.Columns.Add("Mobile_No", typeof(string));
            dt.Columns.Add("Email_ID", typeof(string));
            dt.Columns.Add("Medium", typeof(string));
            dt.Columns.Add("House_No", typeof(string));
            dt.Columns.Add("Street_Village", typeof(string));
            dt.Columns.Add("Post_Office", typeof(string));
            dt.Columns.Add("District_City", typeof(string));
            dt.Columns.Add("State", typeof(string));
            dt.Columns.Add("PinCode", typeof(string));
            dt.Columns.Add("Student_Photo", typeof(string));
            dt.Columns.Add("Student_Signature", typeof(string));
            dt.Columns.Add("Practical_Carry", typeof(string));
            dt.Columns.Add("Religion", typeof(string));
            dt.Columns.Add("Sub_Category", typeof(string));
            dt.Columns.Add("Aadhar_No", typeof(string));
            dt.Columns.Add("Tehsil_Code", typeof(string));
            dt.Columns.Add("Tehsil", typeof(string));
            dt.Columns.Add("Created_IP_Details", typeof(string));
            dt.Columns.Add("EXAM_FEE", typeof(string));
            dt.Columns.Add("P_DUE_FEE", typeof(string));
            dt.Columns.Add("PRAC_FEE", typeof(string));
            dt.Columns.Add("P_PRAC_TR_FEE", typeof(string));
            dt.Columns.Add("ENROLL_FEE", typeof(string));
            dt.Columns.Add("ELIG_FEE", typeof(string));
            dt.Columns.Add("SPORT_FEE", typeof(string));
            dt.Columns.Add("DEVP_FEE", typeof(string));
            dt.Columns.Add("PH", typeof(string));
           
            dt1.Columns.Add("Exam_Name", typeof(string));
            dt1.Columns.Add("Board_Name", typeof(string));
            dt1.Columns.Add("PassingYear", typeof(string));
            dt1.Columns.Add("Subject", typeof(string));
            dt1.Columns.Add("ObtMarks", typeof(string));
            dt1.Columns.Add("MaxMarks", typeof(string));
            dt1.Columns.Add("Rollno", typeof(string));
            dt1.Columns.Add("SubjectName", typeof(string));
            dt1.Columns.Add("Result_Status", typeof(string));

            dt2.Columns.Add("P_Type", typeof(string));
            dt2.Columns.Add("FK_Paper_ID", typeof(string));
            dt2.Columns.Add("Created_IP_Details", typeof(string));
            // These three columns are added to dt, not dt2, so they sit after PH at the end of the
            // student table's column order.
            dt.Columns.Add("payment_mode", typeof(string));
            dt.Columns.Add("Phy_HandiPerc", typeof(string));
            dt.Columns.Add("PhCertificate", typeof(string));

            // Validation runs before any table is filled: an empty paper selection or an expired
            // session yields the message path and no data-layer call.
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
                // Paper_ID is comma-separated "paperID#type" pairs, e.g. "12#T,15#P" gives two
                // rows (12,T) and (15,P), each stamped with the caller's IP; a pair without '#'
                // throws IndexOutOfRangeException.
                string[] Paper_List = obj_Student.Paper_ID.Split(',');
                foreach (string Sub_List in Paper_List)
                {
                    if (Sub_List != "")
                    {
                        DataRow dr2 = dt2.NewRow();
                        string[] values = Sub_List.Split('#');
                        dr2["P_Type"] = values[1];
                        dr2["FK_Paper_ID"] = values[0];
                        dr2["Created_IP_Details"] = obj_Student.Created_IP_Details;
                        dt2.Rows.Add(dr2);
                    }
                }

                DataRow dr = dt.NewRow();
                dr["Enrollment_No"] = obj_Student.Enrollment_No;
                dr["Course_Type"] = obj_Student.Course_Type;
                dr["FK_Course_ID"] = obj_Student.Course_ID;
                dr["Course_Code"] = obj_Student.Course_Code;
                dr["Course_Name"] = obj_Student.Course_Name;
                dr["Year_Part"] = obj_Student.Year_Part;
                dr["Student_Type"] = obj_Student.Student_Type;
                dr["Student_Name_English"] = obj_Student.Student_Name_English;
                dr["Student_Name_Hindi"] = obj_Student.Student_Name_Hindi;
                dr["Father_Name_English"] = obj_Student.Father_Name_English;
                dr["Father_Name_Hindi"] = obj_Student.Father_Name_Hindi;
                dr["Mother_Name_English"] = obj_Student.Mother_Name_English;
                dr["Mother_Name_Hindi"] = obj_Student.Mother_Name_Hindi;
                dr["College_Code"] = obj_Student.College_Code;
                dr["College_Name"] = obj_Student.College_Name;
                dr["DOB"] = obj_Student.DOB;
                dr["Gender"] = obj_Student.Gender;
                dr["Category"] = obj_Student.Category;
                dr["Mobile_No"] = obj_Student.Mobile_No;
                dr["Email_ID"] = obj_Student.Email_ID;
                dr["Medium"] = obj_Student.Medium;
                dr["House_No"] = obj_Student.House_No;
                dr["Street_Village"] = obj_Student.Street_Village;
                dr["Post_Office"] = obj_Student.Post_Office;
                dr["District_City"] = obj_Student.District_City;
                dr["State"] = obj_Student.State;
                dr["PinCode"] = obj_Student.PinCode;
                dr["Student_Photo"] = obj_Student.Student_Photo;
                dr["Student_Signature"] = obj_Student.Student_Signature;
                // Inverts the client flag: the text "no" is stored as "true" and every other
                // value, including null, as "false".
                if (obj_Student.Practical_Carry == "no") { obj_Student.Practical_Carry = "true"; } else { obj_Student.Practical_Carry = "false"; }
                dr["Practical_Carry"] = obj_Student.Practical_Carry;
                dr["Religion"] = obj_Student.Religion;
                dr["Sub_Category"] = obj_Student.Sub_Category;
                dr["Aadhar_No"] = obj_Student.Aadhar_No;
                dr["Tehsil_Code"] = obj_Student.Tehsil_Code;
                dr["Tehsil"] = obj_Student.Tehsil;
                dr["Created_IP_Details"] = obj_Student.Created_IP_Details;
                dr["EXAM_FEE"] = obj_Student.EXAM_FEE;
                dr["P_DUE_FEE"] = obj_Student.P_DUE_FEE;
                dr["PRAC_FEE"] = obj_Student.PRAC_FEE;
                dr["P_PRAC_TR_FEE"] = obj_Student.P_PRAC_TR_FEE;
                dr["ENROLL_FEE"] = obj_Student.ENROLL_FEE;
                dr["ELIG_FEE"] = obj_Student.ELIG_FEE;
                dr["SPORT_FEE"] = obj_Student.SPORT_FEE;
                dr["DEVP_FEE"] = obj_Student.DEVP_FEE;
                dr["PH"] = obj_Student.PH;
                dr["District_City"] = obj_Student.District_City;
                dr["State"] = obj_Student.State;
                dr["PinCode"] = obj_Student.PinCode;
                dr["Student_Photo"] = obj_Student.Student_Photo;
                dr["Student_Signature"] = obj_Student.Student_Signature;
                dr["Tehsil"] = obj_Student.Tehsil;
                dr["Created_IP_Details"] = obj_Student.Created_IP_Details;
                // Safe to call ToString here because the null case was turned away by the session
                // check above.
                dr["payment_mode"] = HttpContext.Current.Session["PaymentMode"].ToString();
                dr["Phy_HandiPerc"] = obj_Student.Phy_HandiPerc;
                dr["PhCertificate"] = obj_Student.PhCertificate;
                dt.Rows.Add(dr);


                // RemoveEmptyEntries drops empty records from leading, trailing or doubled '^';
                // each remaining record must split into at least nine comma values or the indexing
                // below throws, and a comma inside any field shifts every later column.
                string[] str_array = obj_Student.Qlf_Array.Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str in str_array)
                {
                    // Use Split method to partition the string
                    // into substring when , is encountered
                    string[] values = str.Split(',');
                    DataRow drR = dt1.NewRow();

                    drR["Exam_Name"] = values[0];
                    drR["Board_Name"] = values[1];
                    drR["PassingYear"] = values[2];
                    drR["Subject"] = values[3];
                    drR["ObtMarks"] = values[4];
                    drR["MaxMarks"] = values[5];
                    drR["Rollno"] = values[6];
                    drR["SubjectName"] = values[7];
                    drR["Result_Status"] = values[8];
                    dt1.Rows.Add(drR);
                }
            }

            if (msg != "")
            {

                // On a validation message the built tables are discarded and only the one-row
                // "msg" table is returned.
                ds.Tables.Clear();
                dtable.Rows.Add(msg);
                ds.Tables.Add(dtable);
            }
            else
            {
                // All three tables plus the separately posted marks, ordnance type, exam type,
                // last roll number and marksheet values travel on the same request-scoped object
                // in one call.
                Cls.Action = "student_registration";
                Cls.TT_Student_Details = dt;
                Cls.TT_PreQualification_Details = dt1;
                Cls.TT_Subject_Paper_Details = dt2;
                Cls.Comp_Mark_1 = Comp_Mark_1;
                Cls.Comp_Mark_2 = Comp_Mark_2;
                Cls.Comp_Mark_3 = Comp_Mark_3;
                Cls.Ordnance_Type = Ordnance_Type;
                Cls.Exam_Type = Exam_Type;
                Cls.Last_RollNo = last_RollNo;
                
                Cls.marksheet1 = marksheet1;
                Cls.marksheet2 = marksheet2;
                Cls.marksheet3 = marksheet3;
                Cls.marksheet4 = marksheet4;

                ds = obj_Exam_Registration.Get_Set_Student_Details(Cls);
                // Success is read from the first returned table: an empty msg with a non-empty
                // PK_Registration_ID.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["msg"].ToString() == "")
                    {
                        if (ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString() != "")
                        {
                            // The raw registration ID is replaced in the row with the value
                            // cc.EncodeTo64 returns for it, so the client receives only that form;
                            // AcceptChanges then commits the edit to the row.
                            ds.Tables[0].Rows[0]["PK_Registration_ID"] = cc.EncodeTo64(ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString());
                            ds.Tables[0].AcceptChanges();
                            return JsonConvert.SerializeObject(ds);
                        }
                    }
                }
            }
            // Reached on validation errors, on a non-empty msg from the data layer, or when no
            // registration ID came back, returning the DataSet unchanged.
            return JsonConvert.SerializeObject(ds);
        }
    }
}
