<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="AdmitCard/LLB_LLM.aspx.cs" Inherits="RenroNo.AdmitCard.LLB_LLM" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>LL.B. / LL.M. Admit Card</h2>
    Form No. <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
    <asp:Button ID="btnSave" runat="server" Text="Show Admit Card" OnClick="btnSave_Click" />
</asp:Content>
