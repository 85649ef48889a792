/*
 * Walks the operator edit panel through Portal. LogIn signs in and lands on the search page; one
 * test then finds a form by number, uploads images, changes the state and the details, updates a
 * qualification row and logs out. Uploads use Bitmap to build a picture in memory and Site to find
 * the saved file on disk, whose size is read back from its PNG header. Database reads through
 * Portal.Query confirm the saved values and the operator recorded against them, and the session
 * set by LogIn gates the pages until Logout ends it.
 */
using System.Text.RegularExpressions;

namespace RenroNo.Tests;

// The edit panel: an operator logs in, opens a student, edits and saves the details, uploads a photo and
// a signature, edits a qualification and logs out.
public class EditPanelTests
{
    static async Task<Portal> LogIn()
    {
        var p = new Portal();
        await p.Get("Edit_Login.aspx");
        // A successful login is a redirect to the search page, and the same cookie jar keeps the
        // session for later calls.
        Assert.EndsWith("/Search_Ref_No.aspx", Portal.Redirect(await p.PostBack("btnLogin", new() { ["txtUserName"] = "operator1", ["txtPassword"] = "renrono@123" })));
        return p;
    }

    // A 24-bit bitmap of the given size (the upload is named .png; the page reads the image by its content).
    static byte[] Bitmap(int width, int height)
    {
        // The file is a 54-byte header followed by 3 bytes per pixel; for 300 x 400 that is 54 +
        // 360000 = 360054 bytes.
        int size = 54 + width * 3 * height;
        var header = new List<byte> { (byte)'B', (byte)'M' };
        // Each value becomes four bytes from BitConverter.GetBytes: the file size, a zero, the
        // pixel data offset 54, the info header size 40, then the width and the height.
        foreach (int v in new[] { size, 0, 54, 40, width, height }) header.AddRange(BitConverter.GetBytes(v));
        // Two bytes giving one plane, then two giving 24 bits per pixel.
        header.AddRange(new byte[] { 1, 0, 24, 0 });
        foreach (int v in new[] { 0, width * 3 * height, 2835, 2835, 0, 0 }) header.AddRange(BitConverter.GetBytes(v));
        // Every pixel byte is 200, which makes a plain grey picture.
        return header.Concat(Enumerable.Repeat((byte)200, width * 3 * height)).ToArray();
    }

