<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Presentation/TordeNor/ViewDegree2018_19.aspx.cs" Inherits="RenroNo.ViewDegree2018_19" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Degree Correction</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <asp:UpdatePanel ID="updatepnl" runat="server">
            <ContentTemplate>
                <asp:HiddenField ID="hndPK_Registration_ID" runat="server" />
                <h2>Degree</h2>
                <table border="1">
                    <tr><td>Roll No.</td><td><asp:Label ID="lblRollNo" runat="server" /></td><td>Enrollment No.</td><td><asp:Label ID="lblEnroll" runat="server" /></td></tr>
                    <tr><td>Name</td><td><asp:Label ID="lblStudentName" runat="server" /></td><td>Name (Hindi)</td><td><asp:Label ID="lblStudentNameHindi" runat="server" /></td></tr>
                    <tr><td>Degree</td><td><asp:Label ID="lblYearPart" runat="server" /></td><td>Degree (Hindi)</td><td><asp:Label ID="lblYearPartHindi" runat="server" /></td></tr>
                    <tr><td>Passing Year</td><td><asp:Label ID="lblPassingYear" runat="server" /></td><td>Division</td><td><asp:Label ID="lblDivision" runat="server" /></td></tr>
                </table>
                <p><asp:CheckBox ID="CheckBox1" runat="server" Text="The details are correct: no correction" /></p>
                <div id="write" runat="server">
                    <asp:CheckBox ID="CheckBox2" runat="server" Text="Correct my name (English)" /> <asp:TextBox ID="txtModEnglishName" runat="server"></asp:TextBox>
                    <asp:CheckBox ID="CheckBox3" runat="server" Text="Correct my name (Hindi)" /> <asp:TextBox ID="txtHindiname" runat="server"></asp:TextBox>
                    <asp:TextBox ID="txt_Eng" runat="server" Visible="false"></asp:TextBox>
                    <br />Remark <asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine"></asp:TextBox>
                </div>
                <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
