/*
 * Drives the registration pages the way their script does. It first enters through
 * emitra_Registration.aspx with logId, then calls each page method through Portal.Rows in order:
 * course type, course, student type, year part, subject groups, and then papers. Last comes
 * Student_Registration, which takes the student as a serialized JSON string plus page-specific
 * extra fields. Results are checked in the database through Portal.Query against tbl_Registration
 * and its paper and prequalification tables. The helpers build the strings the methods expect:
 * Subject_List joins fields with "#" and rows with "$", and paper lists are comma-joined
 * "Paper_ID#P_Type" pairs.
 */
using System.Text.Json;

namespace RenroNo.Tests;

// Registration as registration.js does it: the page's methods in order, then Student_Registration.
public class RegistrationTests
{
    /// <summary>
    /// Returns string JSON values as they are and renders any other kind through ToString, so a
    /// numeric Course_ID of 1 reads as "1". A missing column makes GetProperty throw.
    /// </summary>
    static string S(JsonElement row, string column) =>
        row.GetProperty(column).ValueKind == JsonValueKind.String ? row.GetProperty(column).GetString() : row.GetProperty(column).ToString();

    // Opens the portal entry in payment-gateway mode, then the registration page.
    static async Task<Portal> Open(string page)
    {
        // The entry with logId must come first. Without it the registration pages answer 302, and
        // AssertStored expects this mode to store Payment_Mode as "Paymentgateway".
        var p = new Portal();
        await p.Get("emitra_Registration.aspx?logId=1");
        var r = await p.Get(page);
        Assert.Equal(200, (int)r.StatusCode);
        return p;
    }

    // Course type, course, student type and year part, as the page offers them; returns the year part row.
    static async Task<JsonElement> ChooseCourse(Portal p, string page, string courseType, string courseCode, string yearPart, string studentType)
    {
        // Examination_Registration.aspx is not asked for course types; every other page must list
        // the requested type.
        if (page != "Examination_Registration.aspx")
            Assert.Contains((await p.Rows(page, "Get_Course_Type", new { })), r => S(r, "Course_Type") == courseType);
        // Single fails the test if the course code is offered zero times or more than once.
        var course = (await p.Rows(page, "Get_Course_Name", new { Course_Type = courseType })).Single(r => S(r, "Course_Code") == courseCode);
        // Student types are looked up by the Course_ID taken from the chosen course row, not by
        // the course code.
        Assert.Contains(await p.Rows(page, "Get_Student_Type", new { Course_ID = S(course, "Course_ID") }), r => S(r, "Student_Type") == studentType);
        // The page's Year_Part is trimmed before comparing, so padded values still match. The
        // returned row supplies the course name, id and fees that Student copies.
        return (await p.Rows(page, "Get_Year_Part", new { Course_Code = courseCode, Course_Type = courseType })).Single(r => S(r, "Year_Part").Trim() == yearPart);
    }

    static async Task<string> SubjectList(Portal p, string page, string courseId, string college, string studentType, string gender, params string[] subjects)
    {
        // Subject groups depend on college, student type and gender together. The filter below
        // keeps the page's row order, not the order the subject codes are passed in.
        var groups = await p.Rows(page, "Get_Subject_Group", new { Course_ID = courseId, College_Code = college, Student_Type = studentType, Gender = gender });
        return Subjects(groups.Where(g => subjects.Contains(S(g, "Subject_Code"))));
    }

    // The Subject_List the page methods take: each subject group row as the script joins it.
    static string Subjects(IEnumerable<JsonElement> groups) => string.Join("$", groups.Select(g => string.Join("#",
        S(g, "Sub_Group"), S(g, "Subject"), S(g, "Subject_Code"), S(g, "Course_ID"), S(g, "College_Code"), S(g, "Subject_Code_Deny"))));

    /// <summary>
    /// Two rows with Paper_IDs 11 and 12 give "11#type,12#type". An empty sequence gives "", which
    /// the no-papers test relies on.
    /// </summary>
    static string Papers(IEnumerable<JsonElement> rows) => string.Join(",", rows.Select(r => S(r, "Paper_ID") + "#" + S(r, "P_Type")));

