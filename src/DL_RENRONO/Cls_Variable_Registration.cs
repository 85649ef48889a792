/*
 * Carries one page request's values into DL_Examination_Registration. Get_Master_Tbl_Details reads
 * Action with the course, student, college, subject, place and Roll_No fields, and
 * Get_Set_Student_Details reads Action with the three tables and the remaining fields. Every value
 * except the tables is text, so numbers and ids arrive as the page formatted them, and a property
 * never set stays null.
 */
using System.Data;

namespace DL_RENRONO
{
    // The values a page hands the data layer: the Action (procedure branch) and its arguments.
    public class Cls_Variable_Registration
    {
        public string Action { get; set; }
        public string Page_Name { get; set; }
        public string Course_Type { get; set; }
        public string Course_ID { get; set; }
        public string Course_Code { get; set; }
        public string Student_Type { get; set; }
        public string Gender { get; set; }
        public string Commerce_Student { get; set; }
        public string College_Code { get; set; }
        public string Subject_Code { get; set; }
        public string State_Name { get; set; }
        public string District_ID { get; set; }
        public string Roll_No { get; set; }
        public string Last_RollNo { get; set; }
        public string Ordnance_Type { get; set; }
        public string Exam_Type { get; set; }
        public string Comp_Mark_1 { get; set; }
        public string Comp_Mark_2 { get; set; }
        public string Comp_Mark_3 { get; set; }
        public string marksheet1 { get; set; }
        public string marksheet2 { get; set; }
        public string marksheet3 { get; set; }
        public string marksheet4 { get; set; }
        /// <summary>
        /// The three tables are sent as JSON, so their column names are the keys the procedure
        /// reads.
        /// </summary>
        public DataTable TT_Student_Details { get; set; }
        public DataTable TT_Subject_Paper_Details { get; set; }
        public DataTable TT_PreQualification_Details { get; set; }
    }
}
