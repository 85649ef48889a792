/*
 * Exercises the fee payment paths end to end. The portal pages are driven through Portal, the
 * gateway is reached over HTTP, and the database is read back with Portal.Query. MarkPaid tells
 * the gateway to answer a reference as paid, or with a bad checksum, so a test pays once while
 * unpaid, marks the reference, and then pays or checks again. PaymentPage opens an entry page
 * before the payment page, and PayByRpp and PayByIcici replay the browser's form posts and
 * redirects between the portal and the gateway.
 */
namespace RenroNo.Tests;

// Fee payment against the gateway stand-in: unpaid by default, paid once the test marks the reference.
public class PaymentTests
{
    const string Gateway = "http://127.0.0.1:8081/";

    /// <summary>
    /// Posts to the gateway's test path named by mark for this bank reference;
    /// EnsureSuccessStatusCode fails the test if the gateway refuses the call.
    /// </summary>
    static async Task MarkPaid(string reference, string mark = "paid") =>
        (await new HttpClient().PostAsync(Gateway + "test/" + mark + "?ref=" + reference, new StringContent(""))).EnsureSuccessStatusCode();

    /// <summary>
    /// IFNULL turns a missing reference or transaction id into an empty string, so an unpaid form
    /// compares equal to "" rather than to the word NULL that the client prints.
    /// </summary>
    static string[] Registration(string formNo) =>
        Portal.Query("SELECT IFNULL(Bank_Ref_No, ''), IFNULL(TransactionID, ''), Payment_Mode FROM tbl_Registration WHERE Form_No = '" + formNo + "'")[0];

    static async Task<Portal> PaymentPage(string entry, int registrationId)
    {
        // The entry page is loaded first in the same cookie jar, so the payment page finds the
        // session it sets up; the registration id travels Base64-encoded.
        var p = new Portal();
        await p.Get(entry);
        await p.Get("Examination_Payment.aspx?id=" + Portal.B64(registrationId.ToString()));
        return p;
    }

    // Pays a registration through e-Mitra RPP as the browser does; returns where the portal sends it back.
    static async Task<string> PayByRpp(int registrationId)
    {
        var p = await PaymentPage("emitra_Registration.aspx?logId=1", registrationId);
        // Picks payment option 1 by posting as the dropdown's autopostback does; the pay button
        // then builds the encrypted aggregator form checked below.
        await p.PostBack(null, new() { ["__EVENTTARGET"] = "ddlpayment", ["ddlpayment"] = "1" });
        await p.PostBack("btnpayfees");
        Assert.Contains("action='" + Gateway + "emitraApps/emitraAggregatorR'", p.Html);
        Assert.Contains("name='ENCDATA'", p.Html);
        await p.PostBack(null);   // the browser's auto-post to the aggregator
        // The gateway answers with its own form aimed back at the portal's ResponseHandling page,
        // and posting that form returns the portal's redirect to Failed or to a print page.
        Assert.Contains("action=\"http://127.0.0.1:8080/ResponseHandling.aspx\"", p.Html);
        return Portal.Redirect(await p.PostBack(null));
    }

    // Sends an ICICI payment to Eazypay: the browser follows the portal's redirect there.
    static async Task PayByIcici(int registrationId)
    {
        var p = await PaymentPage("emitra_Registration.aspx?logId=1", registrationId);
        // Follows the redirect to the gateway, which leaves its payment form in p.Html; the form
        // is not submitted here.
        await p.Get(Portal.Redirect(await p.PostBack("btnpayfeeicici")));
    }