    /// <summary>
    /// Course fields and both fees come from the year-part row, so they match what the page
    /// offered. The name also produces the father's and mother's names that are stored with it.
    /// Qlf_Array carries two qualifications separated by "^", which is why AssertStored expects two
    /// prequalification rows by default.
    /// </summary>
    static Dictionary<string, string> Student(string name, JsonElement year, string courseType, string courseCode, string studentType,
        string college, string gender, string papers) => new()
    {
        ["Course_Type"] = courseType, ["Course_Code"] = courseCode, ["Course_Name"] = S(year, "Course_Name"),
        ["Course_ID"] = S(year, "Course_ID"), ["Year_Part"] = S(year, "Year_Part"), ["Student_Type"] = studentType,
        ["Student_Name_English"] = name, ["Father_Name_English"] = "FATHER OF " + name, ["Mother_Name_English"] = "MOTHER OF " + name,
        ["DOB"] = "15/06/2004", ["Gender"] = gender, ["Category"] = "GEN", ["Mobile_No"] = "9876543210", ["Medium"] = "HINDI",
        ["College_Code"] = college, ["College_Name"] = "GOVT. COLLEGE RENRONO", ["State"] = "RAJASTHAN", ["District_City"] = "RENRONO",
        ["Tehsil_Code"] = "T01", ["Tehsil"] = "RENRONO", ["EXAM_FEE"] = S(year, "EXAM_FEE"), ["ENROLL_FEE"] = S(year, "ENROLL_FEE"),
        ["Practical_Carry"] = "", ["Paper_ID"] = papers,
        ["Qlf_Array"] = "SECONDARY,CBSE,2020,ALL,400,500,11,ALL,PASS^SENIOR SECONDARY,CBSE,2022,ARTS,410,500,22,ARTS,PASS",
    };

    static async Task<JsonElement> Register(Portal p, string page, Dictionary<string, string> student, Dictionary<string, string> extra = null)
    {
        // The extras are copied into a new dictionary, or an empty one when null, and
        // Student_Details is added last. A Student_Details key in the extras would be overwritten.
        var args = new Dictionary<string, string>(extra ?? new()) { ["Student_Details"] = JsonSerializer.Serialize(student) };
        // Student_Registration must answer exactly one row, whether it succeeds or is refused.
        return (await p.Rows(page, "Student_Registration", args)).Single();
    }

