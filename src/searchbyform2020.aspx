<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="searchbyform2020.aspx.cs" Inherits="RenroNo.searchbyform2020" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Reprint Form</h2>
    <asp:Label ID="Label1" runat="server" Text="Form No."></asp:Label>
    <asp:TextBox ID="txtfrmrefno" runat="server"></asp:TextBox>
    <asp:Button ID="btnreprint" runat="server" Text="Reprint" OnClick="btnreprint_Click" />
    <asp:Button ID="btnrefresh" runat="server" Text="Refresh" OnClick="btnrefresh_Click" />
</asp:Content>
