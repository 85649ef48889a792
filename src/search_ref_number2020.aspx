<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="search_ref_number2020.aspx.cs" Inherits="RenroNo.search_ref_number_2020" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Find your Form Number</h2>
    <asp:Label ID="Label1" runat="server" Text="Student's Name"></asp:Label> <asp:TextBox ID="txtname" runat="server"></asp:TextBox>
    Father's Name <asp:TextBox ID="txtfname" runat="server"></asp:TextBox>
    Mobile No. <asp:TextBox ID="txtmob" runat="server"></asp:TextBox>
    Date of Birth (dd/mm/yyyy) <asp:TextBox ID="txtdob" runat="server"></asp:TextBox>
    <asp:Button ID="btnstatus" runat="server" Text="Search" OnClick="btnstatus_Click" />
    <asp:GridView ID="grddata" runat="server" />
</asp:Content>
