<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Presentation/TordeNor/UG_PG_AdmitCard.aspx.cs" Inherits="RenroNo.UG_PG_AdmitCard" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Admit Cards</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Admit Cards</h2>
        <a href="UG_Admitcard.aspx">UG</a> | <a href="UG_Admitcard_Part_I.aspx">UG Part I</a> |
        <a href="UG_Admitcard_SUPP.aspx">UG Supplementary</a> | <a href="BALLB.aspx">B.A. LL.B.</a> |
        <a href="LLB_LLM.aspx">LL.B. / LL.M.</a> | <a href="SEM_ADMIT_CARD.aspx">Semester</a>
    </form>
</body>
</html>