    [Fact]
    public async Task ICICI_payment_fails_unpaid_and_leads_to_the_print_page_once_paid()
    {
        var p = await PaymentPage("emitra_Registration.aspx?logId=1", 31);
        Assert.Contains("<span id=\"lblname\">ICICI PAYER</span>", p.Html);
        Assert.Contains("<span id=\"lbltotalfee\">1050.00</span>", p.Html);
        string eazypg = Portal.Redirect(await p.PostBack("btnpayfeeicici"));
        // The redirect carries the merchant id and the fields in its query, and the payer's name
        // must not appear in it.
        Assert.StartsWith(Gateway + "EazyPG?merchantid=ICICI_MERCHANT_ID&mandatory fields=", eazypg);
        Assert.DoesNotContain("ICICI PAYER", eazypg);
        // Before any payment is made, the registration already holds the bank reference and the
        // gateway's payment mode, but no transaction id.
        Assert.Equal(new[] { "IC3001", "", "Payment Gateway ICICI" }, Registration("3001"));

        await p.Get(eazypg);
        Assert.Contains("value=\"REGULAR|9000003001|", p.Html);
        // Posting the gateway's form back while the reference is unpaid lands on Failed and stores
        // the code E00335.
        Assert.EndsWith("/Failed.aspx", Portal.Redirect(await p.PostBack(null)));
        Assert.Equal("E00335", Portal.Query("SELECT Status FROM tbl_Transaction WHERE Bank_Ref_No = 'IC3001'")[0][0]);

        await MarkPaid("IC3001");
        // The same gateway URL is replayed after MarkPaid; this time the return leads to the UG
        // print page and saves a TXN transaction id.
        await p.Get(eazypg);
        Assert.EndsWith("/Print_Form_UG.aspx?appid=" + Portal.B64("3001"), Portal.Redirect(await p.PostBack(null)));
        Assert.StartsWith("TXN", Registration("3001")[1]);
    }

    [Fact]
    public async Task Emitra_RPP_payment_posts_to_the_aggregator_and_returns_by_ResponseHandling()
    {
        // Registration 32 pays form 3002 under RP3002. The first pass is unpaid and fails; the
        // second, after MarkPaid, reaches the PG print page.
        Assert.EndsWith("/Failed.aspx", await PayByRpp(32));
        await MarkPaid("RP3002");
        Assert.EndsWith("/Print_Form_PG.aspx?appid=" + Portal.B64("3002"), await PayByRpp(32));
        Assert.Equal("Payment Gateway RPP", Registration("3002")[2]);
        Assert.StartsWith("TXN", Registration("3002")[1]);

        // a paid answer whose checksum does not match fails and marks nothing paid
        await MarkPaid("RP3009");
        await MarkPaid("RP3009", "badchecksum");
        // With the answer paid but its checksum bad, the return lands on Failed and no transaction
        // id is written for 3009.
        Assert.EndsWith("/Failed.aspx", await PayByRpp(39));
        Assert.Equal("", Registration("3009")[1]);
    }

    [Fact]
    public async Task Emitra_kiosk_pays_back_to_back_with_checked_checksums()
    {
        // The gateway's kiosk entry redirects to the portal with an encData query, and a throwaway
        // Portal only reads that redirect.
        var entry = await new Portal().Get(Gateway + "kiosk?ssoid=KIOSK7");
        string portalEntry = Portal.Redirect(entry);
        Assert.StartsWith("http://127.0.0.1:8080/emitra_Registration.aspx?encData=", portalEntry);

        // Following that URL opens a kiosk session whose payment page offers btnemitra instead of
        // btnpayfeeicici.
        var p = await PaymentPage(portalEntry, 33);
        Assert.Contains("name=\"btnemitra\"", p.Html);
        Assert.DoesNotContain("name=\"btnpayfeeicici\"", p.Html);
        var r = await p.PostBack("btnemitra");     // unpaid: stays on the page, the failed answer stored
        // The page answered 200, so Portal.Redirect gives null.
        Assert.Null(Portal.Redirect(r));
        Assert.Equal("FAILED", Portal.Query("SELECT Status FROM tbl_Transaction WHERE Bank_Ref_No = 'EM3003'")[0][0]);

        await MarkPaid("EM3003");
        // The payment page is reloaded so that the next post carries fresh form state.
        await p.Get("Examination_Payment.aspx?id=" + Portal.B64("33"));
        Assert.EndsWith("Print_Form_UG.aspx?appid=" + Portal.B64("3003"), Portal.Redirect(await p.PostBack("btnemitra")));
        // the request sent, and the answer as decrypted, stored under their names
        Assert.Equal(new[] { "1", "1" }, Portal.Query("SELECT JSON_VALUE(Details, '$.Request') LIKE '%REVENUEHEAD%', " +
            "JSON_VALUE(Details, '$.Response') LIKE '%TRANSACTIONSTATUS%' FROM tbl_Transaction WHERE Bank_Ref_No = 'EM3003' AND Status = 'SUCCESS'")[0]);

        // A separate Portal pays form 3004 through the same kiosk entry, with the gateway
        // answering paid but with a bad checksum.
        var bad = await PaymentPage(portalEntry, 34);
        await MarkPaid("EM3004");
        await MarkPaid("EM3004", "badchecksum");
        await bad.PostBack("btnemitra");
        Assert.Contains("window.alert('Invalid checksum received')", bad.Html);
        Assert.Equal("", Registration("3004")[1]);
    }

