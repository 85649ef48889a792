/*
 * Each method sends one argument to DB.Run under a fixed parameter name and returns the DataSet it
 * gives back, so the caller's procedure must take exactly that one parameter.
 */
using System.Data;

namespace DL_RENRONO
{
    // Admit cards and the regular count: each member runs the procedure its caller names.
    public class Cls_Brararel
    {
        public DataSet BALLB_Admitcard_Brararel(string procedure, string Form_No)
        {
            return DB.Run(procedure, "p_Form_No", Form_No);
        }

        /// <summary>
        /// Makes the same call as BALLB_Admitcard_Brararel; only the method name differs.
        /// </summary>
        public DataSet GetDetail_Part_I(string procedure, string Form_No)
        {
            return DB.Run(procedure, "p_Form_No", Form_No);
        }

        public DataSet Get_PaperDetail_Part_I(string procedure, int PK_Registration_ID)
        {
            // The registration id goes as an int here, whereas DL_Examination_Registration sends
            // the same parameter name as a string.
            return DB.Run(procedure, "p_Registration_ID", PK_Registration_ID);
        }

        public DataSet GetRegularCount(string procedure, string Course)
        {
            return DB.Run(procedure, "p_Course", Course);
        }
    }
}
