<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="IT_Software/Official_Website/RenroNo/App_Code/Edit_Panel/Search_Ref_No.aspx.cs" Inherits="RenroNo.Edit_Panel.Search_Ref_No" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h2>Edit Student Details</h2>
    Form No. <asp:TextBox ID="txtFormNo" runat="server"></asp:TextBox>
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <a href="Logout.aspx">Logout</a>
</asp:Content>
