/*
 * Gives the edit panel's pages one method per stored procedure, each passing fixed parameter names
 * to DB.Run and returning its DataSet. It covers an operator login check, form-number lookups, the
 * state and district lists, and two writes that both carry an Updated_By value naming who made the
 * change. The class keeps no fields, so calls share no state.
 */
using System.Data;

namespace DL_RENRONO
{
    // The edit panel: a student's details and qualifications, read and updated by an operator.
    public class DL_Examination_Registration_Edit_Details
    {
        /// <summary>
        /// User name and password go to the procedure as typed; Edit_Login treats any row in the
        /// first table as a match and reads Name and User_Name from the first row.
        /// </summary>
        public DataSet Operator_Login(string User_Name, string Password)
        {
            return DB.Run("Operator_Login", "p_User_Name", User_Name, "p_Password", Password);
        }

        /// <summary>
        /// Search_Ref_No only tests this for a row, so any row for the trimmed form number opens
        /// Edit_Details.
        /// </summary>
        public DataSet Search_Ref_No(string Form_No)
        {
            return DB.Run("Search_Ref_No", "p_Form_No", Form_No);
        }

        public DataSet Search_Qual_Data(string Form_No)
        {
            return DB.Run("Search_Qual_Data", "p_Form_No", Form_No);
        }

        public DataSet BindState()
        {
            return DB.Run("BindState");
        }

        /// <summary>
        /// Takes a state value, so the district list follows whichever state is chosen.
        /// </summary>
        public DataSet BindDistrict(string State)
        {
            return DB.Run("BindDistrict", "p_State", State);
        }

        /// <summary>
        /// Sends all twenty-five arguments as text in one call, the photo and signature included,
        /// so every listed field reaches the procedure together.
        /// </summary>
        public DataSet Udpate_Details(string Form_No, string Student_Name_English, string Student_Name_Hindi, string Father_Name_English,
            string Father_Name_Hindi, string Mother_Name_English, string Mother_Name_Hindi, string DOB, string Gender, string Category,
            string Sub_Category, string Mobile_No, string Email_ID, string Religion, string Medium, string State, string District_City,
            string PinCode, string Student_Signature, string House_No, string Post_Office, string Street_Village, string Student_Photo,
            string Updated_By, string Enrollment_No)
        {
            return DB.Run("Udpate_Details", "p_Form_No", Form_No, "p_Student_Name_English", Student_Name_English,
                "p_Student_Name_Hindi", Student_Name_Hindi, "p_Father_Name_English", Father_Name_English, "p_Father_Name_Hindi", Father_Name_Hindi,
                "p_Mother_Name_English", Mother_Name_English, "p_Mother_Name_Hindi", Mother_Name_Hindi, "p_DOB", DOB, "p_Gender", Gender,
                "p_Category", Category, "p_Sub_Category", Sub_Category, "p_Mobile_No", Mobile_No, "p_Email_ID", Email_ID,
                "p_Religion", Religion, "p_Medium", Medium, "p_State", State, "p_District_City", District_City, "p_PinCode", PinCode,
                "p_Student_Signature", Student_Signature, "p_House_No", House_No, "p_Post_Office", Post_Office,
                "p_Street_Village", Street_Village, "p_Student_Photo", Student_Photo, "p_Updated_By", Updated_By,
                "p_Enrollment_No", Enrollment_No);
        }

        /// <summary>
        /// Keyed by PK_PreQualification_ID rather than Form_No, so one call changes one
        /// qualification record; Percentage is sent as given, not worked out here from ObtMarks and
        /// MaxMarks.
        /// </summary>
        public DataSet Update_Qual_Data(string PK_PreQualification_ID, string Exam_Name, string Board_Name, string PassingYear,
            string ObtMarks, string MaxMarks, string Percentage, string Rollno, string Result_Status, string Updated_By)
        {
            return DB.Run("Update_Qual_Data", "p_PK_PreQualification_ID", PK_PreQualification_ID, "p_Exam_Name", Exam_Name,
                "p_Board_Name", Board_Name, "p_PassingYear", PassingYear, "p_ObtMarks", ObtMarks, "p_MaxMarks", MaxMarks,
                "p_Percentage", Percentage, "p_Rollno", Rollno, "p_Result_Status", Result_Status, "p_Updated_By", Updated_By);
        }
    }
}
