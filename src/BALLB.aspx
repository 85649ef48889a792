<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="AdmitCard/BALLB.aspx.cs" Inherits="RenroNo.AdmitCard.BALLB" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>B.A. LL.B. Admit Card</h2>
    Form No. <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
    <asp:Button ID="btnSave" runat="server" Text="Show Admit Card" OnClick="btnSave_Click" />
</asp:Content>
