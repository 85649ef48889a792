<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="TordeNor/TordeNor/Examination_Registration_Fresh.aspx.cs" Inherits="TordeNor.Examination_Registration_Fresh" %>
<%@ Register Src="~/RegistrationForm.ascx" TagPrefix="rn" TagName="RegistrationForm" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Examination Form (Fresh)</h2>
    <rn:RegistrationForm ID="RegistrationForm" runat="server" />
    <h3>Due Subjects</h3>
    <div id="Due_Subjects"></div>
    <h3>Due Papers</h3>
    <div id="Due_Papers"></div>
    <fieldset id="extras">
        <label>Ordnance Type <select id="Ordnance_Type" name="Ordnance_Type"><option>NO</option><option>YES</option></select></label><br />
        <label>Marksheet 1 <input type="file" id="marksheet1" name="marksheet1" /></label><br />
        <label>Marksheet 2 <input type="file" id="marksheet2" name="marksheet2" /></label><br />
        <label>Marksheet 3 <input type="file" id="marksheet3" name="marksheet3" /></label><br />
    </fieldset>
    <p id="msg"></p>
    <button type="button" id="btnSubmit">Submit</button>
    <script src="registration.js"></script>
</asp:Content>
