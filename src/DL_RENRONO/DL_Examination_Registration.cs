using System.Data;
using Newtonsoft.Json;

namespace DL_RENRONO
{
    // The registration pages' data layer; the DL_Examination_Registration_* and DL_Exam_Registration_*
    // classes of the other registration pages are this one under their own names.
    public class DL_Examination_Registration
    {
        public DataSet Get_Master_Tbl_Details(Cls_Variable_Registration Cls)
        {
            return DB.Run("Get_Master_Tbl_Details", "p_Action", Cls.Action, "p_Page_Name", Cls.Page_Name,
                "p_Course_Type", Cls.Course_Type, "p_Course_ID", Cls.Course_ID, "p_Course_Code", Cls.Course_Code,
                "p_Student_Type", Cls.Student_Type, "p_Gender", Cls.Gender, "p_Commerce_Student", Cls.Commerce_Student,
                "p_College_Code", Cls.College_Code, "p_Subject_Code", Cls.Subject_Code, "p_State_Name", Cls.State_Name,
                "p_District_ID", Cls.District_ID, "p_Roll_No", Cls.Roll_No);
        }

        public DataSet Get_Set_Student_Details(Cls_Variable_Registration Cls)
        {
            return DB.Run("Get_Set_Student_Details", "p_Action", Cls.Action,
                "p_Student_Details", JsonConvert.SerializeObject(Cls.TT_Student_Details),
                "p_Subject_Paper_Details", JsonConvert.SerializeObject(Cls.TT_Subject_Paper_Details),
                "p_PreQualification_Details", JsonConvert.SerializeObject(Cls.TT_PreQualification_Details),
                "p_Ordnance_Type", Cls.Ordnance_Type, "p_Exam_Type", Cls.Exam_Type, "p_Last_RollNo", Cls.Last_RollNo,
                "p_Comp_Mark_1", Cls.Comp_Mark_1, "p_Comp_Mark_2", Cls.Comp_Mark_2, "p_Comp_Mark_3", Cls.Comp_Mark_3,
                "p_marksheet1", Cls.marksheet1, "p_marksheet2", Cls.marksheet2, "p_marksheet3", Cls.marksheet3,
                "p_marksheet4", Cls.marksheet4);
        }

        public DataSet GetSuppRollNo(string Roll_No)
        {
            return DB.Run("GetSuppRollNo", "p_Roll_No", Roll_No);
        }

        public DataSet getprovisionaldata(string Form_No)
        {
            return DB.Run("getprovisionaldata", "p_Form_No", Form_No);
        }

        public DataSet ViewProvisionalDetail(string Form_No)
        {
            return DB.Run("ViewProvisionalDetail", "p_Form_No", Form_No);
        }

        public DataSet provisionalqualification(string PK_Registration_ID)
        {
            return DB.Run("provisionalqualification", "p_Registration_ID", PK_Registration_ID);
        }

        public DataSet ViewAllProvisionalDetail()
        {
            return DB.Run("ViewAllProvisionalDetail");
        }
    }
}
