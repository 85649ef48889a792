<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="RenroNo/ExamReg/DegreeCorrectionLogin.aspx.cs" Inherits="RenroNo.DegreeCorrectionLogin" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h2>Degree Correction</h2>
    <asp:Label ID="Label1" runat="server" Text="Roll No."></asp:Label>
    <asp:TextBox ID="txtrollno" runat="server"></asp:TextBox>
    Exam Session <asp:DropDownList ID="ddlDegSession2018_19" runat="server">
        <asp:ListItem>SESSION 2018-19</asp:ListItem>
        <asp:ListItem>SESSION 2019-20</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="btnreprint" runat="server" Text="Submit" OnClick="btnreprint_Click" />
</asp:Content>
