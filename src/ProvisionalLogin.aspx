<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="ProvisionalLogin.aspx.cs" Inherits="RenroNo.ProvisionalLogin" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Provisional Certificate</h2>
    <asp:Label ID="Label1" runat="server" Text="Form No."></asp:Label>
    <asp:TextBox ID="txtfrmrefno" runat="server"></asp:TextBox>
    <asp:Button ID="btnreprint" runat="server" Text="Submit" OnClick="btnreprint_Click" />
</asp:Content>
