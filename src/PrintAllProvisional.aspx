<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PrintAllProvisional.aspx.cs" Inherits="RenroNo.PrintAllProvisional" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Provisional Certificates</title></head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hndPK_Registration_ID" runat="server" />
        <asp:Label ID="lblCurrentDate" runat="server"></asp:Label>
        <% foreach (System.Data.DataRow r in ds.Tables[0].Rows) { %>
        <h2>Provisional Certificate</h2>
        <table>
            <tr><td>Sr. No.</td><td><%: r["ProvisionalSrNo"] %></td><td>Form No.</td><td><%: r["Form_No"] %></td></tr>
            <tr><td>Examination</td><td><%: r["Year_Part"] %></td><td>Roll No.</td><td><%: r["Roll_No"] %></td></tr>
            <tr><td>Enrollment No.</td><td><%: r["Enrollment_No"] %></td><td>Category</td><td><%: r["Category"] %></td></tr>
            <tr><td>Name</td><td><%: r["Student_Name_English"] %></td><td>Medium</td><td><%: r["Medium"] %></td></tr>
            <tr><td>Father's Name</td><td><%: r["Father_Name_English"] %></td><td>Mother's Name</td><td><%: r["Mother_Name_English"] %></td></tr>
            <tr><td>College</td><td colspan="3"><%: r["College_Name"] %></td></tr>
        </table>
        <% } %>
    </form>
</body>
</html>
