<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="Examination/Examination_registration/Examination_Registration/Examination_registration/ComPaper_Discrepancy.aspx.cs" Inherits="RenroNo.ComPaper_Discrepancy" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Compulsory Paper Discrepancy</h2>
    Year / Part <asp:DropDownList ID="ddlCourse" runat="server"></asp:DropDownList>
    <asp:Button ID="btnreprint" runat="server" Text="Show" OnClick="btnreprint_Click" />
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
    <div id="div_Reg" runat="server"><h3>Regular</h3><asp:GridView ID="grdDiscrepancy" runat="server" /></div>
    <div id="div_Nc" runat="server"><h3>Non-Collegiate</h3><asp:GridView ID="GridView1" runat="server" /></div>
</asp:Content>
