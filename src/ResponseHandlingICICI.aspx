<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="trunk/PELRATIA_UG_12032019123001PM/RENRONO/ResponseHandlingICICI.aspx.cs" Inherits="RenroNo.ResponseHandlingICICI" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Payment Response</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
