namespace RenroNo.Tests;

// Admit cards: an entry page takes a form number and sends the student to the card it prints.
public class AdmitCardTests
{
    /// <summary>
    /// GETs the page before posting back. The Portal is returned with the response so the card page
    /// can be fetched with the same Portal.
    /// </summary>
    static async Task<(Portal, HttpResponseMessage)> Enter(string page, string formNo)
    {
        var p = new Portal();
        await p.Get(page);
        return (p, await p.PostBack("btnSave", new() { ["txtfromNo"] = formNo }));
    }

    [Theory]
    [InlineData("BALLB.aspx", "2001", "PrintAdmitcard.aspx")]
    [InlineData("LLB_LLM.aspx", "2001", "PrintAdmitcard.aspx")]
    [InlineData("SEM_ADMIT_CARD.aspx", "2001", "Print_Admit_Card.aspx")]
    [InlineData("UG_Admitcard.aspx", "2001", "Print_Admit_Card_UG.aspx")]
    [InlineData("UG_Admitcard_SUPP.aspx", "2001", "Print_Admit_Card_UG.aspx")]
    [InlineData("UG_ADMIT_CARD_SUPP.aspx", "2001", "Print_Admit_Card_UG_SUPP.aspx")]
    [InlineData("UG_ADMIT_CARD_SUPP.aspx", "30005791", "Print_Admit_Card_UG_SUPP_Chemestry.aspx")]
    public async Task Entry_page_shows_the_students_admit_card(string page, string formNo, string card)
    {
        var (p, r) = await Enter(page, formNo);
        Assert.EndsWith("/" + card, Portal.Redirect(r));
        await p.Get(card);
        // Every row but the last uses form 2001. The ternaries pick the chemistry supplementary
        // student's expected texts only for 30005791.
        Assert.Contains(formNo == "2001" ? "ASHA VERMA" : "CHEMISTRY SUPP STUDENT", p.Html);
        Assert.Contains(formNo == "2001" ? "<td>100101</td>" : "<td>700155</td>", p.Html);
        Assert.Contains(formNo == "2001" ? "HISTORY PAPER-II" : "CHEMISTRY PAPER-I", p.Html);

        // An empty form number and an unknown one must still answer 200 rather than fail.
        foreach (var unknown in new[] { "", "999999" })
            Assert.Equal(200, (int)(await Enter(page, unknown)).Item2.StatusCode);
    }

    [Theory]
    [InlineData("UG_Admitcard.aspx", "4002")]          // the college said NOT VERIFIED
    [InlineData("UG_Admitcard_SUPP.aspx", "2003")]     // never verified
    [InlineData("UG_Admitcard_Part_I.aspx", "2003")]
    public async Task Unverified_form_gets_no_admit_card(string page, string formNo)
    {
        // The post stays on the entry page, and the HTML it returns, now p.Html, carries the alert
        // script.
        var (p, r) = await Enter(page, formNo);
        Assert.Equal(200, (int)r.StatusCode);
        Assert.Contains("alert('Form is not verified')", p.Html);
    }

    [Fact]
    public async Task Part_I_admit_card_gives_the_points_for_the_students_type()
    {
        var (p, r) = await Enter("UG_Admitcard_Part_I.aspx", "2001");
        Assert.EndsWith("/Print_Admit_Card_UG_Part_I.aspx", Portal.Redirect(r));
        await p.Get("Print_Admit_Card_UG_Part_I.aspx");
        // Form 2001 shows the regular rows and no nc row. The closing quote makes the search match
        // an id that ends exactly in _regularpointone_1.
        Assert.Contains("_regularpointone_1\"", p.Html);
        Assert.DoesNotContain("_ncpointone", p.Html);
        // Split gives one more piece than there are occurrences, so 3 pieces means the paper
        // appears exactly twice.
        Assert.Equal(2, p.Html.Split("GENERAL ENGLISH").Length - 1);     // compulsory papers, both copies
        Assert.Equal(2, p.Html.Split("HISTORY PAPER-II").Length - 1);

        (p, _) = await Enter("UG_Admitcard_Part_I.aspx", "4003");
        await p.Get("Print_Admit_Card_UG_Part_I.aspx");
        Assert.Contains("_ncpointfive\"", p.Html);
        Assert.DoesNotContain("_regularpoint", p.Html);
        Assert.Contains("GOVT. COLLEGE RENRONO (CENTRE 101)", p.Html);
    }

    [Fact]
    public async Task Regular_Count_lists_the_counts_for_the_course_chosen()
    {
        var p = new Portal();
        await p.Get("Regular_Count.aspx");
        // __EVENTTARGET carries the dropdown's full name inside ContentPlaceHolder1, as its own
        // postback would. No button is named.
        await p.PostBack(null, new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$ddlCourse", ["ddlCourse"] = "B.A. PART-III" });
        var rows = System.Text.RegularExpressions.Regex.Matches(p.Html, "<td>(C00\\d)</td><td>[^<]*</td><td>(\\d+)</td><td>(\\d+)</td>");
        // The expected rows come straight from tbl_Registration for course 3: per college, the
        // REGULAR count (SUM of a MySQL boolean) and the total, ordered by code. They are compared
        // in order with the grid's rows.
        var expected = Portal.Query("SELECT College_Code, SUM(Student_Type = 'REGULAR'), COUNT(*) FROM tbl_Registration WHERE FK_Course_ID = 3 GROUP BY College_Code ORDER BY College_Code");
        Assert.Equal(expected.Select(e => string.Join(",", e)), rows.Select(m => m.Groups[1].Value + "," + m.Groups[2].Value + "," + m.Groups[3].Value));
        // Without this check, two empty lists would pass the comparison above.
        Assert.NotEmpty(expected);
        // UG_PG_AdmitCard.aspx only has to load.
        Assert.Equal(200, (int)(await p.Get("UG_PG_AdmitCard.aspx")).StatusCode);
    }
}
