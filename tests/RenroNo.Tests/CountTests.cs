/*
 * Loads each count page through Portal and checks rows of its grid. It then posts each export
 * button from the same saved grid HTML and checks the file returned: the name's extension, the
 * HTML for Word and Excel, and for PDF the %PDF header and text found by inflating its streams.
 * The empty case swaps tbl_Registration for an empty copy and restores it in finally, which is why
 * its collection runs without parallelism.
 */
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace RenroNo.Tests;

// Count reports: the counts, their Word/Excel/PDF exports and the refresh; the PDF page count.
// Runs after the other tests, alone: one case empties tbl_Registration for its run.
[Collection("Count reports")]
public class CountTests
{
    // The text a PDF draws: its Flate streams inflated.
    static string PdfText(byte[] pdf)
    {
        var sb = new StringBuilder();
        // Latin1 maps each byte to one char and back, so stream bytes pass through the regex and
        // back into a byte array unchanged.
        string raw = Encoding.Latin1.GetString(pdf);
        // The lazy .*? with Singleline takes each stream body, newlines included, up to the first
        // endstream after it.
        foreach (Match m in Regex.Matches(raw, "stream\r?\n(.*?)endstream", RegexOptions.Singleline))
        {
            // A stream that is not valid zlib data throws InvalidDataException before anything is
            // appended and is skipped, so only Flate streams add text.
            try
            {
                using var z = new ZLibStream(new MemoryStream(Encoding.Latin1.GetBytes(m.Groups[1].Value)), CompressionMode.Decompress);
                sb.Append(new StreamReader(z, Encoding.Latin1).ReadToEnd());
            }
            catch (InvalidDataException) { }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Each page and its 2021 twin are held to the same expectations. pdfText is in parentheses
    /// because PDF text operators write strings as (...).
    /// </summary>
    [Theory]
    [InlineData("CountYearSType.aspx", "<td>B.SC. B.ED. PART-I</td><td>1</td><td>0</td><td>0</td><td>1</td>", "(B.SC. B.ED. PART-I)")]
    [InlineData("CountYearSType2021.aspx", "<td>B.SC. B.ED. PART-I</td><td>1</td><td>0</td><td>0</td><td>1</td>", "(B.SC. B.ED. PART-I)")]
    [InlineData("CountColYearSType.aspx", "<td>C002</td><td>GIRLS COLLEGE RENRONO</td><td>1</td>", "(GIRLS COLLEGE RENRONO)")]
    [InlineData("CountColYearSType2021.aspx", "<td>C002</td><td>GIRLS COLLEGE RENRONO</td><td>1</td>", "(GIRLS COLLEGE RENRONO)")]
    public async Task Count_page_shows_and_exports_the_counts(string page, string row, string pdfText)
    {
        var p = new Portal();
        await p.Get(page);
        Assert.Contains(row, p.Html);
        Assert.Contains("<td>C002</td><td>GIRLS COLLEGE RENRONO</td><td>B.A. PART-I</td><td>1</td><td>0</td><td>0</td><td>1</td>", p.Html);
        Assert.Matches("<td>REGULAR</td><td>\\d+</td>", p.Html);
        // The grid HTML is saved because each postback replaces p.Html with the response.
        // Restoring it before every export posts from the grid page again.
        string grid = p.Html;

        foreach (var (button, ext) in new[] { ("btnExportToWord", ".doc"), ("btnExportToExcel", ".xls") })
        {
            p.Html = grid;
            var r = await p.PostBack(button);
            // The file name comes from the parsed Content-Disposition, falling back to the raw
            // content-disposition header when that is null.
            Assert.EndsWith(ext, r.Content.Headers.ContentDisposition?.FileName ?? r.Headers.GetValues("content-disposition").Single());
            // Word and Excel exports are the grid's HTML inside a div, so the same row text must
            // appear in them.
            Assert.StartsWith("<div>", p.Html.Trim());
            Assert.Contains(row, p.Html);
        }

        p.Html = grid;
        var pdf = await p.PostBack("btnExportToPDF");
        byte[] bytes = await pdf.Content.ReadAsByteArrayAsync();
        // Every PDF file begins with the four bytes %PDF.
        Assert.Equal("%PDF", Encoding.ASCII.GetString(bytes, 0, 4));
        Assert.Contains(pdfText, PdfText(bytes));

        p.Html = grid;
        // The refresh button answers with a redirect back to the same page.
        Assert.EndsWith("/" + page, Portal.Redirect(await p.PostBack("btnstatus")));
    }

    // With no registrations the grid is bound to null: each export still gives its file.
    [Theory]
    [InlineData("CountColYearSType.aspx")]
    [InlineData("CountColYearSType2021.aspx")]
    public async Task Count_page_exports_an_empty_count(string page)
    {
        // RENAME followed by CREATE TABLE LIKE leaves an empty table with the same structure and
        // keeps the real rows aside. The finally block drops the empty table and renames the real
        // one back, even when an assertion fails.
        Portal.Query("RENAME TABLE tbl_Registration TO tbl_Registration_kept; CREATE TABLE tbl_Registration LIKE tbl_Registration_kept");
        try
        {
            var p = new Portal();
            await p.Get(page);
            Assert.DoesNotContain("GIRLS COLLEGE RENRONO", p.Html);
            string grid = p.Html;
            foreach (var (button, ext) in new[] { ("btnExportToWord", ".doc"), ("btnExportToExcel", ".xls"), ("btnExportToPDF", ".pdf") })
            {
                p.Html = grid;
                var r = await p.PostBack(button);
                Assert.Equal(200, (int)r.StatusCode);
                Assert.EndsWith(ext, r.Content.Headers.ContentDisposition?.FileName ?? r.Headers.GetValues("content-disposition").Single());
                // The PDF export answers with the file itself, while Word and Excel still begin
                // with a div.
                Assert.StartsWith(ext == ".pdf" ? "%PDF" : "<div>", p.Html.Trim());
            }
        }
        finally
        {
            Portal.Query("DROP TABLE tbl_Registration; RENAME TABLE tbl_Registration_kept TO tbl_Registration");
        }
    }

    [Fact]
    public async Task Pdf_count_shows_the_pages_of_the_file_set()
    {
        var p = new Portal();
        await p.Get("pdf_count.aspx");
        // The string must match the rendered attribute order exactly, value before name.
        Assert.Contains("value=\"3pdf\" name=\"txt_fail\"", p.Html);
    }
}

/// <summary>
/// DisableParallelization keeps this collection from running alongside any other, since one of its
/// cases renames tbl_Registration, which other tests read.
/// </summary>
[CollectionDefinition("Count reports", DisableParallelization = true)]
public class CountReports { }
