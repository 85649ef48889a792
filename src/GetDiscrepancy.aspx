<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetDiscrepancy.aspx.cs" Inherits="RenroNo.GetDiscrepancy" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Subject Discrepancy</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Subject Discrepancy</h2>
        Year / Part <asp:DropDownList ID="ddlCourse" runat="server"></asp:DropDownList>
        <asp:Button ID="btnSubmit" runat="server" Text="Show" OnClick="btnSubmit_Click" />
        <asp:GridView ID="grdDiscrepancy" runat="server" />
    </form>
</body>
</html>
