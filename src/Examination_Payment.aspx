<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RENRONOCOLLEGE/RenroNo/Examination_Payment.aspx.cs" Inherits="RenroNo.Examination_Payment" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Examination Fee Payment</title></head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hdnStuID0" runat="server" />
        <asp:HiddenField ID="hndTid" runat="server" />
        <asp:HiddenField ID="hdnStuID1" runat="server" />
        <h2>Examination Fee Payment</h2>
        <table border="1">
            <tr><td>Form No.</td><td><asp:Label ID="lblformno" runat="server" /></td><td>Form Reference No.</td><td><asp:Label ID="lblformrefno" runat="server" /></td></tr>
            <tr><td>Registration ID</td><td><asp:Label ID="lblpkid" runat="server" /></td><td>Year / Part</td><td><asp:Label ID="lblyearpart" runat="server" /></td></tr>
            <tr><td>Name</td><td><asp:Label ID="lblname" runat="server" /></td><td>Father's Name</td><td><asp:Label ID="lblfname" runat="server" /></td></tr>
            <tr><td>Student Type</td><td><asp:Label ID="lblstype" runat="server" /></td><td>Category</td><td><asp:Label ID="lblcategpry" runat="server" /></td></tr>
            <tr><td>Mobile No.</td><td><asp:Label ID="lblmobile" runat="server" /></td><td>Email</td><td><asp:Label ID="lblemail" runat="server" /></td></tr>
            <tr><td>Exam Fee</td><td><asp:Label ID="lblexamfee" runat="server" /></td><td>Due Paper Fee</td><td><asp:Label ID="lblduefee" runat="server" /></td></tr>
            <tr><td>Practical Fee</td><td><asp:Label ID="lblpractfee" runat="server" /></td><td>Practical Transfer Fee</td><td><asp:Label ID="lblpracttfee" runat="server" /></td></tr>
            <tr><td>Enrollment Fee</td><td><asp:Label ID="lblenrollfee" runat="server" /></td><td>Eligibility Fee</td><td><asp:Label ID="lblelegfee" runat="server" /></td></tr>
            <tr><td>Sports Fee</td><td><asp:Label ID="lblsportfee" runat="server" /></td><td>Development Fee</td><td><asp:Label ID="lbldevfee" runat="server" /></td></tr>
            <tr><td>Late Fee</td><td><asp:Label ID="lbllatefee" runat="server" /></td><td>Total Fee</td><td><asp:Label ID="lbltotalfee" runat="server" /></td></tr>
            <tr><td>Bank Reference No.</td><td><asp:Label ID="lblbankno" runat="server" /></td>
                <td id="mode" runat="server">Pay through
                    <asp:DropDownList ID="ddlpayment" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlpayment_SelectedIndexChanged">
                        <asp:ListItem Value="0" Text="ICICI Eazypay" />
                        <asp:ListItem Value="1" Text="e-Mitra" />
                    </asp:DropDownList></td>
                <td></td></tr>
        </table>
        <asp:Button ID="btnpayfeeicici" runat="server" Text="Pay Fee (ICICI)" OnClick="btnpayfeeicici_Click" />
        <asp:Button ID="btnpayfees" runat="server" Text="Pay Fee (e-Mitra)" OnClick="btnpayfees_Click" />
        <asp:Button ID="btnemitra" runat="server" Text="Pay Fee (e-Mitra Kiosk)" OnClick="btnemitra_Click" />
        <asp:Button ID="btnpsyfees" runat="server" Text="Cancel" OnClick="btnpsyfees_Click" />
        <asp:Label ID="Label1" runat="server" Visible="false" />
        <asp:Label ID="Label2" runat="server" Visible="false" />
        <asp:Label ID="Label3" runat="server" Visible="false" />
    </form>
</body>
</html>
