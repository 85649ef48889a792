<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="AdmitCard/Print_Admit_Card_UG_Part_I.aspx.cs" Inherits="RenroNo.AdmitCard.Print_Admit_Card_UG_Part_I" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Admit Card (Part I)</h2>
    <% if (dsAdCrd.Tables.Count > 0) { %>
        <table border="1">
            <% foreach (string f in new[] { "Roll_No", "Form_No", "Enrollment_No", "Student_Name_English", "Father_Name_English", "Year_Part", "Student_Type", "College_Name", "Exam_Centre" }) { %>
            <tr><td><%: f.Replace('_', ' ') %></td><td><%: dsAdCrd.Tables[0].Rows[0][f] %></td></tr>
            <% } %>
        </table>
        <asp:GridView ID="GridView2" runat="server" />
        <asp:GridView ID="grdmain_1" runat="server" />
        <table>
            <tr id="regularpointone" runat="server"><td>Bring this admit card and your college identity card to every paper.</td></tr>
            <tr id="ncpointone" runat="server"><td>Bring this admit card and a photo identity card to every paper.</td></tr>
            <tr id="regularpointtwo" runat="server"><td>Reach the examination centre 30 minutes before the paper.</td></tr>
            <tr id="ncpointtwo" runat="server"><td>Reach the examination centre 30 minutes before the paper.</td></tr>
            <tr id="regularpointthree" runat="server"><td>Only students with the attendance the rules require may appear.</td></tr>
            <tr id="ncpointthree" runat="server"><td>Non-collegiate students take their practicals at the centre allotted to them.</td></tr>
            <tr id="regularpointfive" runat="server"><td>Your college will hand you the practical examination schedule.</td></tr>
            <tr id="ncpointfive" runat="server"><td>The practical examination fee must be paid before the practicals.</td></tr>
        </table>
        <hr />
        <table border="1">
            <% foreach (string f in new[] { "Roll_No", "Form_No", "Enrollment_No", "Student_Name_English", "Father_Name_English", "Year_Part", "Student_Type", "College_Name", "Exam_Centre" }) { %>
            <tr><td><%: f.Replace('_', ' ') %></td><td><%: dsAdCrd.Tables[0].Rows[0][f] %></td></tr>
            <% } %>
        </table>
        <asp:GridView ID="GridView4" runat="server" />
        <asp:GridView ID="grdmain_2" runat="server" />
        <table>
            <tr id="regularpointone_1" runat="server"><td>Bring this admit card and your college identity card to every paper.</td></tr>
            <tr id="ncpointone_1" runat="server"><td>Bring this admit card and a photo identity card to every paper.</td></tr>
            <tr id="regularpointtwo_1" runat="server"><td>Reach the examination centre 30 minutes before the paper.</td></tr>
            <tr id="ncpointtwo_1" runat="server"><td>Reach the examination centre 30 minutes before the paper.</td></tr>
            <tr id="regularpointthree_1" runat="server"><td>Only students with the attendance the rules require may appear.</td></tr>
            <tr id="ncpointthree_1" runat="server"><td>Non-collegiate students take their practicals at the centre allotted to them.</td></tr>
            <tr id="regularpointfive_1" runat="server"><td>Your college will hand you the practical examination schedule.</td></tr>
            <tr id="ncpointfive_1" runat="server"><td>The practical examination fee must be paid before the practicals.</td></tr>
        </table>
    <% } %>
</asp:Content>
