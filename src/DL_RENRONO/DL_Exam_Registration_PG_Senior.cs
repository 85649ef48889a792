/*
 * Same data layer as DL_Examination_Registration, under this class name.
 */
namespace DL_RENRONO
{
    public class DL_Exam_Registration_PG_Senior : DL_Examination_Registration
    {
    }
}
