<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="AdmitCard/UG_Admitcard.aspx.cs" Inherits="RenroNo.AdmitCard.UG_ADMIT_CARD" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h2>UG Admit Card</h2>
    Form No. <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
    <asp:Button ID="btnSave" runat="server" Text="Show Admit Card" OnClick="btnSave_Click" />
</asp:Content>
