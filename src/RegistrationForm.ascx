<%@ Control Language="C#" %>
<%-- The registration form that registration.js drives; shared by the six registration pages. --%>
<table>
    <tr><td>Course Type</td><td><select id="Course_Type"></select></td>
        <td>Course</td><td><select id="Course"></select></td></tr>
    <tr><td>Student Type</td><td><select id="Student_Type"></select></td>
        <td>Year / Part</td><td><select id="Year_Part"></select></td></tr>
    <tr><td>Commerce Student</td><td><select id="Commerce_Student"><option value="NO">NO</option><option value="YES">YES</option></select></td>
        <td>Previous Roll No.</td><td><input id="Roll_No" /> <button type="button" id="btnOldStudent">Find</button></td></tr>
    <tr><td>Enrollment No.</td><td><input id="Enrollment_No" /></td><td>Aadhar No.</td><td><input id="Aadhar_No" /></td></tr>
    <tr><td>Name (English)</td><td><input id="Student_Name_English" /></td><td>Name (Hindi)</td><td><input id="Student_Name_Hindi" /></td></tr>
    <tr><td>Father's Name (English)</td><td><input id="Father_Name_English" /></td><td>Father's Name (Hindi)</td><td><input id="Father_Name_Hindi" /></td></tr>
    <tr><td>Mother's Name (English)</td><td><input id="Mother_Name_English" /></td><td>Mother's Name (Hindi)</td><td><input id="Mother_Name_Hindi" /></td></tr>
    <tr><td>Date of Birth (dd/mm/yyyy)</td><td><input id="DOB" /></td>
        <td>Gender</td><td><select id="Gender"><option value="">-- Select --</option><option>MALE</option><option>FEMALE</option><option>TRANSGENDER</option></select></td></tr>
    <tr><td>Category</td><td><select id="Category"><option>GEN</option><option>OBC</option><option>SC</option><option>ST</option><option>MBC</option><option>EWS</option></select></td>
        <td>Sub Category</td><td><select id="Sub_Category"><option>GENERAL</option><option>NONE</option><option>WIDOW</option><option>DIVORCEE</option><option>EX-SERVICEMAN</option></select></td></tr>
    <tr><td>Religion</td><td><select id="Religion"><option>HINDU</option><option>MUSLIM</option><option>SIKH</option><option>CHRISTIAN</option><option>JAIN</option><option>BUDDHIST</option><option>OTHER</option></select></td>
        <td>Medium</td><td><select id="Medium"><option>HINDI</option><option>ENGLISH</option></select></td></tr>
    <tr><td>Mobile No.</td><td><input id="Mobile_No" /></td><td>Email</td><td><input id="Email_ID" /></td></tr>
    <tr><td>Physically Handicapped</td><td><select id="PH"><option>NO</option><option>YES</option></select></td>
        <td>Handicap %</td><td><input id="Phy_HandiPerc" /> <input type="file" id="PhCertificate" /></td></tr>
    <tr><td>House No.</td><td><input id="House_No" /></td><td>Street / Village</td><td><input id="Street_Village" /></td></tr>
    <tr><td>Post Office</td><td><input id="Post_Office" /></td><td>Pin Code</td><td><input id="PinCode" /></td></tr>
    <tr><td>State</td><td><select id="State"></select></td><td>District</td><td><select id="District_City"></select></td></tr>
    <tr><td>Tehsil</td><td><select id="Tehsil"></select></td><td>College</td><td><select id="College"></select></td></tr>
    <tr><td>Practical carried</td><td><select id="Practical_Carry"><option value="">NO</option><option value="no">YES</option></select></td><td></td><td></td></tr>
    <tr><td>Photo</td><td><input type="file" id="Student_Photo" accept="image/*" /></td>
        <td>Signature</td><td><input type="file" id="Student_Signature" accept="image/*" /></td></tr>
</table>
<h3>Subjects</h3>
<div id="Subjects"></div>
<button type="button" id="btnPapers">Show Papers</button>
<h3>Papers</h3>
<div id="Papers"></div>
<h3>Previous Qualifications</h3>
<table id="Qualifications">
    <thead><tr><th>Exam</th><th>Board / University</th><th>Year</th><th>Subjects</th><th>Marks Obtained</th><th>Max Marks</th><th>Roll No.</th><th>Subject Name</th><th>Result</th></tr></thead>
    <tbody>
        <tr><td><input value="SECONDARY" /></td><td><input list="Board_List" /></td><td><input /></td><td><input /></td><td><input /></td><td><input /></td><td><input /></td><td><input /></td><td><select><option>PASS</option><option>FAIL</option></select></td></tr>
        <tr><td><input value="SENIOR SECONDARY" /></td><td><input list="Board_List" /></td><td><input /></td><td><input /></td><td><input /></td><td><input /></td><td><input /></td><td><input /></td><td><select><option>PASS</option><option>FAIL</option></select></td></tr>
    </tbody>
</table>
