/*
 * Declares a subclass of DL_Examination_Registration that adds no members of its own.
 */
namespace DL_RENRONO
{
    public class DL_Examination_Registration_Fresh : DL_Examination_Registration
    {
    }
}
