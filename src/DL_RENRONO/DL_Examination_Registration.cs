using System.Data;

namespace DL_RENRONO
{
    public class DL_Examination_Registration
    {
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
