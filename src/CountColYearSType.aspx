<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="CountColYearSType.aspx.cs" Inherits="RenroNo.CountColYearSType" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Registrations by College, Year / Part and Student Type"></asp:Label></h2>
    <asp:Button ID="btnstatus" runat="server" Text="Refresh" OnClick="btnstatus_Click" />
    <asp:Button ID="btnExportToWord" runat="server" Text="Word" OnClick="btnExportToWord_Click" />
    <asp:Button ID="btnExportToExcel" runat="server" Text="Excel" OnClick="btnExportToExcel_Click" />
    <asp:Button ID="btnExportToPDF" runat="server" Text="PDF" OnClick="btnExportToPDF_Click" />
    <asp:GridView ID="grddata" runat="server" />
    <h3>By Student Type</h3>
    <asp:GridView ID="GridView1" runat="server" />
    <h3>By College and Year / Part</h3>
    <asp:GridView ID="GridView2" runat="server" />
</asp:Content>
