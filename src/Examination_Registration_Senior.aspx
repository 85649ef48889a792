<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="TordeNor/TordeNor/Examination_Registration_Senior.aspx.cs" Inherits="TordeNor.Examination_Registration_Senior" %>
<%@ Register Src="~/RegistrationForm.ascx" TagPrefix="rn" TagName="RegistrationForm" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Examination Form (Senior)</h2>
    <rn:RegistrationForm ID="RegistrationForm" runat="server" />
    <fieldset id="extras">
        <label>Compulsory Marks I <input id="Comp_Mark_1" name="Comp_Mark_1" /></label><br />
        <label>Compulsory Marks II <input id="Comp_Mark_2" name="Comp_Mark_2" /></label><br />
        <label>Compulsory Marks III <input id="Comp_Mark_3" name="Comp_Mark_3" /></label><br />
        <label>Ordnance Type <select id="Ordnance_Type" name="Ordnance_Type"><option>NO</option><option>YES</option></select></label><br />
        <label>Exam Type <select id="Exam_Type" name="Exam_Type"><option>MAIN</option><option>DUE</option></select></label><br />
        <label>Marksheet 1 <input type="file" id="marksheet1" name="marksheet1" /></label><br />
        <label>Marksheet 2 <input type="file" id="marksheet2" name="marksheet2" /></label><br />
        <label>Marksheet 3 <input type="file" id="marksheet3" name="marksheet3" /></label><br />
        <label>Marksheet 4 <input type="file" id="marksheet4" name="marksheet4" /></label><br />
        <label>Last Roll No. <input id="last_RollNo" name="last_RollNo" /></label><br />
    </fieldset>
    <p id="msg"></p>
    <button type="button" id="btnSubmit">Submit</button>
    <script src="registration.js"></script>
</asp:Content>
