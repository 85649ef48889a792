/*
 * A plain data holder with nineteen string properties, each with a public getter and setter, and
 * no logic. Every value, amounts and dates included, stays exactly the text it was given, so any
 * parsing or check falls to the code that reads it.
 */
namespace DL_RENRONO
{
    // Eazypay's answer (form post or verification), with the Action that stores it.
    public class cls_payment_icici
    {
        public string Action { get; set; }
        public string ResponseCode { get; set; }
        public string UniqueRefNumber { get; set; }
        public string ServiceTaxAmount { get; set; }
        public string ProcessingFeeAmount { get; set; }
        public string TotalAmount { get; set; }
        public string TransactionAmount { get; set; }
        public string TransactionDate { get; set; }
        public string InterchangeValue { get; set; }
        public string TDR { get; set; }
        public string PaymentMode { get; set; }
        public string SubMerchantId { get; set; }
        public string ReferenceNo { get; set; }
        public string ID { get; set; }
        public string RS { get; set; }
        public string TPS { get; set; }
        public string mandatoryfields { get; set; }
        public string optionalfields { get; set; }
        public string RSV { get; set; }
    }
}
