<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="PaperDiscrepancy.aspx.cs" Inherits="RenroNo.PaperDiscrepancy" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Paper Discrepancy</h2>
    Course Type <asp:DropDownList ID="ddlCourseType" runat="server"><asp:ListItem>UG</asp:ListItem><asp:ListItem>PG</asp:ListItem></asp:DropDownList>
    Year / Part <asp:DropDownList ID="ddlCourse" runat="server"></asp:DropDownList>
    <asp:Button ID="btnreprint" runat="server" Text="Show" OnClick="btnSubmit_Click" />
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
    <p>Papers required: <%: PaperCount %></p>
    <asp:GridView ID="grdDiscrepancy" runat="server" />
</asp:Content>
