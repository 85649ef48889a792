// Stand-in for the e-Mitra and ICICI Eazypay payment gateways (billing services that can't be had here).
// One HttpListener on 127.0.0.1:8081 serving the endpoints the portal calls, with the paths of the real ones:
//   POST /emitraApps/emitraAggregatorR                            e-Mitra RPP: form post, back to the success/failure URL with ENCDATA
//   POST /webServicesRepository/backtobackTransactionWithEncryptionA  e-Mitra kiosk back-to-back transaction (encData)
//   POST /webServicesRepository/newCommonTransVerify              e-Mitra status: "No Data Found." or the transaction's JSON
//   GET  /EazyPG                                                  Eazypay: decrypts the fields, form post back to returnurl
//   GET|POST /EazyPGVerify                                        Eazypay status: '&'-separated answer
//   GET  /kiosk?ssoid=..                                          e-Mitra kiosk entry: to emitra_Registration.aspx with encData
//   POST /test/paid?ref=..   POST /test/badchecksum?ref=..        a test's own marks on a reference
// Every reference answers unpaid (failed status, no transaction) unless a test has marked it paid; a status check
// answers from the payment request the stand-in stored, and "No Data Found." for a reference it never received.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using RenroNo;

class Gateway
{
    // The keys the portal's code is written with.
    const string RppRequestKey = "CHECKSUM_KEY_PLACEHOLDER", RppResponseKey = "DES_KEY_PLACEHOLDER";
    const string EmitraKey = "EMITRA_KEY_PLACEHOLDER", IciciKey = "ICICI_KEY_PLACEHOLDER";

    // the payment requests received, by reference: one store per gateway
    static readonly ConcurrentDictionary<string, Dictionary<string, string>> emitra = new(), eazypay = new();
    static readonly ConcurrentDictionary<string, bool> paid = new(), badChecksum = new();
    static int counter = 100000;
    static string portalUrl;

    static void Main(string[] args)
    {
        portalUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:8081/");
        listener.Start();
        Console.WriteLine("gateway stand-in on http://127.0.0.1:8081/");
        while (true)
        {
            var ctx = listener.GetContext();
            try { Handle(ctx); }
            catch (Exception e)
            {
                try { Reply(ctx, 500, "text/plain", e.ToString()); } catch (ObjectDisposedException) { }
            }
        }
    }

    static void Handle(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
        var q = Query(ctx.Request.Url.Query.TrimStart('?'), false);
        var form = ctx.Request.HasEntityBody ? Query(new StreamReader(ctx.Request.InputStream).ReadToEnd(), true) : new();
        switch (path)
        {
            case "/test/paid": paid[q["ref"]] = true; Reply(ctx, 200, "text/plain", "ok"); break;
            case "/test/badchecksum": badChecksum[q["ref"]] = true; Reply(ctx, 200, "text/plain", "ok"); break;
            case "/kiosk": Kiosk(ctx, q); break;
            case "/emitraApps/emitraAggregatorR": Aggregator(ctx, form); break;
            case "/webServicesRepository/backtobackTransactionWithEncryptionA": BackToBack(ctx, form); break;
            case "/webServicesRepository/newCommonTransVerify": Verify(ctx, form); break;
            case "/EazyPG": EazyPG(ctx, q); break;
            case "/EazyPGVerify": EazyPGVerify(ctx, form.Count > 0 ? form : q); break;
            default: Reply(ctx, 404, "text/plain", "not found"); break;
        }
    }

    static bool Paid(string reference) => paid.ContainsKey(reference ?? "");
    static string NewTransactionId() => "TXN" + Interlocked.Increment(ref counter);
    static string Now() => DateTime.Now.ToString("yyyyMMddHHmmss");

    static void Kiosk(HttpListenerContext ctx, Dictionary<string, string> q)
    {
        var a = new ARequest { SSOID = q.GetValueOrDefault("ssoid", "KIOSK01"), SSOTOKEN = Guid.NewGuid().ToString("N"), RETURNURL = portalUrl };
        a.CHECKSUM = new ARequestChecksum().GetCheckSum(a);
        string enc = EncodingDecoding.Encrypt(JsonConvert.SerializeObject(a), EmitraKey);
        ctx.Response.Redirect(portalUrl + "emitra_Registration.aspx?encData=" + Uri.EscapeDataString(enc));
        ctx.Response.Close();
    }