    [Fact]
    public async Task ICICI_return_stores_each_kind_of_fee_and_goes_to_its_page()
    {
        // Each fee kind fixes the Action that is stored and the print page a paid return leads to.
        foreach (var (kind, action, print) in new[]
        {
            ("Reval", "insert_Transaction_PaymentgatwayRe_eval", "ReEval_Total_2020/Print.aspx"),
            ("SpecPrac", "insert_Transaction_PaymentgatwayPrac", "ReEval_Total_2020/Print_Prac.aspx"),
            ("SUPPSPEC", "insert_Transaction_PaymentgatwaySupp", "ReEval_Total_2020/Print_Supp.aspx"),
            ("RECOFEE", "insert_Transaction_Paymentgatwayrecovery", "ReEval_Total_2020/PrintGeography.aspx"),
        })
        {
            // E000 leads to a print page and E00335 leads to Failed.
            foreach (var code in new[] { "E000", "E00335" })
            {
                // The last piece of the optional fields is the form number the return uses; for
                // Reval it is FReval, which comes back as Reg_ID. The unique reference joins the
                // kind and the code, for example URevalE000, so each pass writes its own row.
                var form = new Dictionary<string, string>
                {
                    ["Response Code"] = code, ["Unique Ref Number"] = "U" + kind + code, ["Total Amount"] = "500", ["Transaction Amount"] = "500",
                    ["ReferenceNo"] = "R" + kind, ["Payment Mode"] = "NET_BANKING", ["mandatory fields"] = "R" + kind + "|1|500|X",
                    ["optional fields"] = kind + "|9000000000|01-01-2026|9|ICICI||F" + kind, ["RS"] = "SIG", ["TPS"] = "Y",
                };
                // Posts straight to the return page as the gateway would, with a client that has
                // no cookies and does not follow redirects.
                var r = await new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
                    .PostAsync(Portal.Base + "ResponseHandlingICICI.aspx", new FormUrlEncodedContent(form));
                string to = Portal.Redirect(r);
                if (code == "E000")
                    Assert.Equal("http://results.campus.example/" + print + "?Reg_ID=" + Portal.B64("F" + kind) + "&TransId=" + Portal.B64("U" + kind + code), to);
                else
                    Assert.Equal("http://results.campus.example/ReEval_Total_2020/Failed.aspx", to);
                // The stored row is found by the unique reference and carries the kind's action
                // and the form number, with RS and TPS kept in the Details JSON.
                Assert.Equal(new[] { action, "F" + kind, "SIG", "Y" }, Portal.Query("SELECT Action, Form_No, JSON_VALUE(Details, '$.RS'), " +
                    "JSON_VALUE(Details, '$.TPS') FROM tbl_Transaction WHERE TransactionID = 'U" + kind + code + "'")[0]);
            }
        }
    }

    static async Task<Portal> Reprint(string page, string formNo, string dob)
    {
        var p = new Portal();
        await p.Get(page);
        // Looks a form up by its number and date of birth through btnstatus.
        await p.PostBack("btnstatus", new() { ["txtfrmrefno"] = formNo, ["txtdob"] = dob });
        return p;
    }

