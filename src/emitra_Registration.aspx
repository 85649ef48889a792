<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="RenroNo/Pay_Reciept/emitra_Registration.aspx.cs" Inherits="RenroNo.emitra_Registration" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Examination Forms</h2>
    <table border="1">
        <thead><tr><th>S.No.</th><th>Course</th><th>Remark</th><th>Open Date</th><th>Late Fee Date</th><th>Late Fee</th><th>Last Date</th></tr></thead>
        <tbody id="dynamic_tbody" runat="server"></tbody>
    </table>
</asp:Content>
