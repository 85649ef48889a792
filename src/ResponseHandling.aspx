<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="Exam_Portal__ERP__Source/RenroNo/RenroNo/ResponseHandling.aspx.cs" Inherits="RenroNo.ResponseHandling" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server"></asp:Content>
