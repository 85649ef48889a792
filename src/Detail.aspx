<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RenroNo/ExamReg/Detail.aspx.cs" Inherits="RenroNo.Detail" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Examination Form</title></head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hdnStuID" runat="server" />
        <table border="1">
            <tr><td>Application Date</td><td><asp:Label ID="lblcdate" runat="server" /></td></tr>
            <tr><td>Print Date</td><td><asp:Label ID="Label73" runat="server" /></td></tr>
            <tr><td>Course</td><td><asp:Label ID="lblcourse" runat="server" /></td></tr>
            <tr><td>Student Type</td><td><asp:Label ID="lblstype" runat="server" /></td></tr>
            <tr><td>Paper Mode</td><td><asp:Label ID="Label85" runat="server" /></td></tr>
            <tr><td>College</td><td><asp:Label ID="lblcollege" runat="server" /></td></tr>
            <tr><td>Form No.</td><td><asp:Label ID="lblformno" runat="server" /></td></tr>
            <tr><td>Roll No.</td><td><asp:Label ID="lblrollno" runat="server" /></td></tr>
            <tr><td>Name</td><td><asp:Label ID="lblname" runat="server" /></td></tr>
            <tr><td>Photo</td><td><asp:Image ID="ImgPhoto" runat="server" Width="100" /></td></tr>
            <tr><td>Name (Hindi)</td><td><asp:Label ID="lblhname" runat="server" /></td></tr>
            <tr><td>Father's Name</td><td><asp:Label ID="lblfname" runat="server" /></td></tr>
            <tr><td>Father's Name (Hindi)</td><td><asp:Label ID="lblfhname" runat="server" /></td></tr>
            <tr><td>Mother's Name</td><td><asp:Label ID="lblmname" runat="server" /></td></tr>
            <tr><td>Mother's Name (Hindi)</td><td><asp:Label ID="lblmhname" runat="server" /></td></tr>
            <tr><td>Category</td><td><asp:Label ID="lblcast" runat="server" /></td></tr>
            <tr><td>Sub Category</td><td><asp:Label ID="lblsubcast" runat="server" /></td></tr>
            <tr><td>Religion</td><td><asp:Label ID="lblreligion" runat="server" /></td></tr>
            <tr><td>Email</td><td><asp:Label ID="lblEmail" runat="server" /></td></tr>
            <tr><td>Gender</td><td><asp:Label ID="lblgender" runat="server" /></td></tr>
            <tr><td>Aadhar No.</td><td><asp:Label ID="lblAadharNo" runat="server" /></td></tr>
            <tr><td>Date of Birth</td><td><asp:Label ID="lbldob" runat="server" /></td></tr>
            <tr><td>Medium</td><td><asp:Label ID="lblmedium" runat="server" /></td></tr>
            <tr><td>Mobile No.</td><td><asp:Label ID="lblmobile" runat="server" /></td></tr>
            <tr><td>Signature</td><td><asp:Image ID="ImgSign" runat="server" Width="100" /></td></tr>
            <tr><td>Address</td><td><asp:Label ID="lbladdess" runat="server" /></td></tr>
            <tr><td>Enrolled Earlier</td><td><asp:Label ID="lblenrolled" runat="server" /></td></tr>
            <tr><td>Enrollment No.</td><td id="enroll" runat="server"><asp:Label ID="lblenrollno" runat="server" /></td></tr>
            <tr><td>Payment Mode</td><td><asp:Label ID="lblpaymentmode" runat="server" /></td></tr>
            <tr><td>Transaction No.</td><td><asp:Label ID="lbltranno" runat="server" /></td></tr>
            <tr><td>Transaction Date</td><td><asp:Label ID="lbltrandate" runat="server" /></td></tr>
            <tr><td>Exam Fee</td><td><asp:Label ID="lblexamfee" runat="server" /></td></tr>
            <tr><td>Late Fee</td><td><asp:Label ID="lbllatefee" runat="server" /></td></tr>
            <tr><td>Enrollment Fee</td><td><asp:Label ID="lblenrolfee" runat="server" /></td></tr>
            <tr><td>Eligibility Fee</td><td><asp:Label ID="lbleligfee" runat="server" /></td></tr>
            <tr><td>Development Fee</td><td><asp:Label ID="lbldevpfee" runat="server" /></td></tr>
            <tr><td>Sports Fee</td><td><asp:Label ID="lblsportsfee" runat="server" /></td></tr>
            <tr><td>Due Paper Fee</td><td><asp:Label ID="lblduefee" runat="server" /></td></tr>
            <tr><td>Practical Fee</td><td><asp:Label ID="lblpractfee" runat="server" /></td></tr>
            <tr><td>Practical Transfer Fee</td><td><asp:Label ID="lblpractrfee" runat="server" /></td></tr>
            <tr><td>Total Fee</td><td><asp:Label ID="lbltotalfee" runat="server" /></td></tr>
            <tr><td>Compulsory Paper I</td><td><asp:Label ID="Label76" runat="server" /></td></tr>
            <tr><td>Compulsory Paper II</td><td><asp:Label ID="Label77" runat="server" /></td></tr>
            <tr><td>Compulsory Paper III</td><td><asp:Label ID="Label78" runat="server" /></td></tr>
            <tr><td colspan="2">Previous Examinations<asp:GridView ID="grdPre" runat="server" /></td></tr>
            <tr><td id="t7" runat="server" colspan="2">Practical examination at the centre allotted</td></tr>
            <tr><td></td><td><asp:Label ID="pract_charge1" runat="server" /></td></tr>
            <tr><td id="main" runat="server" colspan="2">&nbsp;</td></tr>
            <tr><td colspan="2">Compulsory Papers<asp:GridView ID="grdcomp1" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart1" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart2" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView6" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="gredmd1" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView2" runat="server" /></td></tr>
            <tr><td>Year / Part</td><td><asp:Label ID="lblyearpart" runat="server" /></td></tr>
        </table>
    </form>
</body>
</html>
