<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="AdmitCard/Regular_Count.aspx.cs" Inherits="RenroNo.AdmitCard.RegulatCount" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Regular Students Count</h2>
    <asp:DropDownList ID="ddlCourse" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCourse_SelectedIndexChanged">
        <asp:ListItem>--Select--</asp:ListItem>
        <asp:ListItem>B.A. PART-I</asp:ListItem>
        <asp:ListItem>B.A. PART-II</asp:ListItem>
        <asp:ListItem>B.A. PART-III</asp:ListItem>
        <asp:ListItem>B.SC. PART-I</asp:ListItem>
        <asp:ListItem>B.SC. PART-II</asp:ListItem>
        <asp:ListItem>M.A.(PREVIOUS)HINDI</asp:ListItem>
        <asp:ListItem>M.A.(FINAL) HINDI</asp:ListItem>
    </asp:DropDownList>
    <asp:GridView ID="GridView1" runat="server" />
</asp:Content>
