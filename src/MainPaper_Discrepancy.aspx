<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="MsPaper_Discrepancy.aspx.cs" Inherits="RenroNo.MainPaper_Discrepancy" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Main Paper Discrepancy</h2>
    Year / Part <asp:DropDownList ID="ddlCourse" runat="server"></asp:DropDownList>
    <asp:Button ID="btnreprint" runat="server" Text="Show" OnClick="btnreprint_Click" />
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
    <asp:GridView ID="grdDiscrepancy" runat="server" />
</asp:Content>
