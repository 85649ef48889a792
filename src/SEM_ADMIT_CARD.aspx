<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="AdmitCard/SEM_ADMIT_CARD.aspx.cs" Inherits="RenroNo.AdmitCard.SEM_ADMIT_CARD" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Semester Admit Card</h2>
    Form No. <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
    <asp:Button ID="btnSave" runat="server" Text="Show Admit Card" OnClick="btnSave_Click" />
</asp:Content>
