// Stand-in for the e-Mitra kit's request and response classes (the kit is not served): the kiosk's
// ARequest, the back-to-back DRequest / DResponse, and their checksums (MD5 of the fields joined by '|').
// The gateway stand-in compiles this same file, so both sides agree on every checksum.
using System.Security.Cryptography;
using System.Text;

namespace RenroNo
{
    public class ARequest
    {
        public string SSOID { get; set; }
        public string SSOTOKEN { get; set; }
        public string RETURNURL { get; set; }
        public string CHECKSUM { get; set; }
    }

    public class DRequest
    {
        public string MERCHANTCODE { get; set; }
        public string REQUESTID { get; set; }
        public string REQTIMESTAMP { get; set; }
        public string SERVICEID { get; set; }
        public string SUBSERVICEID { get; set; }
        public string REVENUEHEAD { get; set; }
        public string CONSUMERKEY { get; set; }
        public string CONSUMERNAME { get; set; }
        public string COMMTYPE { get; set; }
        public string SSOID { get; set; }
        public string OFFICECODE { get; set; }
        public string SSOTOKEN { get; set; }
        public string CHECKSUM { get; set; }
    }

    public class DResponse
    {
        public string REQUESTID { get; set; }
        public string TRANSACTIONID { get; set; }
        public string TRANSAMT { get; set; }
        public string AMOUNT { get; set; }
        public string PAIDAMOUNT { get; set; }
        public string TRANSACTIONSTATUSCODE { get; set; }
        public string TRANSACTIONSTATUS { get; set; }
        public string STATUS { get; set; }
        public string RECEIPTNO { get; set; }
        public string REMAININGWALLET { get; set; }
        public string EMITRATIMESTAMP { get; set; }
        public string MSG { get; set; }
        public string RESPONSEMESSAGE { get; set; }
        public string SSOTOKEN { get; set; }
        public string CHECKSUM { get; set; }
    }

    public class ARequestChecksum
    {
        public string GetCheckSum(ARequest r)
        {
            return Checksum.Of(r.SSOID, r.SSOTOKEN, r.RETURNURL);
        }
    }

    public class DRequestChecksum
    {
        public string GetCheckSum(DRequest r)
        {
            return Checksum.Of(r.MERCHANTCODE, r.REQUESTID, r.REQTIMESTAMP, r.SERVICEID, r.REVENUEHEAD, r.CONSUMERKEY, r.SSOID, r.SSOTOKEN);
        }
    }

    public class DResponseChecksum
    {
        public string GetCheckSum(DRequest request, DResponse response)
        {
            return Checksum.Of(request.MERCHANTCODE, response.REQUESTID, response.TRANSACTIONID, response.TRANSAMT,
                response.TRANSACTIONSTATUS, response.RECEIPTNO, request.SSOTOKEN);
        }
    }

    static class Checksum
    {
        public static string Of(params string[] fields)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join("|", fields))))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