    // e-Mitra RPP: checks the request's checksum, answers the form's PRN and posts the result back.
    static void Aggregator(HttpListenerContext ctx, Dictionary<string, string> form)
    {
        var r = JsonConvert.DeserializeObject<Dictionary<string, string>>(new EncryptDecrypt3DES(RppRequestKey).decrypt(form["ENCDATA"]));
        string prn = r["P_TransactionID"], amount = r["P_Amount"];
        bool ok = Paid(prn) && r["P_CheckSum"] == Md5(prn + "|" + amount + "|" + RppRequestKey);
        var t = Transaction(prn, amount, ok, r.GetValueOrDefault("P_UDF1"), r.GetValueOrDefault("P_UDF2"));
        if (badChecksum.ContainsKey(prn)) t["CHECKSUM"] = "0" + new string('f', 31);
        t["MERCHANTCODE"] = form.GetValueOrDefault("MERCHANTCODE", "");
        t["SERVICEID"] = form.GetValueOrDefault("SERVICEID", "");
        t["REQTIMESTAMP"] = r.GetValueOrDefault("P_ReqTimestamp", "");
        emitra[prn] = t;
        string url = ok ? r["P_SucessUrl"] : r["P_FailureUrl"];
        AutoPost(ctx, url, new() { ["ENCDATA"] = new EncryptDecrypt3DES(RppResponseKey).encrypt(JsonConvert.SerializeObject(t)) });
    }

    static Dictionary<string, string> Transaction(string prn, string amount, bool ok, string udf1, string udf2) => new()
    {
        ["PRN"] = prn, ["AMOUNT"] = amount, ["PAIDAMOUNT"] = ok ? amount : "0", ["TRANSACTIONID"] = ok ? NewTransactionId() : "0",
        ["RECEIPTNO"] = ok ? "R" + counter : "0", ["EMITRATIMESTAMP"] = Now(), ["STATUS"] = ok ? "SUCCESS" : "FAILED",
        ["PAYMENTMODE"] = "NETBANKING", ["PAYMENTMODEBID"] = ok ? "B" + counter : "", ["PAYMENTMODETIMESTAMP"] = Now(),
        ["RESPONSECODE"] = ok ? "200" : "300", ["RESPONSEMESSAGE"] = ok ? "Transaction Successful" : "Transaction Failed",
        ["UDF1"] = udf1 ?? "", ["UDF2"] = udf2 ?? "", ["CHECKSUM"] = Md5(prn + "|" + amount + "|" + (ok ? "SUCCESS" : "FAILED")),
    };

    // e-Mitra kiosk: a wallet payment answered at once.
    static void BackToBack(HttpListenerContext ctx, Dictionary<string, string> form)
    {
        var d = JsonConvert.DeserializeObject<DRequest>(EncodingDecoding.Decrypt(form["encData"], EmitraKey));
        bool valid = new DRequestChecksum().GetCheckSum(d) == d.CHECKSUM;
        bool ok = valid && Paid(d.REQUESTID);
        string amount = d.REVENUEHEAD.Split('|')[0].Split('-')[1];
        var res = new DResponse
        {
            REQUESTID = d.REQUESTID, TRANSACTIONID = ok ? NewTransactionId() : "0", TRANSAMT = amount, AMOUNT = amount,
            PAIDAMOUNT = ok ? amount : "0", TRANSACTIONSTATUSCODE = ok ? "200" : "300", TRANSACTIONSTATUS = ok ? "SUCCESS" : "FAILED",
            RECEIPTNO = ok ? "R" + counter : "0", REMAININGWALLET = "10000", EMITRATIMESTAMP = Now(), SSOTOKEN = d.SSOTOKEN,
            MSG = ok ? "Transaction Successful" : valid ? "Insufficient balance" : "Invalid checksum",
        };
        res.STATUS = res.TRANSACTIONSTATUS;
        res.RESPONSEMESSAGE = res.MSG;
        res.CHECKSUM = badChecksum.ContainsKey(d.REQUESTID) ? "0" + new string('f', 31) : new DResponseChecksum().GetCheckSum(d, res);
        emitra[d.REQUESTID] = JsonConvert.DeserializeObject<Dictionary<string, string>>(JsonConvert.SerializeObject(res));
        Reply(ctx, 200, "text/plain", EncodingDecoding.Encrypt(JsonConvert.SerializeObject(res), EmitraKey));
    }

    static void Verify(HttpListenerContext ctx, Dictionary<string, string> form)
    {
        string prn = form.GetValueOrDefault("PRN", "");
        if (!emitra.TryGetValue(prn, out var t)) { Reply(ctx, 200, "text/plain", "No Data Found."); return; }
        if (Paid(prn) && t["STATUS"] != "SUCCESS")   // paid after its request: the request's amount, one transaction from then on
        {
            t = Transaction(prn, t["AMOUNT"], true, t.GetValueOrDefault("UDF1"), t.GetValueOrDefault("UDF2"));
            t["REQUESTID"] = prn; t["TRANSAMT"] = t["AMOUNT"]; t["TRANSACTIONSTATUS"] = "SUCCESS"; t["TRANSACTIONSTATUSCODE"] = "200";
            emitra[prn] = t;
        }
        t["MERCHANTCODE"] = form.GetValueOrDefault("MERCHANTCODE", "");
        t["SERVICEID"] = form.GetValueOrDefault("SERVICEID", "");
        Reply(ctx, 200, "application/json", JsonConvert.SerializeObject(t));
    }

