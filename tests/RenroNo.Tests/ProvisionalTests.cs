/*
 * Covers the provisional certificate pages. A form number posted on ProvisionalLogin.aspx
 * redirects to Provisional.aspx with that number passed through Portal.B64, and the certificate
 * labels and paper grids are read from the page that follows. Each test starts its own Portal, so
 * no login carries from one test into another.
 */
namespace RenroNo.Tests;

public class ProvisionalTests
{
    [Fact]
    public async Task Login_with_a_form_number_opens_its_provisional_certificate()
    {
        var p = new Portal();
        await p.Get("ProvisionalLogin.aspx");
        var r = await p.PostBack("btnreprint", new() { ["txtfrmrefno"] = "2001" });
        string to = Portal.Redirect(r);
        // The test follows this exact redirect target on the next line, so the redirect must carry
        // the encoded form number for the certificate to open.
        Assert.EndsWith("Provisional.aspx?formno=" + Portal.B64("2001"), to);

        await p.Get(to);
        Assert.Contains("<span id=\"lblSrno\">501</span>", p.Html);
        Assert.Contains("<span id=\"lblStudentName\">ASHA VERMA</span>", p.Html);
        Assert.Contains("<span id=\"lblEnrollment\">EN2001</span>", p.Html);
        Assert.Contains("<span id=\"lblCollegeName\">GIRLS COLLEGE RENRONO</span>", p.Html);
        Assert.Contains("<span id=\"lblNextYear\">B.A. PART-II</span>", p.Html);
        Assert.Contains("GENERAL ENGLISH", p.Html);   // compulsory paper grid
        Assert.Contains("HISTORY PAPER-II", p.Html);  // subject paper grid
    }

    [Fact]
    public async Task Unknown_or_uncertified_form_number_stays_on_the_login_page()
    {
        var p = new Portal();
        await p.Get("ProvisionalLogin.aspx");
        // Form 2003 gets no certificate. The postback answers 200 instead of redirecting, and the
        // form-number box is still on the page.
        var r = await p.PostBack("btnreprint", new() { ["txtfrmrefno"] = "2003" });
        Assert.Equal(200, (int)r.StatusCode);
        Assert.Contains("txtfrmrefno", p.Html);
    }

    [Fact]
    public async Task PG_previous_year_goes_on_to_its_final_year()
    {
        var p = new Portal();
        await p.Get("ProvisionalLogin.aspx");
        await p.Get(Portal.Redirect(await p.PostBack("btnreprint", new() { ["txtfrmrefno"] = "2002" })));
        Assert.Contains("<span id=\"lblNextYear\">M.A.(FINAL)HINDI</span>", p.Html);
    }

    [Fact]
    public async Task Only_the_form_number_given_at_login_opens_and_one_without_a_certificate_shows_empty()
    {
        // Form 2003 is put into the session through the reprint page. Asking for another form
        // number, 2001, sends the visitor back to the login, while 2003 itself renders with an
        // empty name label.
        var p = await PrintTests.Reprinted("2003");
        Assert.EndsWith("/ProvisionalLogin.aspx", Portal.Redirect(await p.Get("Provisional.aspx?formno=" + Portal.B64("2001"))));
        var r = await p.Get("Provisional.aspx?formno=" + Portal.B64("2003"));
        Assert.Equal(200, (int)r.StatusCode);
        Assert.Contains("<span id=\"lblStudentName\"></span>", p.Html);
    }

    [Fact]
    public async Task PrintAllProvisional_lists_every_certificate()
    {
        var p = new Portal();
        await p.Get("PrintAllProvisional.aspx");
        Assert.Contains("ASHA VERMA", p.Html);
        Assert.Contains("VIKRAM SINGH", p.Html);
        Assert.DoesNotContain("NEHA JAIN", p.Html);
    }

    [Fact]
    public async Task TEST_prints_todays_date()
    {
        var p = new Portal();
        await p.Get("TEST.aspx");
        // The invariant culture keeps the month abbreviation in English whatever the test
        // machine's culture is.
        Assert.StartsWith(DateTime.Now.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture), p.Html);
    }
}
