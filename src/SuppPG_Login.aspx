<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="Presentation/TordeNor/SuppPG_Login.aspx.cs" Inherits="RenroNo.SuppPG_Login" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h2>Supplementary Examination (PG)</h2>
    Roll No. <asp:TextBox ID="txtRollNo" runat="server"></asp:TextBox>
    <asp:Button ID="btn_roll_no_search" runat="server" Text="Search" OnClick="btn_roll_no_search_Click" />
</asp:Content>
