<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="WebApplication1/AdmitCard/PrintAdmitcard.aspx.cs" Inherits="RenroNo.AdmitCard.PrintAdmitcard" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Admit Card</h2>
    <asp:DetailsView ID="dvAdmitCard" runat="server" AutoGenerateRows="false" />
    <asp:GridView ID="grdPapers" runat="server" />
</asp:Content>
