/*
 * Checks the discrepancy reports by opening each page, choosing a year part and matching names and
 * table rows in the returned HTML. Report does the shared steps: it loads the page, finds the
 * dropdown value whose visible text is the year part, and posts it with the report's button and
 * any extra filters. AssertBackToMenu then checks that the page's Back button returns to the menu.
 * A case passes when the student who breaks the rule is listed and the student who keeps it is
 * absent.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace RenroNo.Tests;

// Discrepancy reports: for the year part chosen, the students who break the report's rule and not the others.
public class DiscrepancyTests
{
    // Opens a report, chooses the year part by its text and shows the report.
    static async Task<Portal> Report(string page, string yearPart, string button = "btnreprint", Dictionary<string, string> more = null)
    {
        var p = new Portal();
        await p.Get(page);
        // Only options whose numeric value is the last attribute in the tag are matched. The text
        // is HTML-decoded before the comparison, and Single throws unless exactly one option
        // equals yearPart, so the text must match exactly, trailing space included.
        string value = Regex.Matches(p.Html, "<option[^>]*value=\"(\\d+)\">([^<]*)</option>")
            .Single(m => WebUtility.HtmlDecode(m.Groups[2].Value) == yearPart).Groups[1].Value;
        // The extra fields are copied first and ddlCourse is set after them, so a ddlCourse in
        // more is overridden by the chosen year part.
        var fields = new Dictionary<string, string>(more ?? new()) { ["ddlCourse"] = value };
        await p.PostBack(button, fields);
        return p;
    }

    static async Task AssertBackToMenu(Portal p, string page)
    {
        // Reloads the page so that PostBack posts the report's own form rather than whatever the
        // last response held.
        await p.Get(page);
        Assert.EndsWith("/Discrepancy.aspx", Portal.Redirect(await p.PostBack("btnBack")));
    }

    [Fact]
    public async Task Menu_opens_each_report()
    {
        var p = new Portal();
        foreach (var (button, page) in new[] { ("btnreprint", "SubjectDiscrepancy.aspx"), ("btnrefresh", "MainPaper_Discrepancy.aspx"), ("btnCompulsory", "ComPaper_Discrepancy.aspx") })
        {
            // Each pass reloads the menu, because the previous PostBack left a redirect body in
            // Html instead of the menu's form.
            await p.Get("Discrepancy.aspx");
            Assert.EndsWith("/" + page, Portal.Redirect(await p.PostBack(button)));
        }
    }

    /// <summary>
    /// The third value is null where there is no student to exclude. "B.A. PART-III " keeps its
    /// trailing space because Report compares option text exactly.
    /// </summary>
    [Theory]
    [InlineData("B.A. PART-I", "ASHA VERMA", "COMPLETE FRESHER")]
    [InlineData("B.A. PART-III ", "PART THREE STUDENT", "COMPLETE FINAL YEAR")]
    [InlineData("B.SC. B.ED. PART-I", "NO SUBJECT BSC BED ONE", null)]
    [InlineData("B.SC. B.ED. PART-II", "NO SUBJECT BSC BED TWO", null)]
    [InlineData("B.SC. B.ED. PART-III", "NO SUBJECT BSC BED THREE", null)]
    [InlineData("M.A.(PREVIOUS)HINDI", "VIKRAM SINGH", "COMPLETE PG STUDENT")]
    [InlineData("B.A. (HONS.) POL SCIENCE PART-I", "NO SUBJECT HONOURS", null)]
    public async Task Subject_discrepancy_lists_students_with_the_wrong_number_of_subjects(string yearPart, string breaks, string keeps)
    {
        var p = await Report("SubjectDiscrepancy.aspx", yearPart);
        Assert.Contains(breaks, p.Html);
        if (keeps != null) Assert.DoesNotContain(keeps, p.Html);
        // The back-to-menu check runs only for the cases that also name a student to exclude.
        if (keeps != null) await AssertBackToMenu(p, "SubjectDiscrepancy.aspx");
    }

    [Theory]
    [InlineData("SubjectDiscrepancy.aspx", "btnreprint")]
    [InlineData("GetDiscrepancy.aspx", "btnSubmit")]
    public async Task Choosing_the_final_year_part_replaces_the_previous_rows(string page, string button)
    {
        var p = await Report(page, "M.A.(PREVIOUS)HINDI", button);
        Assert.Contains("VIKRAM SINGH", p.Html);
        // This second post starts from the first report's page, so the missing row shows that the
        // grid is filled anew for the new year part rather than added to.
        await p.PostBack(button, new() { ["ddlCourse"] = "41" });   // M.A.(FINAL) HINDI
        Assert.DoesNotContain("VIKRAM SINGH", p.Html);
    }

    [Fact]
    public async Task GetDiscrepancy_lists_subject_discrepancies()
    {
        var p = await Report("GetDiscrepancy.aspx", "B.A. PART-I", "btnSubmit");
        // The three cells are matched as one string, so their order and adjacency are part of the
        // check.
        Assert.Contains("<td>2001</td><td>100101</td><td>ASHA VERMA</td>", p.Html);
        Assert.DoesNotContain("COMPLETE FRESHER", p.Html);
    }

    [Fact]
    public async Task Main_paper_discrepancy_lists_students_with_the_wrong_number_of_main_papers()
    {
        var p = await Report("MainPaper_Discrepancy.aspx", "B.A. PART-I");
        Assert.Contains("<td>ASHA VERMA</td><td>RAMESH VERMA</td><td>REGULAR</td><td>GIRLS COLLEGE RENRONO</td><td>2</td><td>3</td>", p.Html);
        Assert.DoesNotContain("COMPLETE FRESHER", p.Html);
        await AssertBackToMenu(p, "MainPaper_Discrepancy.aspx");

        // Assigning a new Report to p replaces the Portal, so this year part starts from a fresh
        // page and cookie jar.
        p = await Report("MainPaper_Discrepancy.aspx", "B.SC. PART-I");   // practical papers are not main papers
        Assert.Contains("<td>NON-COLLEGIATE</td><td>GOVT. COLLEGE RENRONO</td><td>1</td><td>2</td>", p.Html);
        Assert.DoesNotContain("COMPLETE SCIENCE STUDENT", p.Html);
    }

    [Fact]
    public async Task Compulsory_paper_discrepancy_lists_regular_and_non_collegiate_students_missing_one()
    {
        var p = await Report("ComPaper_Discrepancy.aspx", "B.A. PART-I");
        // The range cuts the page at the two headings, so each student is checked against the
        // section where they must or must not appear.
        string regular = p.Html[p.Html.IndexOf("<h3>Regular</h3>")..p.Html.IndexOf("<h3>Non-Collegiate</h3>")];
        string nc = p.Html[p.Html.IndexOf("<h3>Non-Collegiate</h3>")..];
        Assert.Contains("<td>NEHA JAIN</td><td>SURESH JAIN</td><td>GOVT. COLLEGE RENRONO</td><td>0102</td>", regular);
        Assert.DoesNotContain("ASHA VERMA", regular);
        Assert.DoesNotContain("PRIVATE FRESHER", regular);
        Assert.Contains("<td>PRIVATE FRESHER</td><td>F72</td><td>GOVT. COLLEGE RENRONO</td><td>0102</td>", nc);
        await AssertBackToMenu(p, "ComPaper_Discrepancy.aspx");
    }

    [Fact]
    public async Task Paper_discrepancy_lists_UG_and_PG_students_with_the_wrong_number_of_papers()
    {
        // The course type travels in more, next to the ddlCourse value that Report adds.
        var p = await Report("PaperDiscrepancy.aspx", "B.A. PART-I", more: new() { ["ddlCourseType"] = "UG" });
        Assert.Contains("Papers required: 5", p.Html);
        Assert.Contains("<td>ASHA VERMA</td><td>RAMESH VERMA</td><td>REGULAR</td><td>GIRLS COLLEGE RENRONO</td><td>4</td><td>5</td>", p.Html);
        Assert.DoesNotContain("COMPLETE FRESHER", p.Html);

        p = await Report("PaperDiscrepancy.aspx", "B.SC. PART-I", more: new() { ["ddlCourseType"] = "UG" });
        Assert.Contains("<td>NON-COLLEGIATE</td><td>GOVT. COLLEGE RENRONO</td><td>1</td><td>2</td>", p.Html);
        Assert.DoesNotContain("COMPLETE SCIENCE STUDENT", p.Html);   // its practicals are not counted

        p = await Report("PaperDiscrepancy.aspx", "M.A.(PREVIOUS)HINDI", more: new() { ["ddlCourseType"] = "PG" });
        Assert.Contains("VIKRAM SINGH", p.Html);
        Assert.DoesNotContain("COMPLETE PG STUDENT", p.Html);
        await AssertBackToMenu(p, "PaperDiscrepancy.aspx");
    }

    [Fact]
    public async Task FreshFormRecord_lists_the_fresh_forms_of_the_year_part_and_student_type()
    {
        // ddlStudentType narrows the fresh forms to regular students, and only fresh forms are
        // listed.
        var p = await Report("FreshFormRecord.aspx", "B.A. PART-I", more: new() { ["ddlStudentType"] = "REGULAR" });
        Assert.Contains("<td>7001</td><td>REF7001</td><td>COMPLETE FRESHER</td>", p.Html);
        Assert.DoesNotContain("PRIVATE FRESHER", p.Html);   // non-collegiate
        Assert.DoesNotContain("ASHA VERMA", p.Html);        // not a fresh form
    }
}
