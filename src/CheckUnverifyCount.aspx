<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="FILE_PAYMENT_NEWCreation/BU_Exam_PaymentNew/BU_Exam_PaymentNew/CheckUnverifyCount.aspx.cs" Inherits="RenroNo.CheckUnverifyCount" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Unverified Forms</h2>
</asp:Content>
