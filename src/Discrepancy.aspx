<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="RenroNo/ExamReg/Discrepancy.aspx.cs" Inherits="RenroNo.Discrepancy" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Discrepancy Reports"></asp:Label></h2>
    <asp:Button ID="btnreprint" runat="server" Text="Subject Discrepancy" OnClick="btnreprint_Click" />
    <asp:Button ID="btnrefresh" runat="server" Text="Main Paper Discrepancy" OnClick="btnrefresh_Click" />
    <asp:Button ID="btnCompulsory" runat="server" Text="Compulsory Paper Discrepancy" OnClick="btnCompulsory_Click" />
</asp:Content>