    // The registration is stored with its form number, papers and qualifications.
    static void AssertStored(JsonElement result, string name, int papers, int qualifications = 2)
    {
        // An empty msg means the registration went through; a refusal puts its reason here
        // instead.
        Assert.Equal("", S(result, "msg"));
        // PK_Registration_ID comes back as Base64 of the id's UTF-8 digits. It is decoded and
        // int.Parse'd before it is concatenated into the SQL, so anything that is not a number
        // fails here.
        string id = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(S(result, "PK_Registration_ID")));
        // Correlated subqueries count the papers and prequalifications saved under this
        // registration in the same query as the row itself.
        var row = Portal.Query("SELECT Form_No, Student_Name_English, Payment_Mode, " +
            "(SELECT COUNT(*) FROM tbl_Registration_Paper WHERE FK_Registration_ID = r.PK_Registration_ID), " +
            "(SELECT COUNT(*) FROM tbl_PreQualification WHERE FK_Registration_ID = r.PK_Registration_ID) " +
            "FROM tbl_Registration r WHERE PK_Registration_ID = " + int.Parse(id)).Single();
        // A form number must have been assigned, so the first column may not read "NULL".
        Assert.NotEqual("NULL", row[0]);
        // The row[1..] slice compares name, payment mode and both counts as strings.
        Assert.Equal(new[] { name, "Paymentgateway", papers.ToString(), qualifications.ToString() }, row[1..]);
    }

    /// <summary>
    /// Returns the Subject_List string and the paper rows for a part-I BA regular male at college
    /// C001 (course 1). It walks the course choice first, as the page would.
    /// </summary>
    static async Task<(string colleges, JsonElement[] papers)> FreshBA(Portal p, string page, params string[] subjects)
    {
        var year = await ChooseCourse(p, page, "UG", "BA", "B.A. PART-I", "REGULAR");
        var list = await SubjectList(p, page, "1", "C001", "REGULAR", "MALE", subjects);
        return (list, await p.Rows(page, "Get_Subject_Papers", new
        { College_Code = "C001", Course_ID = "1", Subject_List = list, Commerce_Student = "NO", Student_Type = "REGULAR" }));
    }

    [Fact]
    public async Task Fresh_page_registers_a_student()
    {
        // The fresh-entry page. Papers come back in the page's order, part-one codes first, and
        // all four are stored.
        const string page = "Examination_Registration_Fresh.aspx";
        var p = await Open(page);
        var year = await ChooseCourse(p, page, "UG", "BA", "B.A. PART-I", "REGULAR");
        Assert.Contains(await p.Rows(page, "Get_State_District", new { State_Name = "RAJASTHAN" }), r => S(r, "District_Name") == "RENRONO");
        var (_, papers) = await FreshBA(p, page, "HIS");
        Assert.Equal(new[] { "0102", "0101", "1101", "1102" }, papers.Select(r => S(r, "Paper_Code")));
        var result = await Register(p, page, Student("FRESH STUDENT", year, "UG", "BA", "REGULAR", "C001", "MALE", Papers(papers)),
            new() { ["Ordnance_Type"] = "NO", ["marksheet1"] = "", ["marksheet2"] = "", ["marksheet3"] = "" });
        AssertStored(result, "FRESH STUDENT", 4);
        // "NO" is sent as Ordnance_Type, but the stored value reads "FRESH".
        Assert.Equal("FRESH", Portal.Query("SELECT Ordnance_Type FROM tbl_Registration WHERE Student_Name_English = 'FRESH STUDENT'")[0][0]);

        // the same student again is refused with the form number already given
        var again = await Register(p, page, Student("FRESH STUDENT", year, "UG", "BA", "REGULAR", "C001", "MALE", Papers(papers)),
            new() { ["Ordnance_Type"] = "NO", ["marksheet1"] = "", ["marksheet2"] = "", ["marksheet3"] = "" });
        // The identical student registered again is refused with a message that starts with the
        // existing form number text, not stored twice.
        Assert.StartsWith("Form already submitted, Form No. ", S(again, "msg"));
    }

    [Fact]
    public async Task Senior_page_registers_a_student()
    {
        const string page = "Examination_Registration_Senior.aspx";
        var p = await Open(page);
        var year = await ChooseCourse(p, page, "UG", "BA", "B.A. PART-II", "REGULAR");
        // The senior page also serves part III (course 3) subject groups, besides the part II
        // course used below.
        Assert.NotEqual("", await SubjectList(p, page, "3", "C001", "REGULAR", "MALE", "HIS", "GEO"));   // part III too
        var list = await SubjectList(p, page, "2", "C001", "REGULAR", "MALE", "GEO");
        var papers = await p.Rows(page, "Get_Subject_Papers", new { College_Code = "C001", Course_ID = "2", Subject_List = list, Commerce_Student = "NO", Student_Type = "REGULAR" });
        var student = Student("SENIOR STUDENT", year, "UG", "BA", "REGULAR", "C001", "MALE", Papers(papers));
        // Sent as "no", this value is expected to be stored as "true" in Practical_Carry.
        student["Practical_Carry"] = "no";   // the form's "YES"
        var result = await Register(p, page, student, new()
        {
            ["Comp_Mark_1"] = "60", ["Comp_Mark_2"] = "", ["Comp_Mark_3"] = "", ["Ordnance_Type"] = "NO", ["Exam_Type"] = "MAIN",
            ["marksheet1"] = "data:image/png;base64,AAAA", ["marksheet2"] = "", ["marksheet3"] = "", ["marksheet4"] = "", ["last_RollNo"] = "100101"
        });
        AssertStored(result, "SENIOR STUDENT", 2);
        // These extra fields are stored as sent, with last_RollNo landing in Last_RollNo and the
        // marksheet data URL kept whole.
        Assert.Equal(new[] { "60", "MAIN", "100101", "data:image/png;base64,AAAA", "true" }, Portal.Query(
            "SELECT Comp_Mark_1, Exam_Type, Last_RollNo, marksheet1, Practical_Carry FROM tbl_Registration WHERE Student_Name_English = 'SENIOR STUDENT'")[0]);
    }

    [Fact]
    public async Task Form_page_registers_a_student()
    {
        const string page = "Examination_Registration_Form.aspx";
        var p = await Open(page);
        var year = await ChooseCourse(p, page, "UG", "BSC", "B.SC. PART-I", "REGULAR");
        var list = await SubjectList(p, page, "7", "C001", "REGULAR", "FEMALE", "PHY", "CHE");
        var papers = await p.Rows(page, "Get_Subject_Papers", new { College_Code = "C001", Course_ID = "7", Subject_List = list, Commerce_Student = "NO", Student_Type = "REGULAR" });
        var result = await Register(p, page, Student("FORM STUDENT", year, "UG", "BSC", "REGULAR", "C001", "FEMALE", Papers(papers)),
            new() { ["marksheet1"] = "", ["marksheet2"] = "", ["marksheet3"] = "" });
        AssertStored(result, "FORM STUDENT", papers.Length);
        // the form's late fee date has passed: the late fee is charged
        Assert.Equal("250.00", Portal.Query("SELECT Late_Fee FROM tbl_Registration WHERE Student_Name_English = 'FORM STUDENT'")[0][0]);
    }

    [Fact]
    public async Task PG_senior_page_registers_an_old_student_with_due_papers()
    {
        const string page = "Examination_Registration_PG_Senior.aspx";
        var p = await Open(page);
        var year = await ChooseCourse(p, page, "PG", "MAHIN", "M.A.(FINAL) HINDI", "REGULAR");
        // Roll number 400101 must match exactly one old student on this PG final course (41).
        var old = (await p.Rows(page, "Get_Old_Student", new { Course_ID = "41", Student_Type = "REGULAR", Roll_No = "400101", Chk_Only_Due = "NO" })).Single();
        Assert.Equal("VIKRAM SINGH", S(old, "Student_Name_English"));
        var list = await SubjectList(p, page, "41", "C001", "REGULAR", "MALE", "HIN");
        var papers = await p.Rows(page, "Get_Subject_Papers", new { College_Code = "C001", Course_ID = "41", Subject_List = list, Commerce_Student = "NO", Student_Type = "REGULAR" });
        var dueSubjects = await p.Rows(page, "Get_Due_Paper_Subject_Data", new { Course_ID = "41", Student_Type = "REGULAR", Gender = "MALE", Commerce_Student = "NO", Course_Code = "MAHIN" });
        // The due-subject rows are joined the same way as chosen subjects before they are sent as
        // Subject_List to Get_Due_Papers.
        string dueList = Subjects(dueSubjects);
        var due = await p.Rows(page, "Get_Due_Papers", new { College_Code = "C001", Course_ID = "41", Subject_List = dueList, Commerce_Student = "NO", Student_Type = "REGULAR" });
        Assert.Equal(new[] { "4001" }, due.Select(r => S(r, "Paper_Code")));
        // Main and due papers travel in one Paper_ID list, giving the two stored papers: one main
        // and one due.
        var student = Student("PG SENIOR STUDENT", year, "PG", "MAHIN", "REGULAR", "C001", "MALE", Papers(papers.Concat(due)));
        student["P_DUE_FEE"] = S(year, "P_DUE_FEE");   // as the script sends it when a due paper is picked
        var result = await Register(p, page, student, new() { ["marksheet1"] = "", ["marksheet2"] = "", ["marksheet3"] = "" });
        AssertStored(result, "PG SENIOR STUDENT", 2);
        // The payment page takes the same encoded PK_Registration_ID as its id and shows the due
        // fee from P_DUE_FEE.
        await p.Get("Examination_Payment.aspx?id=" + S(result, "PK_Registration_ID"));
        Assert.Contains("<span id=\"lblduefee\">300.00</span>", p.Html);
        // Last_RollNo holds the looked-up roll number even though no last_RollNo field was sent.
        Assert.Equal("400101", Portal.Query("SELECT Last_RollNo FROM tbl_Registration WHERE Student_Name_English = 'PG SENIOR STUDENT'")[0][0]);
    }

    [Fact]
    public async Task Examination_Registration_page_registers_a_student()
    {
        const string page = "Examination_Registration.aspx";
        var p = await Open(page);
        // This page is the only one asked for boards, and it is called with an EX-STUDENT part II
        // course (2).
        Assert.Contains(await p.Rows(page, "Get_Boards", new { }), r => S(r, "Board_Name") == "CBSE");
        var year = await ChooseCourse(p, page, "UG", "BA", "B.A. PART-II", "EX-STUDENT");
        Assert.Contains(await p.Rows(page, "Get_College_Name", new { Course_ID = "2", District_ID = "1" }), r => S(r, "College_Code") == "C001");
        // Here subject groups are asked for without gender, and the papers below without
        // Commerce_Student or Student_Type.
        var groups = await p.Rows(page, "Get_Subject_Group", new { Course_ID = "2", College_Code = "C001", Student_Type = "EX-STUDENT" });
        string list = Subjects(groups.Where(g => S(g, "Subject_Code") == "HIS"));
        var papers = await p.Rows(page, "Get_Subject_Papers", new { College_Code = "C001", Course_ID = "2", Subject_List = list });
        // No extras are passed, so Register sends only Student_Details.
        var result = await Register(p, page, Student("EXAM REG STUDENT", year, "UG", "BA", "EX-STUDENT", "C001", "MALE", Papers(papers)));
        AssertStored(result, "EXAM REG STUDENT", 2);

        // a student with no previous qualification sends an empty list: stored with none
        var fresh = Student("NO QUALIFICATION STUDENT", year, "UG", "BA", "EX-STUDENT", "C001", "MALE", Papers(papers));
        // An empty Qlf_Array is accepted and stores no prequalification rows, so the expected
        // count is 0.
        fresh["Qlf_Array"] = "";
        AssertStored(await Register(p, page, fresh), "NO QUALIFICATION STUDENT", 2, 0);
    }

    [Fact]
    public async Task PG_supplementary_page_registers_an_old_student()
    {
        const string page = "Examination_Registration_PG_Senior_SUPP.aspx";
        var p = await Open(page);
        // The supplementary page uses the previous-year course (40) with the same old roll number,
        // and stores a single paper.
        var year = await ChooseCourse(p, page, "PG", "MAHIN", "M.A.(PREVIOUS)HINDI", "REGULAR");
        var old = await p.Rows(page, "Get_Old_Student", new { Course_ID = "40", Student_Type = "REGULAR", Roll_No = "400101", Chk_Only_Due = "NO" });
        Assert.Equal("VIKRAM SINGH", S(old.Single(), "Student_Name_English"));
        var list = await SubjectList(p, page, "40", "C001", "REGULAR", "MALE", "HIN");
        var papers = await p.Rows(page, "Get_Subject_Papers", new { College_Code = "C001", Course_ID = "40", Subject_List = list, Commerce_Student = "NO", Student_Type = "REGULAR" });
        var result = await Register(p, page, Student("PG SUPP STUDENT", year, "PG", "MAHIN", "REGULAR", "C001", "MALE", Papers(papers)),
            new() { ["marksheet1"] = "", ["marksheet2"] = "", ["marksheet3"] = "" });
        AssertStored(result, "PG SUPP STUDENT", 1);
    }

    [Fact]
    public async Task Subjects_that_deny_each_other_are_refused()
    {
        const string page = "Examination_Registration_Fresh.aspx";
        var p = await Open(page);
        var (_, rows) = await FreshBA(p, page, "GEO", "ECO");
        // Instead of papers, Get_Subject_Papers answers one row whose msg names the denied pair.
        Assert.Equal("Subject: ECONOMICS is not allowed with GEOGRAPHY", S(rows.Single(), "msg"));
    }

    [Fact]
    public async Task Registration_without_papers_is_refused()
    {
        const string page = "Examination_Registration_Fresh.aspx";
        var p = await Open(page);
        var year = await ChooseCourse(p, page, "UG", "BA", "B.A. PART-I", "REGULAR");
        // An empty Paper_ID list is refused before anything is saved, as the query below confirms.
        var result = await Register(p, page, Student("NO PAPER STUDENT", year, "UG", "BA", "REGULAR", "C001", "MALE", ""),
            new() { ["Ordnance_Type"] = "", ["marksheet1"] = "", ["marksheet2"] = "", ["marksheet3"] = "" });
        Assert.Equal("Subject / Paper is not proper selected!", S(result, "msg"));
        Assert.Empty(Portal.Query("SELECT 1 FROM tbl_Registration WHERE Student_Name_English = 'NO PAPER STUDENT'"));
    }

    [Fact]
    public async Task Colleges_are_offered_by_the_gender_they_admit()
    {
        const string page = "Examination_Registration_Fresh.aspx";
        var p = await Open(page);
        // The gender and student type are sent in mixed case ("Female", "regular") to match how
        // the page is called here.
        async Task<string[]> Colleges(string gender) => (await p.Rows(page, "Get_College_Name",
            new { Course_ID = "1", District_ID = "1", Gender = gender, Student_Type = "regular" })).Select(r => S(r, "College_Code")).ToArray();
        // The female result is sorted before comparing because its order is not fixed; the male
        // result has only C001.
        Assert.Equal(new[] { "C001", "C002" }, (await Colleges("Female")).OrderBy(c => c));
        Assert.Equal(new[] { "C001" }, await Colleges("MALE"));
    }

    [Fact]
    public async Task Registration_pages_opened_without_the_portal_entry_redirect()
    {
        foreach (var page in new[] { "Examination_Registration_Fresh.aspx", "Examination_Registration_Senior.aspx", "Examination_Registration_Form.aspx",
            "Examination_Registration_PG_Senior.aspx", "Examination_Registration.aspx", "Examination_Registration_PG_Senior_SUPP.aspx" })
        {
            // Each page is opened with a new Portal so that no earlier portal entry is in the
            // session.
            var r = await new Portal().Get(page);
            Assert.Equal(302, (int)r.StatusCode);
            Assert.DoesNotContain("Examination_Registration", Portal.Redirect(r));
        }
    }

    [Fact]
    public async Task Portal_entry_lists_the_open_forms_and_sets_the_payment_mode()
    {
        var p = new Portal();
        await p.Get("emitra_Registration.aspx?logId=1");
        // The open form is listed as an unquoted href with the "new" image, and no form is marked
        // closed.
        Assert.Contains("href=Examination_Registration_Fresh.aspx>B.A. PART-I (FRESH)", p.Html);
        Assert.Contains("images/new.gif", p.Html);
        Assert.DoesNotContain("(CLOSED)", p.Html);

        // without logId the entry comes from e-Mitra with its encData: the page then runs in e-Mitra mode
        var emitra = new Portal();
        // An encData entry without logId still lets the registration pages open with 200.
        await emitra.Get("emitra_Registration.aspx?encData=ABC");
        Assert.Equal(200, (int)(await emitra.Get("Examination_Registration_Form.aspx")).StatusCode);

        // with neither, the list still shows
        var bare = new Portal();
        Assert.Equal(200, (int)(await bare.Get("emitra_Registration.aspx")).StatusCode);
        Assert.Contains("B.A. PART-I (FRESH)", bare.Html);
    }

    [Fact]
    public async Task Supplementary_roll_number_lookup()
    {
        var p = new Portal();
        await p.Get("SuppPG_Login.aspx");
        // A known roll number sends the student on to Examination_Registration_Form.aspx.
        var r = await p.PostBack("btn_roll_no_search", new() { ["txtRollNo"] = "400101" });
        Assert.EndsWith("Examination_Registration_Form.aspx", Portal.Redirect(r));

        await p.Get("SuppPG_Login.aspx");
        // An unknown roll number stays on the page with a not-found alert script.
        r = await p.PostBack("btn_roll_no_search", new() { ["txtRollNo"] = "999999" });
        Assert.Contains("alert('Roll No. Not Found')", p.Html);
    }

    [Fact]
    public async Task Failed_page_back_button_leaves_for_the_portal()
    {
        var p = new Portal();
        await p.Get("Failed.aspx");
        // The back button redirects off the site to the portal's home address.
        Assert.Equal("http://exam-portal-two.example/", Portal.Redirect(await p.PostBack("btnback")));
    }
}
