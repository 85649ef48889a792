/*
 * Serves an exam registration form through static page methods that the browser calls step by
 * step: course type, course, student type, year part, college, subject groups and papers, then
 * state, district and tehsil lookups. Each method returns a DataSet serialized to JSON. Every
 * lookup fills a per-request parameter object with an action name and filters, then hands it to
 * the same data-layer call. Get_Old_Student stores the entered roll number in session, and
 * Student_Registration later sends it as the last roll number, so that lookup has to run first in
 * the same session. Student_Registration packs the JSON form into three tables and saves them in
 * one call.
 */
using System;
using System.Data;
using Newtonsoft.Json;
using System.Web.Services;
using System.Collections.Generic;
using System.IO;
using DL_RENRONO;
using System.Web;
using TordeNor;

namespace RenroNo
{
    public class Examination_Registration_PG_Senior_SUPP : System.Web.UI.Page
    {
        /// <summary>
        /// Copied from session in Page_Load; the static web methods read Session["PaymentMode"]
        /// directly instead of this field.
        /// </summary>
        string payment_mode = "";
        string Lastrollno = "";
        /// <summary>
        /// Only the two modes Emitra and Paymentgateway let the page render. Convert.ToString turns
        /// a missing session value into an empty string, so a session with no mode is redirected
        /// away instead of failing on null.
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
                Response.Redirect("http://exam-portal-one.example/");
            }
        }
        /// <summary>
        /// Lazily creates one parameter object per HTTP request and keeps it in HttpContext.Items.
        /// Each web method call therefore gets its own instance even though the property is static,
        /// and any field a method does not set keeps its default for that request.
        /// </summary>
        private static DL_RENRONO.Cls_Variable_Registration Cls { get { return (DL_RENRONO.Cls_Variable_Registration)(HttpContext.Current.Items["PG_Senior_SUPP_Cls"] ?? (HttpContext.Current.Items["PG_Senior_SUPP_Cls"] = new DL_RENRONO.Cls_Variable_Registration())); } }
        /// <summary>
        /// cc and the data-layer object below are static, so one instance of each serves every
        /// request for the life of the application domain, unlike Cls.
        /// </summary>
        private static Common_Code cc = new Common_Code();
        private static DL_RENRONO.DL_Exam_Registration_PG_Senior_SUPP obj_Exam_Registration = new DL_RENRONO.DL_Exam_Registration_PG_Senior_SUPP();
        /// <summary>
        /// Computed once, when this type is first used, from the file name of that request's path
        /// (the .aspx name for a call to this page), and reused for every later call.
        /// </summary>
        private static String Page_Name = System.IO.Path.GetFileName(System.Web.HttpContext.Current.Request.FilePath);


        /// <summary>
        /// Every lookup follows the same pattern: Action picks the query, the filters it needs are
        /// set on Cls, and the DataSet the data layer returns is serialized as-is.
        /// </summary>
        [WebMethod]
        public static string Get_Course_Type()
        {
            Cls.Action = "get_course_type";
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }
        [WebMethod]
        public static string Get_Course_Name(string Course_Type)
        {
            Cls.Action = "get_course_name";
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

        /// <summary>
        /// Needs both the course code and the course type; the code is the value the client later
        /// sends again to Get_Due_Paper_Subject_Data.
        /// </summary>
        [WebMethod]
        public static string Get_Year_Part(string Course_Code, string Course_Type)
        {
            Cls.Action = "get_year_part";
            Cls.Course_Code = Course_Code;
            Cls.Course_Type = Course_Type;
            Cls.Page_Name = Page_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }


        /// <summary>
        /// Unlike the other lookups, this one upper-cases Student_Type before sending it and does
        /// not set Page_Name; ToUpper is called on Gender and Student_Type, so both must be
        /// non-null.
        /// </summary>
        [WebMethod]
        public static string Get_College_Name(string Course_ID, string District_ID, string Gender, string Student_Type)
        {
            Cls.Action = "get_course_college";
            Cls.Course_ID = Course_ID;
            Cls.District_ID = District_ID;
            if (Gender.ToUpper() == "MALE") { Gender = "FEMALE"; }
            else if (Gender.ToUpper() == "FEMALE") { Gender = "MALE"; }
            else if (Gender.ToUpper() == "TRANSGENDER") { Gender = "TRANSGENDER"; }
            Cls.Gender = Gender;
            Cls.Student_Type = Student_Type.ToUpper();
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Subject_Group(string Course_ID, string College_Code, string Student_Type, string Gender)
        {
            Cls.Action = "get_subject_group";
            Cls.Course_ID = Course_ID;
            Cls.College_Code = College_Code;
            Cls.Student_Type = Student_Type;
            Cls.Gender = Gender;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_Due_Paper_Subject_Data(string Course_ID, string Student_Type, string Gender, string Commerce_Student, string Course_Code)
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
        /// Subject_List holds subjects separated by '$', each with six '#'-separated fields in the
        /// column order below. The chosen subjects are first checked against each other's deny
        /// lists, and papers are queried only when no pair conflicts.
        /// </summary>
        [WebMethod]
        public static string Get_Subject_Papers(string College_Code, string Course_ID, string Subject_List, string Commerce_Student, string Student_Type)
        {
            DataSet ds = new DataSet();
            string denied_subject = "";
            DataTable dt = new DataTable();
            dt.Columns.Add("Sub_Group", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Subject_Code", typeof(string));
            dt.Columns.Add("Course_ID", typeof(string));
            dt.Columns.Add("College_Code", typeof(string));
            dt.Columns.Add("Subject_Code_Deny", typeof(string));
            //data to datatable
            string[] subject_list = Subject_List.Split('$');
            foreach (string subject in subject_list)
            {
                if (subject != "")
                {
                    string[] Sub_Cod_Txt = subject.Split('#');
                    dt.Rows.Add(Sub_Cod_Txt[0], Sub_Cod_Txt[1], Sub_Cod_Txt[2], Sub_Cod_Txt[3], Sub_Cod_Txt[4], Sub_Cod_Txt[5]);
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Subject_Code_Deny stores codes in square brackets. In a DataTable LIKE pattern,
                // '[[]' and '[]]' match literal brackets, so for code 101 the filter matches any
                // row whose deny list contains '[101]', such as '[101][205]'.
                string findExpr = "(Subject_Code_Deny Like '%[[]" + dt.Rows[i]["Subject_Code"].ToString() + "[]]%')";
                DataRow[] result = dt.Select(findExpr);
                if (result.Length > 0)
                {
                    // ItemArray[1] is the Subject column of the row that denies this one. For
                    // Physics (101) and Chemistry with deny list '[101]', the message reads
                    // 'Subject: Physics is not allowed with Chemistry'. The break keeps only the
                    // first conflict found.
                    denied_subject = "Subject: " + dt.Rows[i]["Subject"].ToString() + " is not allowed with " + result[0].ItemArray[1].ToString();
                    break;
                }
            }
            ds.Tables.Clear();
            // On a conflict the response is one table named Table with a single msg row, and no
            // data-layer call is made.
            if (denied_subject != "")
            {
                DataTable dt1 = new DataTable();
                dt1.TableName = "Table";
                dt1.Columns.Add("msg", typeof(string));
                dt1.Rows.Add(denied_subject);
                ds.Tables.Add(dt1);
            }
            else
            {
                // Re-splits the list to collect only the third field. For example,
                // 'G1#Physics#101#...$G1#Chem#205#...' becomes '101#205' for the query.
                List<string> subj_code = new List<string>();
                string[] subject_list1 = Subject_List.Split('$');
                foreach (string subject in subject_list1)
                {
                    if (subject != "")
                    {
                        string[] Sub_Cod_Txt = subject.Split('#');
                        subj_code.Add(Sub_Cod_Txt[2]);
                    }
                }
                Cls.Action = "get_subject_papers";
                Cls.College_Code = College_Code;
                Cls.Course_ID = Course_ID;
                Cls.Subject_Code = String.Join("#", subj_code);
                Cls.Commerce_Student = Commerce_Student;
                Cls.Student_Type = Student_Type;
                // The data layer's DataSet replaces the empty one, so the response is whatever
                // tables the get_subject_papers query returns.
                ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            }
            return JsonConvert.SerializeObject(ds);
        }

        /// <summary>
        /// Runs the same deny-list check and code joining as Get_Subject_Papers, but the query uses
        /// the action get_due_papers.
        /// </summary>
        [WebMethod]
        public static string Get_Due_Papers(string College_Code, string Course_ID, string Subject_List, string Commerce_Student, string Student_Type)
        {
            DataSet ds = new DataSet();
            string denied_subject = "";
            DataTable dt = new DataTable();
            dt.Columns.Add("Sub_Group", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Subject_Code", typeof(string));
            dt.Columns.Add("Course_ID", typeof(string));
            dt.Columns.Add("College_Code", typeof(string));
            dt.Columns.Add("Subject_Code_Deny", typeof(string));
            //data to datatable
            string[] subject_list = Subject_List.Split('$');
            foreach (string subject in subject_list)
            {
                if (subject != "")
                {
                    string[] Sub_Cod_Txt = subject.Split('#');
                    dt.Rows.Add(Sub_Cod_Txt[0], Sub_Cod_Txt[1], Sub_Cod_Txt[2], Sub_Cod_Txt[3], Sub_Cod_Txt[4], Sub_Cod_Txt[5]);
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string findExpr = "(Subject_Code_Deny Like '%[[]" + dt.Rows[i]["Subject_Code"].ToString() + "[]]%')";
                DataRow[] result = dt.Select(findExpr);
                if (result.Length > 0)
                {
                    denied_subject = "Subject: " + dt.Rows[i]["Subject"].ToString() + " is not allowed with " + result[0].ItemArray[1].ToString();
                    break;
                }
            }
            ds.Tables.Clear();
            if (denied_subject != "")
            {
                DataTable dt1 = new DataTable();
                dt1.TableName = "Table";
                dt1.Columns.Add("msg", typeof(string));
                dt1.Rows.Add(denied_subject);
                ds.Tables.Add(dt1);
            }
            else
            {
                List<string> subj_code = new List<string>();
                string[] subject_list1 = Subject_List.Split('$');
                foreach (string subject in subject_list1)
                {
                    if (subject != "")
                    {
                        string[] Sub_Cod_Txt = subject.Split('#');
                        subj_code.Add(Sub_Cod_Txt[2]);
                    }
                }
                Cls.Action = "get_due_papers";
                Cls.Course_ID = Course_ID;
                Cls.Subject_Code = String.Join("#", subj_code);
                Cls.Commerce_Student = Commerce_Student;
                Cls.Student_Type = Student_Type;
                ds = obj_Exam_Registration.Get_Master_Tbl_Details(Cls);

            }
            return JsonConvert.SerializeObject(ds);
        }

        /// <summary>
        /// Takes no filter; the rows returned depend only on the action.
        /// </summary>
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
        /// Saves Roll_No in session so that a later Student_Registration in the same session sends
        /// it as Last_RollNo. Chk_Only_Due travels to the data layer in the Commerce_Student field.
        /// </summary>
        [WebMethod]
        public static string Get_Old_Student(string Course_ID, string Student_Type, string Roll_No, string Chk_Only_Due)
        {
            Cls.Action = "get_old_student";
            Cls.Course_ID = Course_ID;
            Cls.Student_Type = Student_Type;
            Cls.Roll_No = Roll_No;
            HttpContext.Current.Session["Roll_No"] = Roll_No;

            Cls.Commerce_Student = Chk_Only_Due;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        [WebMethod]
        public static string Get_State_District(string State_Name)
        {
            Cls.Action = "get_state_district";
            Cls.State_Name = State_Name;
            return JsonConvert.SerializeObject(obj_Exam_Registration.Get_Master_Tbl_Details(Cls));
        }

        /// <summary>
        /// Student_Details is the form as JSON. It becomes three tables: one student row,
        /// prequalification rows and paper rows. These are sent in one Get_Set_Student_Details call
        /// together with the three marksheet strings. Any validation or save message reaches the
        /// client as a msg column in the first table.
        /// </summary>
        [WebMethod]
        public static string Student_Registration(string Student_Details, string marksheet1, string marksheet2, string marksheet3)
        {
            Student_Details StudentDetail = JsonConvert.DeserializeObject<Student_Details>(Student_Details);
            DataSet ds = new DataSet();
            // tb is the error-response table, named Table with a single msg column, and it is
            // filled only when validation fails.
            DataTable tb = new DataTable();
            tb.TableName = "Table";
            tb.Columns.Add("msg", typeof(string));
            String msg = "";
            // The value from cc.Get_IP replaces any Created_IP_Details sent in the JSON, and it is
            // copied onto the student row and onto every paper row.
            StudentDetail.Created_IP_Details = cc.Get_IP();
            DataTable tt_Student_Detail = new DataTable();
            DataTable tt_PreQualification = new DataTable();
            DataTable tt_Subject_Paper = new DataTable();
            tt_Student_Detail.Columns.Add("Enrollment_No", typeof(string));
            tt_Student_Detail.Columns.Add("Course_Type", typeof(string));
            tt_Student_Detail.Columns.Add("FK_Course_ID", typeof(string));
            tt_Student_Detail.Columns.Add("Course_Code", typeof(string));
            tt_Student_Detail.Columns.Add("Course_Name", typeof(string));
            tt_Student_Detail.Columns.Add("Year_Part", typeof(string));
            tt_Student_Detail.Columns.Add("Student_Type", typeof(string));
            tt_Student_Detail.Columns.Add("Student_Name_English", typeof(string));
            tt_Student_Detail.Columns.Add("Student_Name_Hindi", typeof(string));
            tt_Student_Detail.Columns.Add("Father_Name_English", typeof(string));
            tt_Student_Detail.Columns.Add("Father_Name_Hindi", typeof(string));
            tt_Student_Detail.Columns.Add("Mother_Name_English", typeof(string));
            tt_Student_Detail.Columns.Add("Mother_Name_Hindi", typeof(string));
            tt_Student_Detail.Columns.Add("College_Code", typeof(string));
            tt_Student_Detail.Columns.Add("College_Name", typeof(string));
            tt_Student_Detail.Columns.Add("DOB", typeof(string));
            tt_Student_Detail.Columns.Add("Gender", typeof(string));
            tt_Student_Detail.Columns.Add("Category", typeof(string));
            tt_Student_Detail.Columns.Add("Mobile_No", typeof(string));
            tt_Student_Detail.Columns.Add("Email_ID", typeof(string));
            tt_Student_Detail.Columns.Add("Medium", typeof(string));
            tt_Student_Detail.Columns.Add("House_No", typeof(string));
            tt_Student_Detail.Columns.Add("Street_Village", typeof(string));
            tt_Student_Detail.Columns.Add("Post_Office", typeof(string));
            tt_Student_Detail.Columns.Add("District_City", typeof(string));
            tt_Student_Detail.Columns.Add("State", typeof(string));
            tt_Student_Detail.Columns.Add("PinCode", typeof(string));
            tt_Student_Detail.Columns.Add("Student_Photo", typeof(string));
            tt_Student_Detail.Columns.Add("Student_Signature", typeof(string));
            tt_Student_Detail.Columns.Add("Practical_Carry", typeof(string));
            tt_Student_Detail.Columns.Add("Religion", typeof(string));
            tt_Student_Detail.Columns.Add("Sub_Category", typeof(string));
            tt_Student_Detail.Columns.Add("Aadhar_No", typeof(string));
            tt_Student_Detail.Columns.Add("Tehsil_Code", typeof(string));
            tt_Student_Detail.Columns.Add("Tehsil", typeof(string));
            tt_Student_Detail.Columns.Add("Created_IP_Details", typeof(string));
            tt_Student_Detail.Columns.Add("EXAM_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("P_DUE_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("PRAC_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("P_PRAC_TR_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("ENROLL_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("ELIG_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("SPORT_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("DEVP_FEE", typeof(string));
            tt_Student_Detail.Columns.Add("PH", typeof(string));
            tt_PreQualification.Columns.Add("Exam_Name", typeof(string));
            tt_PreQualification.Columns.Add("Board_Name", typeof(string));
            tt_PreQualification.Columns.Add("PassingYear", typeof(string));
            tt_PreQualification.Columns.Add("Subject", typeof(string));
            tt_PreQualification.Columns.Add("ObtMarks", typeof(string));
            tt_PreQualification.Columns.Add("MaxMarks", typeof(string));
            tt_PreQualification.Columns.Add("Rollno", typeof(string));
            tt_PreQualification.Columns.Add("SubjectName", typeof(string));
            tt_PreQualification.Columns.Add("Result_Status", typeof(string));
            tt_Subject_Paper.Columns.Add("P_Type", typeof(string));
            tt_Subject_Paper.Columns.Add("FK_Paper_ID", typeof(string));
            tt_Subject_Paper.Columns.Add("Created_IP_Details", typeof(string));
            // These three columns are added after the paper table is built, so they follow PH as
            // the last columns of the student table.
            tt_Student_Detail.Columns.Add("payment_mode", typeof(string));
            tt_Student_Detail.Columns.Add("Phy_HandiPerc", typeof(string));
            tt_Student_Detail.Columns.Add("PhCertificate", typeof(string));
            // The checks run in order and only the first failing one sets msg. The session check
            // matters because the saved row takes its payment mode from the session.
            if (StudentDetail.Paper_ID == "")
            {
                msg = "Subject / Paper is not proper selected!";
            }
            else if (HttpContext.Current.Session["PaymentMode"] == null)
            {
                msg = "Session expired, please open the form again!";
            }
            else
            {
                // Paper_ID is a comma list of 'paperId#type' pairs. For example, '12#T,15#P' gives
                // rows (FK_Paper_ID 12, P_Type T) and (15, P), and empty pieces from a trailing
                // comma are skipped.
                string[] paper_list1 = StudentDetail.Paper_ID.Split(',');
                foreach (var paper in paper_list1)
                {
                    if (paper != "")
                    {
                        DataRow dw = tt_Subject_Paper.NewRow();
                        string[] p_list = paper.Split('#');
                        dw["P_Type"] = p_list[1];
                        dw["FK_Paper_ID"] = p_list[0];
                        dw["Created_IP_Details"] = StudentDetail.Created_IP_Details;
                        tt_Subject_Paper.Rows.Add(dw);
                    }
                }

                // Exactly one student row is built, mapping the deserialized fields one to one
                // onto the columns above.
                DataRow dr = tt_Student_Detail.NewRow();
                dr["Enrollment_No"] = StudentDetail.Enrollment_No;
                dr["Course_Type"] = StudentDetail.Course_Type;
                dr["FK_Course_ID"] = StudentDetail.Course_ID;
                dr["Course_Code"] = StudentDetail.Course_Code;
                dr["Course_Name"] = StudentDetail.Course_Name;
                dr["Year_Part"] = StudentDetail.Year_Part;
                dr["Student_Type"] = StudentDetail.Student_Type;
                dr["Student_Name_English"] = StudentDetail.Student_Name_English;
                dr["Student_Name_Hindi"] = StudentDetail.Student_Name_Hindi;
                dr["Father_Name_English"] = StudentDetail.Father_Name_English;
                dr["Father_Name_Hindi"] = StudentDetail.Father_Name_Hindi;
                dr["Mother_Name_English"] = StudentDetail.Mother_Name_English;
                dr["Mother_Name_Hindi"] = StudentDetail.Mother_Name_Hindi;
                dr["College_Code"] = StudentDetail.College_Code;
                dr["College_Name"] = StudentDetail.College_Name;
                dr["DOB"] = StudentDetail.DOB;
                dr["Gender"] = StudentDetail.Gender;
                dr["Category"] = StudentDetail.Category;
                dr["Mobile_No"] = StudentDetail.Mobile_No;
                dr["Email_ID"] = StudentDetail.Email_ID;
                dr["Medium"] = StudentDetail.Medium;
                dr["House_No"] = StudentDetail.House_No;
                dr["Street_Village"] = StudentDetail.Street_Village;
                dr["Post_Office"] = StudentDetail.Post_Office;
                dr["District_City"] = StudentDetail.District_City;
                dr["State"] = StudentDetail.State;
                dr["PinCode"] = StudentDetail.PinCode;
                dr["Student_Photo"] = StudentDetail.Student_Photo;
                dr["Student_Signature"] = StudentDetail.Student_Signature;
                // Practical_Carry is always sent empty, whatever the form holds.
                dr["Practical_Carry"] = "";
                dr["Religion"] = StudentDetail.Religion;
                dr["Sub_Category"] = StudentDetail.Sub_Category;
                dr["Aadhar_No"] = StudentDetail.Aadhar_No;

                dr["Tehsil_Code"] = StudentDetail.Tehsil_Code;
                dr["Tehsil"] = StudentDetail.Tehsil;

                dr["Created_IP_Details"] = StudentDetail.Created_IP_Details;
                dr["EXAM_FEE"] = StudentDetail.EXAM_FEE;
                dr["P_DUE_FEE"] = StudentDetail.P_DUE_FEE;
                dr["PRAC_FEE"] = StudentDetail.PRAC_FEE;
                dr["P_PRAC_TR_FEE"] = StudentDetail.P_PRAC_TR_FEE;
                dr["ENROLL_FEE"] = StudentDetail.ENROLL_FEE;
                dr["ELIG_FEE"] = StudentDetail.ELIG_FEE;
                dr["SPORT_FEE"] = StudentDetail.SPORT_FEE;
                dr["DEVP_FEE"] = StudentDetail.DEVP_FEE;
                dr["PH"] = StudentDetail.PH;

                dr["District_City"] = StudentDetail.District_City;
                dr["State"] = StudentDetail.State;
                dr["PinCode"] = StudentDetail.PinCode;
                dr["Student_Photo"] = StudentDetail.Student_Photo;
                dr["Student_Signature"] = StudentDetail.Student_Signature;
                dr["Tehsil"] = StudentDetail.Tehsil;
                dr["Created_IP_Details"] = StudentDetail.Created_IP_Details;
                // Taken from the session rather than the JSON; the earlier null check keeps
                // ToString from failing here.
                dr["payment_mode"] = HttpContext.Current.Session["PaymentMode"].ToString();
                dr["Phy_HandiPerc"] = StudentDetail.Phy_HandiPerc;
                dr["PhCertificate"] = StudentDetail.PhCertificate;
                tt_Student_Detail.Rows.Add(dr);
                // Qlf_Array holds qualification records separated by '^', each with nine
                // comma-separated fields in the order below. RemoveEmptyEntries drops empty
                // records, and a record with fewer than nine fields throws
                // IndexOutOfRangeException.
                string[] Qualify = StudentDetail.Qlf_Array.Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string Qualify1 in Qualify)
                {
                    string[] Fields = Qualify1.Split(',');
                    DataRow dr1 = tt_PreQualification.NewRow();
                    dr1["Exam_Name"] = Fields[0];
                    dr1["Board_Name"] = Fields[1];
                    dr1["PassingYear"] = Fields[2];
                    dr1["Subject"] = Fields[3];
                    dr1["ObtMarks"] = Fields[4];
                    dr1["MaxMarks"] = Fields[5];
                    dr1["Rollno"] = Fields[6];
                    dr1["SubjectName"] = Fields[7];
                    dr1["Result_Status"] = Fields[8];
                    tt_PreQualification.Rows.Add(dr1);
                }
            }
            // A validation message skips the save and returns only the msg table.
            if (msg != "")
            {
                ds.Tables.Clear();
                tb.Rows.Add(msg);
                ds.Tables.Add(tb);
            }
            else
            {
                Cls.Action = "student_registration";
                Cls.TT_Student_Details = tt_Student_Detail;
                Cls.TT_PreQualification_Details = tt_PreQualification;
                Cls.TT_Subject_Paper_Details = tt_Subject_Paper;
                // Empty when Get_Old_Student was not called in this session, because
                // Convert.ToString maps the missing value to an empty string.
                Cls.Last_RollNo = Convert.ToString(HttpContext.Current.Session["Roll_No"]);

                Cls.marksheet1 = marksheet1;
                Cls.marksheet2 = marksheet2;
                Cls.marksheet3 = marksheet3;
                // The data layer both saves and returns the outcome; the code below reads msg and
                // PK_Registration_ID from its first table.
                ds = obj_Exam_Registration.Get_Set_Student_Details(Cls);
                // The ID is replaced with its cc.EncodeTo64 form only when the first table has a
                // row, its msg is empty and it carries a registration ID. Any other result,
                // including an error msg, is returned exactly as the data layer sent it.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["msg"].ToString() == "")
                    {
                        if (ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString() != "")
                        {
                            ds.Tables[0].Rows[0]["PK_Registration_ID"] = cc.EncodeTo64(ds.Tables[0].Rows[0]["PK_Registration_ID"].ToString());
                            // Commits the edited row so the table holds no pending change when it
                            // is serialized.
                            ds.Tables[0].AcceptChanges();
                            return JsonConvert.SerializeObject(ds);
                        }
                    }
                }

            }

            return JsonConvert.SerializeObject(ds);
        }

        /// <summary>
        /// Target of the JSON deserialization in Student_Registration, filled from JSON keys of the
        /// same names. Paper_ID and Qlf_Array carry the packed paper and qualification lists that
        /// are split into tables there.
        /// </summary>
        public class Student_Details
        {
            public String Enrollment_No { get; set; }
            public String Student_Type { get; set; }
            public String Course_Type { get; set; }
            public String Course_Code { get; set; }
            public String Course_Name { get; set; }
            public String Course_ID { get; set; }
            public String Year_Part { get; set; }
            public String Student_Name_English { get; set; }
            public String Student_Name_Hindi { get; set; }
            public String Father_Name_English { get; set; }
            public String Father_Name_Hindi { get; set; }
            public String Mother_Name_English { get; set; }
            public String Mother_Name_Hindi { get; set; }
            public String College_Code { get; set; }
            public String College_Name { get; set; }
            public String DOB { get; set; }
            public String Gender { get; set; }
            public String Category { get; set; }
            public String Sub_Category { get; set; }
            public String Mobile_No { get; set; }
            public String Email_ID { get; set; }
            public String Medium { get; set; }
            public String House_No { get; set; }
            public String Street_Village { get; set; }
            public String Post_Office { get; set; }
            public String District_City { get; set; }
            public String State { get; set; }
            public String PinCode { get; set; }
            public String Student_Photo { get; set; }
            public String Student_Signature { get; set; }
            public String Religion { get; set; }
            public String Aadhar_No { get; set; }
            public String Tehsil_Code { get; set; }
            public String Tehsil { get; set; }
            public String Created_IP_Details { get; set; }
            public String EXAM_FEE { get; set; }
            public String P_DUE_FEE { get; set; }
            public String PRAC_FEE { get; set; }
            public String P_PRAC_TR_FEE { get; set; }
            public String ENROLL_FEE { get; set; }
            public String ELIG_FEE { get; set; }
            public String SPORT_FEE { get; set; }
            public String DEVP_FEE { get; set; }
            public String PH { get; set; }
            public String Paper_ID { get; set; }
            public String P_Type { get; set; }
            public String Qlf_Array { get; set; }
            public String Pre_Roll_No { get; set; }
            public String Pre_Result_Status { get; set; }
            public String Phy_HandiPerc { get; set; }
            public String PhCertificate { get; set; }
            public String Last_RollNo { get; set; }
        }
    }
}
