/*
 * Holds eighteen text fields of a payment reply, with the same names and order that
 * insert_Transaction_paymentgate takes after ENCDATA, Response and Blank, so a filled object maps
 * onto that call field by field.
 */
namespace DL_RENRONO
{
    // e-Mitra's answer for an RPP payment (return and verification).
    public class cls_payment
    {
        public string MERCHANTCODE { get; set; }
        public string REQTIMESTAMP { get; set; }
        public string PRN { get; set; }
        /// <summary>
        /// AMOUNT and PAIDAMOUNT are strings, so comparing sums needs parsing first.
        /// </summary>
        public string AMOUNT { get; set; }
        public string PAIDAMOUNT { get; set; }
        public string SERVICEID { get; set; }
        public string TRANSACTIONID { get; set; }
        public string RECEIPTNO { get; set; }
        public string EMITRATIMESTAMP { get; set; }
        public string STATUS { get; set; }
        public string PAYMENTMODE { get; set; }
        public string PAYMENTMODEBID { get; set; }
        public string PAYMENTMODETIMESTAMP { get; set; }
        public string RESPONSECODE { get; set; }
        public string RESPONSEMESSAGE { get; set; }
        public string UDF1 { get; set; }
        public string UDF2 { get; set; }
        public string CHECKSUM { get; set; }
    }
}
