<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResponseHandlingICICI.aspx.cs" Inherits="RenroNo.ResponseHandlingICICI" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Payment Response</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
