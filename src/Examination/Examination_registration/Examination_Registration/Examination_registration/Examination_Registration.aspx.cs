/*
 * Serves an examination registration form and its AJAX calls. Page_Load lets a request through
 * only when the session's PaymentMode is "Emitra" or "Paymentgateway"; any other value, or none,
 * is redirected away. Each static web method fills one lookup list: it sets an Action string and
 * its filter fields on the per-request Cls object, calls Get_Master_Tbl_Details, and returns the
 * result as JSON. Student_Registration takes the whole form as JSON and checks it. It then builds
 * one student row, one row per paper and one row per prior qualification, and hands the three
 * tables to Get_Set_Student_Details through Cls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Services;
using Newtonsoft.Json;

namespace TordeNor
{
    public class Examination_Registration : System.Web.UI.Page
    {
        /// <summary>
        /// Shape of the JSON that Student_Registration receives; every field is a string. Paper_ID
        /// and Qlf_Array each carry a delimited list that is split into table rows.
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
        }

        /// <summary>
        /// Lazily creates one instance per HTTP request and keeps it in HttpContext.Items, so
        /// concurrent requests never share it. Within a request, every static method writes Action
        /// and its own fields onto this same object before calling the data layer. A field set
        /// earlier in the same request keeps its value.
        /// </summary>
        private static DL_RENRONO.Cls_Variable_Registration Cls { get { return (DL_RENRONO.Cls_Variable_Registration)(HttpContext.Current.Items["Examination_Registration_Cls"] ?? (HttpContext.Current.Items["Examination_Registration_Cls"] = new DL_RENRONO.Cls_Variable_Registration())); } }
        /// <summary>
        /// Static, so a single instance serves every request and thread.
        /// </summary>
        private static Common_Code cc = new Common_Code();
        private static DL_RENRONO.DL_Examination_Registration obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration();
        /// <summary>
        /// Instance field, filled in Page_Load for this page object only; the static web methods
        /// below cannot read it.
        /// </summary>
        private string payment_mode = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Convert.ToString yields "" for a missing session key, so a missing key reaches the
            // redirect branch instead of throwing.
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
                // Response.Redirect ends the response here by default, so nothing further runs for
                // a session without an accepted payment mode.
                Response.Redirect("http://exam-portal.example/");
            }
        }

        /// <summary>
        /// Returns the course list for a course type, serialized with Json.NET exactly as
        /// Get_Master_Tbl_Details returns it; the other lookup methods follow the same pattern with
        /// different Action values.
        /// </summary>
        [WebMethod]
        public static string Get_Course_Name(string Course_Type)
        {
            Cls.Action = "get_course_name";
            Cls.Course_Type = Course_Type;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Student_Type(string Course_ID)
        {
            Cls.Action = "get_student_type";
            Cls.Course_ID = Course_ID;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Year_Part(string Course_Code, string Course_Type)
        {
            Cls.Action = "get_year_part";
            Cls.Course_Code = Course_Code;
            Cls.Course_Type = Course_Type;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Filters colleges by both course and district in one data-layer call.
        /// </summary>
        [WebMethod]
        public static string Get_College_Name(string Course_ID, string District_ID)
        {
            Cls.Action = "get_course_college";
            Cls.Course_ID = Course_ID;
            Cls.District_ID = District_ID;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Subject_Group(string Course_ID, string College_Code, string Student_Type)
        {
            Cls.Action = "get_subject_group";
            Cls.Course_ID = Course_ID;
            Cls.College_Code = College_Code;
            Cls.Student_Type = Student_Type;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Subject_Papers(string College_Code, string Course_ID, string Subject_List)
        {
            List<string> list1 = new List<string>();

            // Subject_List holds '$'-separated entries of '#'-separated fields, and the third
            // field of each entry is kept. Example: "a#b#S1$c#d#S2$" gives ["S1","S2"], sent on as
            // "S1#S2". The empty entry after a trailing '$' is skipped. An entry with fewer than
            // three fields throws IndexOutOfRangeException.
            string[] array1 = Subject_List.Split('$');
            foreach (string data in array1)
            {
                if (data != "")
                {
                    string[] array2 = data.Split('#');
                    list1.Add(array2[2]);
                }
            }
            Cls.Action = "get_subject_papers";
            Cls.College_Code = College_Code;
            Cls.Course_ID = Course_ID;
            Cls.Subject_Code = string.Join("#", list1);

            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]

        public static string Get_State()
        {
            Cls.Action = "get_state";
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Boards()
        {
            Cls.Action = "get_boards";
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        [WebMethod]
        public static string Get_Tehsil()
        {
            Cls.Action = "get_tehsil";
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Looks up an earlier record by roll number together with course and student type.
        /// </summary>
        [WebMethod]
        public static string Get_Old_Student(string Course_ID, string Student_Type, string Roll_No)
        {
            Cls.Action = "get_old_student";
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Roll_No = Roll_No;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_State_District(string State_Name)
        {
            Cls.Action = "get_state_district";
            Cls.State_Name = State_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Student_Registration(string Student_Details)
        {
            // Json.NET matches JSON property names to the Student_Details properties; properties
            // absent from the JSON stay null.
            Student_Details Details = JsonConvert.DeserializeObject<Student_Details>(Student_Details);
            DataSet dsresult = new DataSet();
            // Single-column "msg" table used only for the validation messages below. The client
            // reads it from the same first-table position where the data layer's own "msg" column
            // appears.
            DataTable dt_msg = new DataTable();
            dt_msg.TableName = "Table";
            dt_msg.Columns.Add("msg", typeof(string));
            string Result_Str = "";

            // Overwrites any client-supplied value with the IP address taken on the server, and
            // the same value is copied into the paper rows.
            Details.Created_IP_Details = cc.Get_IP();

            DataTable TT_Student_Details = new DataTable();
            DataTable TT_PreQualification_Details = new DataTable();
            DataTable TT_Subject_Paper_Details = new DataTable();

            // Column names are the keys that each DataRow is filled by below. Practical_Carry has
            // no source field and is always set to "".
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

            // Nine columns, filled by position from each comma-separated qualification record.
            TT_PreQualification_Details.Columns.Add("Exam_Name", typeof(string));
            TT_PreQualification_Details.Columns.Add("Board_Name", typeof(string));
            TT_PreQualification_Details.Columns.Add("PassingYear", typeof(string));
            TT_PreQualification_Details.Columns.Add("Subject", typeof(string));
            TT_PreQualification_Details.Columns.Add("ObtMarks", typeof(string));
            TT_PreQualification_Details.Columns.Add("MaxMarks", typeof(string));
            TT_PreQualification_Details.Columns.Add("Rollno", typeof(string));
            TT_PreQualification_Details.Columns.Add("SubjectName", typeof(string));
            TT_PreQualification_Details.Columns.Add("Result_Status", typeof(string));

            TT_Subject_Paper_Details.Columns.Add("P_Type", typeof(string));
            TT_Subject_Paper_Details.Columns.Add("FK_Paper_ID", typeof(string));
            TT_Subject_Paper_Details.Columns.Add("Created_IP_Details", typeof(string));
            // Added to the student table after the paper columns are defined, so it becomes the
            // last column of TT_Student_Details.
            TT_Student_Details.Columns.Add("payment_mode", typeof(string));
            // The empty-paper check comes before the session check. Either failure sets Result_Str
            // and skips building all the tables.
            if (Details.Paper_ID == "")
            {
                Result_Str = "Subject / Paper is not proper selected!";
            }
            else if (HttpContext.Current.Session["PaymentMode"] == null)
            {
                Result_Str = "Session expired, please open the form again!";
            }
            else
            {
                // Paper_ID is a comma-separated list of "paperId#type" entries. Example:
                // "101#T,102#P," gives the rows (P_Type T, FK_Paper_ID 101) and (P, 102), and the
                // empty trailing entry is skipped. An entry without '#' throws.
                string[] data_Paper_Array = Details.Paper_ID.Split(',');

                foreach (string data in data_Paper_Array)
                {
                    if (data != "")
                    {
                        DataRow Dr = TT_Subject_Paper_Details.NewRow();

                        string[] data_list1 = data.Split('#');
                        Dr["P_Type"] = data_list1[1];
                        Dr["FK_Paper_ID"] = data_list1[0];
                        Dr["Created_IP_Details"] = Details.Created_IP_Details;

                        TT_Subject_Paper_Details.Rows.Add(Dr);
                    }
                }

                // Exactly one student row is built per call.
                DataRow Dr1 = TT_Student_Details.NewRow();

                Dr1["Enrollment_No"] = Details.Enrollment_No;
                Dr1["Course_Type"] = Details.Course_Type;
                Dr1["FK_Course_ID"] = Details.Course_ID;
                Dr1["Course_Code"] = Details.Course_Code;
                Dr1["Course_Name"] = Details.Course_Name;
                Dr1["Year_Part"] = Details.Year_Part;
                Dr1["Student_Type"] = Details.Student_Type;
                Dr1["Student_Name_English"] = Details.Student_Name_English;
                Dr1["Student_Name_Hindi"] = Details.Student_Name_Hindi;
                Dr1["Father_Name_English"] = Details.Father_Name_English;
                Dr1["Father_Name_Hindi"] = Details.Father_Name_Hindi;
                Dr1["Mother_Name_English"] = Details.Mother_Name_English;
                Dr1["Mother_Name_Hindi"] = Details.Mother_Name_Hindi;
                Dr1["College_Code"] = Details.College_Code;
                Dr1["College_Name"] = Details.College_Name;
                Dr1["DOB"] = Details.DOB;
                Dr1["Gender"] = Details.Gender;
                Dr1["Category"] = Details.Category;
                Dr1["Mobile_No"] = Details.Mobile_No;
                Dr1["Email_ID"] = Details.Email_ID;
                Dr1["Medium"] = Details.Medium;
                Dr1["House_No"] = Details.House_No;
                Dr1["Street_Village"] = Details.Street_Village;
                Dr1["Post_Office"] = Details.Post_Office;
                Dr1["District_City"] = Details.District_City;
                Dr1["State"] = Details.State;
                Dr1["PinCode"] = Details.PinCode;
                Dr1["Student_Photo"] = Details.Student_Photo;
                Dr1["Student_Signature"] = Details.Student_Signature;
                Dr1["Practical_Carry"] = "";
                Dr1["Religion"] = Details.Religion;
                Dr1["Sub_Category"] = Details.Sub_Category;
                Dr1["Aadhar_No"] = Details.Aadhar_No;
                Dr1["Tehsil_Code"] = Details.Tehsil_Code;
                Dr1["Tehsil"] = Details.Tehsil;
                Dr1["Created_IP_Details"] = Details.Created_IP_Details;
                Dr1["EXAM_FEE"] = Details.EXAM_FEE;
                Dr1["P_DUE_FEE"] = Details.P_DUE_FEE;
                Dr1["PRAC_FEE"] = Details.PRAC_FEE;
                Dr1["P_PRAC_TR_FEE"] = Details.P_PRAC_TR_FEE;
                Dr1["ENROLL_FEE"] = Details.ENROLL_FEE;
                Dr1["ELIG_FEE"] = Details.ELIG_FEE;
                Dr1["SPORT_FEE"] = Details.SPORT_FEE;
                Dr1["DEVP_FEE"] = Details.DEVP_FEE;
                Dr1["PH"] = Details.PH;

                Dr1["District_City"] = Details.District_City;
                Dr1["State"] = Details.State;
                Dr1["PinCode"] = Details.PinCode;
                Dr1["Student_Photo"] = Details.Student_Photo;
                Dr1["Student_Signature"] = Details.Student_Signature;
                Dr1["Tehsil"] = Details.Tehsil;
                Dr1["Created_IP_Details"] = Details.Created_IP_Details;
                // Safe to dereference here because the null check above already sent any missing
                // session into the message branch.
                Dr1["payment_mode"] = HttpContext.Current.Session["PaymentMode"].ToString();

                TT_Student_Details.Rows.Add(Dr1);

                // Qlf_Array holds '^'-separated records, each with nine comma-separated values in
                // column order, from Exam_Name to Result_Status. RemoveEmptyEntries drops empty
                // records, so "" produces no qualification rows. A record with fewer than nine
                // values throws, and a comma inside a value shifts every later field.
                string[] data_Qlf_Array = Details.Qlf_Array.Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string data in data_Qlf_Array)
                {
                    string[] data_list1 = data.Split(',');
                    DataRow Dr2 = TT_PreQualification_Details.NewRow();
                    Dr2["Exam_Name"] = data_list1[0];
                    Dr2["Board_Name"] = data_list1[1];
                    Dr2["PassingYear"] = data_list1[2];
                    Dr2["Subject"] = data_list1[3];
                    Dr2["ObtMarks"] = data_list1[4];
                    Dr2["MaxMarks"] = data_list1[5];
                    Dr2["Rollno"] = data_list1[6];
                    Dr2["SubjectName"] = data_list1[7];
                    Dr2["Result_Status"] = data_list1[8];

                    TT_PreQualification_Details.Rows.Add(Dr2);
                }
            }
            if (Result_Str != "")
            {
                // Returns only the one-row message table, so the client gets a single "msg" value.
                dsresult.Tables.Clear();
                dt_msg.Rows.Add(Result_Str);
                dsresult.Tables.Add(dt_msg);
            }
            else
            {
                // Action and all three tables must be set on Cls before Get_Set_Student_Details,
                // which takes only Cls.
                Cls.Action = "student_registration";
                Cls.TT_Student_Details = TT_Student_Details;
                Cls.TT_PreQualification_Details = TT_PreQualification_Details;
                Cls.TT_Subject_Paper_Details = TT_Subject_Paper_Details;

                dsresult = obj_Exam_Registration.Get_Set_Student_Details(Cls);

                // Success means the first row's msg is empty and PK_Registration_ID is non-empty.
                // In that case the ID is replaced with its cc.EncodeTo64 form before serializing,
                // and AcceptChanges commits that edit.
                if (dsresult.Tables[0].Rows.Count > 0)
                {
                    if (dsresult.Tables[0].Rows[0]["msg"].ToString() == "")
                    {
                        if (dsresult.Tables[0].Rows[0]["PK_Registration_ID"].ToString() != "")
                        {
                            dsresult.Tables[0].Rows[0]["PK_Registration_ID"] = cc.EncodeTo64(dsresult.Tables[0].Rows[0]["PK_Registration_ID"].ToString());
                            dsresult.Tables[0].AcceptChanges();
                            return JsonConvert.SerializeObject(dsresult);
                        }
                    }
                }
            }
            // Reached by the validation-message path and by any data-layer result that fails the
            // success test; the DataSet is returned unchanged.
            return JsonConvert.SerializeObject(dsresult);
        }
    }
}
