<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="FILE_PAYMENT_NEWCreation/BU_Exam_PaymentNew/BU_Exam_PaymentNew/CheckPaymentStatus.aspx.cs" Inherits="RenroNo.CheckPaymentStatus" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Check Payment Status</h2>
    <asp:Label ID="Label1" runat="server" Text="Form No."></asp:Label>
    <asp:TextBox ID="txtfrmrefno" runat="server"></asp:TextBox>
    <asp:Button ID="btnstatus" runat="server" Text="Check Status" OnClick="btnstatus_Click" />
    <div id="lblmode" runat="server" visible="false">Payment Mode: <asp:Label ID="lblpmode" runat="server"></asp:Label></div>
    <div id="lblstatuss" runat="server" visible="false">Status: <asp:Label ID="lblstatus" runat="server"></asp:Label></div>
    <div id="lblmsg" runat="server" visible="false">Message: <asp:Label ID="lblrmsg" runat="server"></asp:Label></div>
</asp:Content>
