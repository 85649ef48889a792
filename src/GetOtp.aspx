<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetOtp.aspx.cs" Inherits="RenroNo.GetOtp" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>OTP</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="OTPs sent"></asp:Label>
        <asp:Button ID="btnstatus" runat="server" Text="Show" OnClick="btnstatus_Click" />
        <asp:GridView ID="grddata" runat="server" />
    </form>
</body>
</html>
