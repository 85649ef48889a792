using System.Text.RegularExpressions;

namespace RenroNo.Tests;

// The printed forms of paid sample registrations: the student's details, papers and fees in each copy.
public class PrintTests
{
    // Reprint by form number: the session is handed that form, the one a print page shows.
    internal static async Task<Portal> Reprinted(string formNo)
    {
        var p = new Portal();
        await p.Get("searchbyform.aspx");
        await p.PostBack("btnreprint", new() { ["txtfrmrefno"] = formNo });
        return p;
    }

    /// <summary>
    /// Detail.aspx takes the plain form number as Form_No, and the other print pages take
    /// Portal.B64 of it as appid. The reprint comes first because a session holding another form is
    /// sent back to the reprint login.
    /// </summary>
    static async Task<string> Print(string page, string formNo)
    {
        var p = await Reprinted(formNo);
        var r = await p.Get(page + (page == "Detail.aspx" ? "?Form_No=" + formNo : "?appid=" + Portal.B64(formNo)));
        Assert.Equal(200, (int)r.StatusCode);
        return p.Html;
    }

    /// <summary>
    /// Regex.Escape makes the text match literally, so "(C002)" or a "." is not read as a pattern.
    /// Matches never overlap.
    /// </summary>
    static int Count(string html, string text) => Regex.Matches(html, Regex.Escape(text)).Count;

    // The value a label shows, in each copy: ids end with the control id.
    static string[] Labels(string html, params string[] ids) =>
        ids.Select(id => Regex.Match(html, "id=\"(?:\\w+_)?" + id + "\">([^<]*)<").Groups[1].Value).ToArray();

    [Theory]
    [InlineData("Print_Form_UG.aspx")]
    [InlineData("Print_Form_UG_2020.aspx")]
    [InlineData("Print_FormBABSC.aspx")]
    [InlineData("Print_FormBALLB_V.aspx")]
    public async Task UG_print_pages_show_a_part_I_student_in_three_copies(string page)
    {
        string html = await Print(page, "2001");
        // There is one name label per copy.
        Assert.Equal(new[] { "ASHA VERMA", "ASHA VERMA", "ASHA VERMA" }, Labels(html, "lblname", "Label7", "Label42"));
        // Regex.Match takes the first hit, so these labels are checked in the first copy only.
        Assert.Equal(new[] { "2001", "1200.00", "TXN2001", "(C002)-GIRLS COLLEGE RENRONO", "14/05/2003" },
            Labels(html, "lblformno", "lbltotalfee", "lbltranno", "lblcollege", "lbldob"));
        Assert.Equal(3, Count(html, "GENERAL ENGLISH"));     // compulsory papers, each copy
        Assert.Contains("HISTORY PAPER-II", html);           // subject papers
        // The late fee row appears once in each copy.
        Assert.Equal(3, Count(html, "<td>Late Fee</td>"));
        Assert.Contains("CHEMISTRY PRACTICAL", await Print(page, "4003"));   // a course outside the page's groups: all its papers
    }

    [Fact]
    public async Task Part_II_and_part_III_students_show_their_main_and_due_papers()
    {
        string two = await Print("Print_Form_UG.aspx", "4001");
        Assert.Equal(3, Count(two, "HISTORY PAPER-III"));   // main papers (grdpart2/4/6)
        // The trailing "<" ends the name at the cell, so PAPER-II and PAPER-III are not counted
        // here.
        Assert.Equal(3, Count(two, "HISTORY PAPER-I<"));    // due paper of part I (grdpart1/3/5)
        Assert.Equal(3, Count(two, "RENRONO UNIVERSITY"));  // previous examination
        Assert.Equal(new[] { "1000.00", "100.00" }, Labels(two, "lbltotalfee", "lbllatefee"));

        string three = await Print("Print_Form_UG.aspx", "4002");
        Assert.Equal(3, Count(three, "HISTORY PAPER-V"));   // main papers (gredmd1/2/3)
        Assert.Equal(3, Count(three, "GEOGRAPHY PAPER-III"));
        Assert.Equal(3, Count(three, "ELEMENTARY COMPUTER"));
        Assert.Equal("EN4002", Labels(three, "lblenrollno")[0]);
    }

    [Fact]
    public async Task Non_collegiate_students_are_charged_for_their_practicals()
    {
        string bsc = await Print("Print_Form_UG.aspx", "4003");
        Assert.Equal(new[] { "₹ 1840", "₹ 1840", "₹ 1840" }, Labels(bsc, "pract_charge1", "pract_charge2", "pract_charge3"));
        Assert.DoesNotContain("_enroll\"", bsc);             // no enrollment number: its cells are hidden
        // the non-collegiate notes: t3 and t4 in the college copy, t5 and t6 in the university copy
        Assert.True(bsc.IndexOf("_t4\"") < bsc.IndexOf("University Copy") && bsc.IndexOf("University Copy") < bsc.IndexOf("_t5\""));

        // This is another page and another form, and the charge differs: 1390 rather than 1840.
        string bscTwo = await Print("Print_FormBABSC.aspx", "4005");
        Assert.Equal("₹ 1390", Labels(bscTwo, "pract_charge1")[0]);

        string regular = await Print("Print_Form_UG.aspx", "2001");
        // A regular student gets no practical charge label at all.
        Assert.DoesNotContain("pract_charge1", regular);
    }

    [Fact]
    public async Task PG_print_page_shows_the_years_and_due_papers()
    {
        string html = await Print("Print_Form_PG.aspx", "4004");
        Assert.Equal(new[] { "PG FINAL STUDENT", "PG FINAL STUDENT", "PG FINAL STUDENT" }, Labels(html, "lblname", "Label7", "Label42"));
        Assert.Equal(3, Count(html, "HINDI PAPER-V"));
        Assert.Equal(3, Count(html, "HINDI PAPER-I<"));
        Assert.Equal("1200.00", Labels(html, "lbltotalfee")[0]);
    }

    [Theory]
    [InlineData("Print_Form_UG.aspx?appid=")]
    [InlineData("Print_Form_UG_2020.aspx?appid=")]
    [InlineData("Print_FormBABSC.aspx?appid=")]
    [InlineData("Print_FormBALLB_V.aspx?appid=")]
    [InlineData("Print_Form_PG.aspx?appid=")]
    [InlineData("Detail.aspx?Form_No=")]
    public async Task Another_students_form_sends_back_to_the_reprint_login(string page)
    {
        var p = await Reprinted("2001");
        // The session holds 2001 but asks for 4001. Detail.aspx takes the number plain, and the
        // other pages take its Portal.B64 form.
        var r = await p.Get(page + (page.StartsWith("Detail") ? "4001" : Portal.B64("4001")));
        Assert.EndsWith("/Reprint_Login.aspx", Portal.Redirect(r));
    }

    [Fact]
    public async Task Detail_page_shows_the_form()
    {
        string html = await Print("Detail.aspx", "4001");
        Assert.Equal(new[] { "PART TWO STUDENT", "4001", "1000.00" }, Labels(html, "lblname", "lblformno", "lbltotalfee"));
        Assert.Contains("HISTORY PAPER-III", html);
        Assert.Contains("HISTORY PAPER-I<", html);
    }
}