    static string Site(string path)
    {
        // Climbs from the test binaries' folder until it reaches a folder holding src/Web.config,
        // then resolves the path under src.
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(System.IO.Path.Combine(dir, "src", "Web.config"))) dir = System.IO.Path.GetDirectoryName(dir);
        return System.IO.Path.Combine(dir, "src", path);
    }

    [Fact]
    public async Task Operator_edits_a_student_and_logs_out()
    {
        var p = await LogIn();
        await p.Get("Search_Ref_No.aspx");
        var unknown = await p.PostBack("btnSearch", new() { ["txtFormNo"] = "123456789" });
        Assert.Equal(200, (int)unknown.StatusCode);
        Assert.Contains("alert('No record found for this form number');", p.Html);
        string edit = Portal.Redirect(await p.PostBack("btnSearch", new() { ["txtFormNo"] = "9001" }));
        Assert.EndsWith("/Edit_Details.aspx?frmrefid=" + Portal.B64("9001"), edit);
        await p.Get(edit);
        Assert.Contains("value=\"EDIT ME\"", p.Html);
        Assert.Contains("<option selected=\"selected\" value=\"AJMER\">", p.Html);

        // photo and signature: saved under Image/ and shrunk to 120 x 115
        foreach (var (upload, field, folder) in new[] { ("fdArtist", "btnUploadPhoto", "Photo"), ("fdArtist1", "btn_Upload_Signature", "Sign") })
        {
            await p.PostBack(field, files: new() { [upload] = (folder + ".png", Bitmap(300, 400)) });
            // The page echoes the stored relative path in an input value; the regex takes
            // Image/Photo/<name>.png or Image/Sign/<name>.png from it.
            string saved = Regex.Match(p.Html, "value=\"(Image/" + folder + "/\\w+\\.png)\"").Groups[1].Value;
            byte[] png = File.ReadAllBytes(Site(saved));
            // Bytes 16 to 23 of a PNG hold the header's width and height as big-endian 32-bit
            // ints, so 0,0,0,120 and 0,0,0,115 mean 120 by 115 pixels, down from the 300 by 400
            // upload.
            Assert.Equal(new[] { 0, 0, 0, 120, 0, 0, 0, 115 }, png[16..24].Select(b => (int)b));
        }

        // the details, the state's districts and the uploads are saved with the operator's name; fields not touched keep their values
        await p.PostBack(null, new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$ddlstate", ["ddlstate"] = "GUJARAT" });
        // The null-button postback above, with __EVENTTARGET naming the state dropdown, refilled
        // the district list for GUJARAT.
        Assert.Contains("<option value=\"SURAT\">SURAT</option>", p.Html);
        // Only the changed fields are given and PostBack fills the rest from the page, which is
        // why Sub_Category and Religion come back unchanged.
        await p.PostBack("btnupdate", new()
        {
            ["txtsname"] = "EDITED NAME", ["txtfname"] = "EDITED FATHER", ["txtdob"] = "01/02/2003", ["ddlCategory"] = "OBC",
            ["ddlstate"] = "GUJARAT", ["ddldistrict"] = "SURAT", ["txthno"] = "77",
        });
        Assert.Contains("alert('Record Updated Successfully')", p.Html);
        // The two LIKE columns come back as 1 when the photo and signature paths point under
        // Image/. The DOB typed as 01/02/2003 is stored as 2003-02-01.
        var row = Portal.Query("SELECT Student_Name_English, Father_Name_English, DOB, Category, State, District_City, House_No, " +
            "Sub_Category, Religion, Student_Photo LIKE 'Image/Photo/%', Student_Signature LIKE 'Image/Sign/%', Updated_By FROM tbl_Registration WHERE Form_No = '9001'")[0];
        Assert.Equal(new[] { "EDITED NAME", "EDITED FATHER", "2003-02-01", "OBC", "GUJARAT", "SURAT", "77", "GENERAL", "BUDDHIST", "1", "1", "EXAM OPERATOR" }, row);

        // a qualification row: edit, then update
        await p.PostBack(null, new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$grdprevq", ["__EVENTARGUMENT"] = "Edit$0" });
        // The Edit$0 event posted above puts the grid's first row in edit mode, and its Update
        // button's generated name is read from the page.
        string update = Regex.Match(p.Html, "name=\"([^\"]*grdprevq[^\"]*)\" value=\"Update\"").Groups[1].Value;
        // The name prefix of the row's textboxes is found by cutting off txt_ObtMarks, so both
        // edited boxes are addressed by their full names.
        string box = Regex.Match(p.Html, "name=\"([^\"]*)txt_ObtMarks\"").Groups[1].Value;
        await p.PostBack(update, new() { [box + "txt_ObtMarks"] = "480", [box + "txt_Percenatge"] = "80" });
        Assert.Contains("alert('Record Updated Successfully')", p.Html);
        Assert.Equal(new[] { "480", "80", "EXAM OPERATOR" }, Portal.Query("SELECT ObtMarks, Percentage, Updated_By FROM tbl_PreQualification WHERE PK_PreQualification_ID = 91")[0]);

        // After Logout, the edit page and the search page both send the visitor to the login page,
        // so the session is gone.
        Assert.EndsWith("/Edit_Login.aspx", Portal.Redirect(await p.Get("Logout.aspx")));
        Assert.EndsWith("/Edit_Login.aspx", Portal.Redirect(await p.Get(edit)));
        Assert.EndsWith("/Edit_Login.aspx", Portal.Redirect(await p.Get("Search_Ref_No.aspx")));
    }

    [Fact]
    public async Task Edit_panel_refuses_a_wrong_password_and_a_visitor_without_login()
    {
        var p = new Portal();
        await p.Get("Edit_Login.aspx");
        var r = await p.PostBack("btnLogin", new() { ["txtUserName"] = "operator1", ["txtPassword"] = "wrong" });
        Assert.Equal(200, (int)r.StatusCode);
        Assert.Contains("alert('Invalid user name or password');", p.Html);
        // Without a successful login, the edit page redirects even when given a valid form
        // reference.
        Assert.EndsWith("/Edit_Login.aspx", Portal.Redirect(await p.Get("Edit_Details.aspx?frmrefid=" + Portal.B64("9001"))));
    }
}
