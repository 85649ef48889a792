<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="Examination_Registration_PG_Senior_SUPP.aspx.cs" Inherits="RenroNo.Examination_Registration_PG_Senior_SUPP" %>
<%@ Register Src="~/RegistrationForm.ascx" TagPrefix="rn" TagName="RegistrationForm" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Examination Form (PG Supplementary)</h2>
    <rn:RegistrationForm ID="RegistrationForm" runat="server" />
    <h3>Due Subjects</h3>
    <div id="Due_Subjects"></div>
    <h3>Due Papers</h3>
    <div id="Due_Papers"></div>
    <fieldset id="extras">
        <label>Marksheet 1 <input type="file" id="marksheet1" name="marksheet1" /></label><br />
        <label>Marksheet 2 <input type="file" id="marksheet2" name="marksheet2" /></label><br />
        <label>Marksheet 3 <input type="file" id="marksheet3" name="marksheet3" /></label><br />
    </fieldset>
    <p id="msg"></p>
    <button type="button" id="btnSubmit">Submit</button>
    <script src="registration.js"></script>
</asp:Content>