    [Fact]
    public async Task Reprint_Login_reprints_paid_forms_and_asks_the_gateway_for_unpaid_ones()
    {
        // Form 2001 is already paid, so the page shows the transaction and btnreprint leads to the
        // UG print page.
        var p = await Reprint("Reprint_Login.aspx", "2001", "14/05/2003");
        Assert.Contains("Payment status is success and Transaction ID is TXN2001", p.Html);
        Assert.EndsWith("Print_Form_UG.aspx?appid=" + Portal.B64("2001"), Portal.Redirect(await p.PostBack("btnreprint")));

        // RPP: the gateway has no record yet; paid after its request, it says SUCCESS with the request's amount, which is stored
        p = await Reprint("Reprint_Login.aspx", "3005", "01/01/2000");
        // An unpaid form gets no reprint button, and the lookup stores no transaction row while
        // the gateway has none.
        Assert.DoesNotContain("name=\"ctl00$ContentPlaceHolder1$btnreprint\"", p.Html);
        Assert.Empty(Portal.Query("SELECT 1 FROM tbl_Transaction WHERE Bank_Ref_No = 'RP3005'"));
        Assert.EndsWith("/Failed.aspx", await PayByRpp(35));
        await MarkPaid("RP3005");
        p = await Reprint("Reprint_Login.aspx", "3005", "01/01/2000");
        Assert.Contains(">SUCCESS</span>", p.Html);
        // The stored SUCCESS row carries the amount of the payment request, 1050.00, and the
        // registration now has a transaction id.
        Assert.Equal("1050.00", Portal.Query("SELECT Amount FROM tbl_Transaction WHERE Bank_Ref_No = 'RP3005' AND Status = 'SUCCESS'")[0][0]);
        Assert.NotEqual("", Registration("3005")[1]);

        // e-Mitra kiosk mode
        var kiosk = await PaymentPage(Portal.Redirect(await new Portal().Get(Gateway + "kiosk?ssoid=KIOSK7")), 37);
        await kiosk.PostBack("btnemitra");
        await MarkPaid("EM3007");
        p = await Reprint("Reprint_Login.aspx", "3007", "01/01/2000");
        Assert.Contains(">SUCCESS</span>", p.Html);
        // The kiosk lookup stores its row under the action insert_Transaction with the amount
        // 1050, without decimals.
        Assert.Equal(new[] { "insert_Transaction", "1050" },
            Portal.Query("SELECT Action, Amount FROM tbl_Transaction WHERE Bank_Ref_No = 'EM3007' AND Status = 'SUCCESS'")[0]);

        // The right form number with a wrong date of birth finds nothing.
        p = await Reprint("Reprint_Login.aspx", "2001", "01/01/1999");
        Assert.Contains("alert('No record found')", p.Html);
    }

    [Fact]
    public async Task Reprint_Login2020_verifies_an_ICICI_payment()
    {
        var p = await Reprint("Reprint_Login2020.aspx", "3006", "01/01/2000");
        // A lookup made before paying stores nothing for IC3006.
        Assert.Empty(Portal.Query("SELECT 1 FROM tbl_Transaction WHERE Bank_Ref_No = 'IC3006'"));
        await PayByIcici(36);
        await MarkPaid("IC3006");
        p = await Reprint("Reprint_Login2020.aspx", "3006", "01/01/2000");
        // After paying, the lookup shows E000 and stores a verification row with the amount and
        // that response code.
        Assert.Contains(">E000</span>", p.Html);
        Assert.Equal(new[] { "Verification_Transaction_ICICI", "1050.00", "E000" },
            Portal.Query("SELECT Action, Amount, Response_Message FROM tbl_Transaction WHERE Bank_Ref_No = 'IC3006'")[0]);

        // A second lookup now reads the payment as successful and offers the reprint.
        p = await Reprint("Reprint_Login2020.aspx", "3006", "01/01/2000");
        Assert.Contains("Payment status is success and Transaction ID is TXN", p.Html);
        Assert.EndsWith("Print_Form_UG.aspx?appid=" + Portal.B64("3006"), Portal.Redirect(await p.PostBack("btnreprint")));

        p = await Reprint("Reprint_Login2020.aspx", "999999", "01/01/2000");
        Assert.Contains("alert('No record found')", p.Html);
    }

    [Fact]
    public async Task CheckPaymentStatus_shows_the_gateway_status()
    {
        var p = new Portal();
        // The status page is loaded before PayByRpp, which runs in its own Portal, so p still
        // holds the status form to post.
        await p.Get("CheckPaymentStatus.aspx");
        Assert.EndsWith("/Failed.aspx", await PayByRpp(38));
        await MarkPaid("RP3008");
        await p.PostBack("btnstatus", new() { ["txtfrmrefno"] = "3008" });
        Assert.Contains(">SUCCESS</span>", p.Html);

        await p.Get("CheckPaymentStatus.aspx");
        // Form 3001 went through btnpayfeeicici, and its status check redirects to the gateway's
        // verify page instead of showing a status.
        var r = await p.PostBack("btnstatus", new() { ["txtfrmrefno"] = "3001" });
        Assert.StartsWith(Gateway + "EazyPGVerify?", Portal.Redirect(r));

        // The unverified-count page only has to load.
        Assert.Equal(200, (int)(await p.Get("CheckUnverifyCount.aspx")).StatusCode);
    }
}
