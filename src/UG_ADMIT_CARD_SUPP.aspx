<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RenroNo/RenroNo/AdmitCard/UG_ADMIT_CARD_SUPP.aspx.cs" Inherits="RenroNo.AdmitCard.UG_ADMIT_CARD_SUPP" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>UG Supplementary Admit Card</title></head>
<body>
    <form id="form1" runat="server">
        <h2>UG Supplementary Admit Card</h2>
        Form No. <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Show Admit Card" OnClick="btnSave_Click" />
    </form>
</body>
</html>