    // Eazypay: the portal sends each field AES-encrypted; the answer goes back by form post to returnurl.
    static void EazyPG(HttpListenerContext ctx, Dictionary<string, string> q)
    {
        string Field(string name) => AesDecrypt(q[name]);
        string reference = Field("Reference No"), amount = Field("transaction amount");
        bool ok = Paid(reference);
        var answer = new Dictionary<string, string>
        {
            ["Response Code"] = ok ? "E000" : "E00335", ["Unique Ref Number"] = ok ? NewTransactionId() : "",
            ["Service Tax Amount"] = "0", ["Processing Fee Amount"] = "0", ["Total Amount"] = amount, ["Transaction Amount"] = amount,
            ["Transaction Date"] = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"), ["Interchange Value"] = "", ["TDR"] = "",
            ["Payment Mode"] = "NET_BANKING", ["SubMerchantId"] = Field("submerchantid"), ["ReferenceNo"] = reference,
            ["ID"] = q.GetValueOrDefault("merchantid", ""), ["RS"] = "", ["TPS"] = ok ? "Y" : "N",
            ["mandatory fields"] = Field("mandatory fields"), ["optional fields"] = Field("optional fields"), ["RSV"] = "",
        };
        eazypay[reference] = answer;
        AutoPost(ctx, Field("returnurl"), answer);
    }

    static void EazyPGVerify(HttpListenerContext ctx, Dictionary<string, string> q)
    {
        string reference = q.GetValueOrDefault("pgreferenceno", "");
        if (!eazypay.TryGetValue(reference, out var a)) { Reply(ctx, 200, "text/plain", "No Data Found."); return; }
        bool ok = Paid(reference);
        if (ok && a["Unique Ref Number"] == "") a["Unique Ref Number"] = NewTransactionId();   // paid after its request
        string id = a["Unique Ref Number"], amount = a["Transaction Amount"];
        Reply(ctx, 200, "text/plain", string.Join("&", "ResponseCode=" + (ok ? "E000" : "E00335"), "UniqueRefNumber=" + id,
            "TransactionAmount=" + amount, "TransactionDate=" + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"), "PGReferenceNumber=" + reference,
            "CardName=", "TotalAmount=" + amount, "ProcessingFeeAmount=0", "ServiceTaxAmount=0", "PaymentMode=NET_BANKING",
            "status=" + (ok ? "Success" : "Failed")));
    }

    static string AesDecrypt(string cipherText)
    {
        using var aes = Aes.Create();
        byte[] key = new byte[16];
        byte[] secret = Encoding.UTF8.GetBytes(IciciKey);
        Array.Copy(secret, key, Math.Min(secret.Length, 16));
        aes.Key = key;
        aes.Mode = CipherMode.ECB;
        aes.Padding = PaddingMode.PKCS7;
        byte[] data = Convert.FromBase64String(cipherText);
        return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
    }

    static string Md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.ASCII.GetBytes(s))).ToLowerInvariant();

    // name=value pairs; a query's values keep '+' (the portal puts Base64 there unescaped), a form's are URL-decoded.
    static Dictionary<string, string> Query(string s, bool form)
    {
        var d = new Dictionary<string, string>();
        foreach (var pair in s.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int i = pair.IndexOf('=');
            string name = i < 0 ? pair : pair[..i], value = i < 0 ? "" : pair[(i + 1)..];
            d[WebUtility.UrlDecode(name)] = form ? WebUtility.UrlDecode(value) : Uri.UnescapeDataString(value);
        }
        return d;
    }

    static void AutoPost(HttpListenerContext ctx, string url, Dictionary<string, string> fields)
    {
        var sb = new StringBuilder("<html><body onload=\"document.forms[0].submit()\"><form method=\"POST\" action=\"" + WebUtility.HtmlEncode(url) + "\">");
        foreach (var f in fields)
            sb.Append("<input type=\"hidden\" name=\"" + WebUtility.HtmlEncode(f.Key) + "\" value=\"" + WebUtility.HtmlEncode(f.Value) + "\">");
        Reply(ctx, 200, "text/html", sb.Append("</form></body></html>").ToString());
    }

    static void Reply(HttpListenerContext ctx, int status, string type, string body)
    {
        byte[] b = Encoding.UTF8.GetBytes(body);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type + "; charset=utf-8";
        ctx.Response.OutputStream.Write(b);
        ctx.Response.Close();
    }
}
