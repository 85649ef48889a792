/*
 * Inherits every DL_Examination_Registration call unchanged under this name.
 */
namespace DL_RENRONO
{
    public class DL_Exam_Registration_PG_Senior_SUPP : DL_Examination_Registration
    {
    }
}
