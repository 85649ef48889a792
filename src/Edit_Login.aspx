<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="IT_Software/Official_Website/RenroNo/App_Code/Edit_Panel/Edit_Login.aspx.cs" Inherits="RenroNo.Edit_Panel.Edit_Login" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h2>Edit Panel Login</h2>
    User Name <asp:TextBox ID="txtUserName" runat="server"></asp:TextBox>
    Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox>
    <asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
</asp:Content>
