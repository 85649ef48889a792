/*
 * Tests the lookup pages. search_ref_number pages find a form and reference number from name,
 * father's name, mobile and date of birth. searchbyform pages redirect a form number to the UG or
 * PG print page, while GetOtp lists sent OTPs.
 */
namespace RenroNo.Tests;

// Finding a form number, reprinting by it, and the OTP list.
public class SearchTests
{
    [Theory]
    [InlineData("search_ref_number.aspx")]
    [InlineData("search_ref_number2020.aspx")]
    public async Task Student_finds_the_form_number_from_personal_details(string page)
    {
        var p = new Portal();
        await p.Get(page);
        var details = new Dictionary<string, string> { ["txtname"] = "ASHA VERMA", ["txtfname"] = "RAMESH VERMA", ["txtmob"] = "9000000001", ["txtdob"] = "14/05/2003" };
        await p.PostBack("btnstatus", details);
        // A match shows a row with the form number followed by its reference number.
        Assert.Contains("<td>2001</td><td>REF2001</td>", p.Html);

        // A date of birth one day off still answers 200 but shows no result grid.
        details["txtdob"] = "15/05/2003";
        Assert.Equal(200, (int)(await p.PostBack("btnstatus", details)).StatusCode);
        Assert.DoesNotContain("_grddata", p.Html);
    }

    [Theory]
    [InlineData("searchbyform.aspx")]
    [InlineData("searchbyform2020.aspx")]
    public async Task Reprint_by_form_number_opens_the_print_page(string page)
    {
        // Each call uses a new Portal, so one reprint's session cannot affect the next.
        async Task<HttpResponseMessage> Reprint(string formNo, string button = "btnreprint")
        {
            var p = new Portal();
            await p.Get(page);
            return await p.PostBack(button, new() { ["txtfrmrefno"] = formNo });
        }
        Assert.EndsWith("/Print_Form_UG.aspx?appid=" + Portal.B64("2001"), Portal.Redirect(await Reprint("2001")));
        // Form 4004 is a PG form, so it goes to Print_Form_PG.aspx instead of the UG page.
        Assert.EndsWith("/Print_Form_PG.aspx?appid=" + Portal.B64("4004"), Portal.Redirect(await Reprint("4004")));
        Assert.Equal(200, (int)(await Reprint("999999")).StatusCode);
        // The refresh button ignores the empty field and redirects back to the same page.
        Assert.EndsWith("/" + page, Portal.Redirect(await Reprint("", "btnrefresh")));
    }

    [Fact]
    public async Task GetOtp_lists_the_otps_sent()
    {
        var p = new Portal();
        await p.Get("GetOtp.aspx");
        await p.PostBack("btnstatus");
        Assert.Contains("<td>9000000003</td><td>105577</td><td>Registration</td>", p.Html);
        // The OTP sent later, 105577, is listed before 482913.
        Assert.True(p.Html.IndexOf("105577") < p.Html.IndexOf("482913"));   // latest first
    }
}
