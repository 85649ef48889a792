<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="Reprint_Login2020.aspx.cs" Inherits="RenroNo.Reprint_Login2020" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Reprint Examination Form</h2>
    <asp:Label ID="Label1" runat="server" Text="Form No."></asp:Label>
    <asp:TextBox ID="txtfrmrefno" runat="server"></asp:TextBox>
    Date of Birth (dd/mm/yyyy) <asp:TextBox ID="txtdob" runat="server"></asp:TextBox>
    <asp:Button ID="btnstatus" runat="server" Text="Check Status" OnClick="btnstatus_Click" />
    <asp:Button ID="btnrefresh" runat="server" Text="Refresh" OnClick="Button1_Click" />
    <div id="lblmode" runat="server">Payment Mode: <asp:Label ID="lblpmode" runat="server"></asp:Label></div>
    <div id="lblstatuss" runat="server">Status: <asp:Label ID="lblstatus" runat="server"></asp:Label></div>
    <div id="lblmsg" runat="server">Message: <asp:Label ID="lblrmsg" runat="server"></asp:Label></div>
    <asp:Button ID="btnreprint" runat="server" Text="Reprint Form" OnClick="btnreprint_Click" />
</asp:Content>
