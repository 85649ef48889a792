<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="Examination/Examination_registration/Examination_Registration/Examination_registration/Examination_Registration.aspx.cs" Inherits="TordeNor.Examination_Registration" %>
<%@ Register Src="~/RegistrationForm.ascx" TagPrefix="rn" TagName="RegistrationForm" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Examination Form</h2>
    <rn:RegistrationForm ID="RegistrationForm" runat="server" />
    <datalist id="Board_List"></datalist>
    <p id="msg"></p>
    <button type="button" id="btnSubmit">Submit</button>
    <script>document.getElementById("Course_Type").innerHTML = '<option value="">-- Select --</option><option>UG</option><option>PG</option>';</script>
    <script src="registration.js"></script>
</asp:Content>
