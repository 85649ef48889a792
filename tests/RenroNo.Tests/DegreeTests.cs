/*
 * Drives the degree-correction pages through Portal, then checks what was stored by reading the
 * database directly. Login loads the login page first so that PostBack has its form, then posts a
 * roll number and a session. Each test follows the redirect, posts a correction or a confirmation,
 * and reads the row back with Request. The session decides which view page the login sends the
 * graduate to.
 */
namespace RenroNo.Tests;

// Degree correction: a graduate logs in by roll number and session, sees the degree and asks for a correction.
public class DegreeTests
{
    /// <summary>
    /// Returns the Portal together with the login response, so a caller can read the redirect or,
    /// when the login is refused, find the alert in the 200 page left in p.Html.
    /// </summary>
    static async Task<(Portal, HttpResponseMessage)> Login(string rollNo, string session)
    {
        var p = new Portal();
        await p.Get("DegreeCorrectionLogin.aspx");
        return (p, await p.PostBack("btnreprint", new() { ["txtrollno"] = rollNo, ["ddlDegSession2018_19"] = session }));
    }

    /// <summary>
    /// Reads the stored correction of one degree as its four columns in order; indexing [0] throws
    /// when no row matches, so a missing degree fails the test here.
    /// </summary>
    static string[] Request(string session, string rollNo) => Portal.Query(
        "SELECT Corr_Status, Corr_Remark, Corrected_Name_English, Corrected_Name_Hindi FROM tbl_Degree WHERE Exam_Session = '" + session + "' AND Roll_No = '" + rollNo + "'")[0];

    [Fact]
    public async Task Session_2018_19_graduate_asks_for_a_name_correction()
    {
        var (p, r) = await Login("800101", "SESSION 2018-19");
        string page = Portal.Redirect(r);
        // The roll number travels Base64-encoded in the query, so 800101 appears as
        // Portal.B64("800101").
        Assert.EndsWith("/ViewDegree2018_19.aspx?RollNo=" + Portal.B64("800101"), page);
        await p.Get(page);
        Assert.Contains("<span id=\"lblStudentName\">RAHUL SHARMA</span>", p.Html);
        Assert.Contains("<span id=\"lblYearPart\">BACHELOR OF ARTS</span>", p.Html);
        Assert.Contains("<span id=\"lblYearPartHindi\">कला स्नातक</span>", p.Html);
        Assert.Contains("<span id=\"lblDivision\">FIRST</span>", p.Html);

        // Only the three correction fields are set; PostBack posts everything else the view page
        // rendered, hidden state included, unchanged.
        await p.PostBack("btnSubmit", new() { ["txtRemark"] = "Spelling of name", ["txtModEnglishName"] = "RAHUL SHARMAA", ["txtHindiname"] = "राहुल शर्मा" });
        Assert.Contains("window.location ='DegreeCorrectionLogin.aspx'", p.Html);
        Assert.Equal(new[] { "Correction Required", "Spelling of name", "RAHUL SHARMAA", "राहुल शर्मा" }, Request("2018-19", "800101"));
    }

    [Fact]
    public async Task Other_session_graduate_confirms_the_degree()
    {
        var (p, r) = await Login("900101", "SESSION 2019-20");
        string page = Portal.Redirect(r);
        Assert.EndsWith("/ViewDergee.aspx?RollNo=" + Portal.B64("900101"), page);
        await p.Get(page);
        Assert.Contains("<span id=\"lblYearPart\">BACHELOR OF SCIENCE</span>", p.Html);
        Assert.Contains("<span id=\"lblYearPartHindi\">विज्ञान स्नातक</span>", p.Html);

        // Ticking CheckBox1 with an empty remark confirms the degree, which is stored as "No
        // Correction".
        await p.PostBack("btnSubmit", new() { ["CheckBox1"] = "on", ["txtRemark"] = "" });
        Assert.Contains("alert('Your request for degree correction saved successfully')", p.Html);
        Assert.Equal("No Correction", Request("2019-20", "900101")[0]);
    }

    [Fact]
    public async Task Degree_pages_open_only_for_the_roll_number_logged_in()
    {
        var p = new Portal();
        // This fresh Portal's cookie jar holds no login, so both view pages send the visitor back
        // to the login page.
        Assert.EndsWith("/DegreeCorrectionLogin.aspx", Portal.Redirect(await p.Get("ViewDegree2018_19.aspx?RollNo=" + Portal.B64("800101"))));
        Assert.EndsWith("/DegreeCorrectionLogin.aspx", Portal.Redirect(await p.Get("ViewDergee.aspx?RollNo=" + Portal.B64("900101"))));

        var (q, _) = await Login("800101", "SESSION 2018-19");
        // A visitor logged in for 800101 who asks for another roll number's page is refused the
        // same way.
        Assert.EndsWith("/DegreeCorrectionLogin.aspx", Portal.Redirect(await q.Get("ViewDergee.aspx?RollNo=" + Portal.B64("900101"))));
        // 800101 has no 2019-20 degree: that page opens empty
        Assert.Equal(200, (int)(await q.Get("ViewDergee.aspx?RollNo=" + Portal.B64("800101"))).StatusCode);
        Assert.Contains("<span id=\"lblRollNo\"></span>", q.Html);
    }

    [Theory]
    [InlineData("999999", "SESSION 2018-19")]
    [InlineData("800101", "SESSION 2019-20")]
    public async Task Unknown_roll_number_of_the_session_is_refused(string rollNo, string session)
    {
        // A refused login is not a redirect: the response is 200 and the login page carries the
        // alert.
        var (p, r) = await Login(rollNo, session);
        Assert.Equal(200, (int)r.StatusCode);
        Assert.Contains("alert('No record found please check your exam session');", p.Html);
    }
}
