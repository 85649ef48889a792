namespace DL_RENRONO
{
    public class cls_payment_icici
    {
    }
}
