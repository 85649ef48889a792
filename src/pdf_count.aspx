<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="pdf_count.aspx.cs" Inherits="RenroNo.pdf_count" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>PDF Page Count</title></head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txt_count" runat="server"></asp:TextBox>
        Pages: <asp:TextBox ID="txt_fail" runat="server"></asp:TextBox>
    </form>
</body>
</html>
