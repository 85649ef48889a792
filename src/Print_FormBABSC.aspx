<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Print_FormBABSC.aspx.cs" Inherits="RenroNo.Print_FormBABSC" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Examination Form</title></head>
<body>
    <form id="form1" runat="server">
        <h3>Student Copy</h3>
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
            <tr><td colspan="2">Previous Examinations<asp:GridView ID="grdPreExaminations" runat="server" /></td></tr>
            <tr><td>Practical Charge</td><td id="t7" runat="server"><asp:Label ID="pract_charge1" runat="server" /></td></tr>
            <tr><td colspan="2">Compulsory Papers<asp:GridView ID="grdcomp1" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart1" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart2" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView6" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="gredmd1" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView2" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdPartIV" runat="server" /></td></tr>
            <tr><td>Year / Part</td><td><asp:Label ID="lblyearpart" runat="server" /></td></tr>
            <tr id="t1" runat="server"><td colspan="2">Non-collegiate student: practical examination</td></tr>
            <tr><td id="t2" runat="server" colspan="2">Practical examination at the centre allotted</td></tr>
        </table>
        <h3>College Copy</h3>
        <table border="1">
            <tr><td>Application Date</td><td><asp:Label ID="Label1" runat="server" /></td></tr>
            <tr><td>Print Date</td><td><asp:Label ID="Label74" runat="server" /></td></tr>
            <tr><td>Course</td><td><asp:Label ID="Label2" runat="server" /></td></tr>
            <tr><td>Student Type</td><td><asp:Label ID="Label3" runat="server" /></td></tr>
            <tr><td>Paper Mode</td><td><asp:Label ID="Label86" runat="server" /></td></tr>
            <tr><td>College</td><td><asp:Label ID="Label4" runat="server" /></td></tr>
            <tr><td>Form No.</td><td><asp:Label ID="Label5" runat="server" /></td></tr>
            <tr><td>Roll No.</td><td><asp:Label ID="Label6" runat="server" /></td></tr>
            <tr><td>Name</td><td><asp:Label ID="Label7" runat="server" /></td></tr>
            <tr><td>Photo</td><td><asp:Image ID="Image1" runat="server" Width="100" /></td></tr>
            <tr><td>Name (Hindi)</td><td><asp:Label ID="Label8" runat="server" /></td></tr>
            <tr><td>Father's Name</td><td><asp:Label ID="Label9" runat="server" /></td></tr>
            <tr><td>Father's Name (Hindi)</td><td><asp:Label ID="Label10" runat="server" /></td></tr>
            <tr><td>Mother's Name</td><td><asp:Label ID="Label11" runat="server" /></td></tr>
            <tr><td>Mother's Name (Hindi)</td><td><asp:Label ID="Label12" runat="server" /></td></tr>
            <tr><td>Category</td><td><asp:Label ID="Label13" runat="server" /></td></tr>
            <tr><td>Sub Category</td><td><asp:Label ID="Label14" runat="server" /></td></tr>
            <tr><td>Religion</td><td><asp:Label ID="Label15" runat="server" /></td></tr>
            <tr><td>Email</td><td><asp:Label ID="lblEmailid1" runat="server" /></td></tr>
            <tr><td>Gender</td><td><asp:Label ID="Label16" runat="server" /></td></tr>
            <tr><td>Aadhar No.</td><td><asp:Label ID="lblAadharNo1" runat="server" /></td></tr>
            <tr><td>Date of Birth</td><td><asp:Label ID="Label17" runat="server" /></td></tr>
            <tr><td>Medium</td><td><asp:Label ID="Label18" runat="server" /></td></tr>
            <tr><td>Mobile No.</td><td><asp:Label ID="Label19" runat="server" /></td></tr>
            <tr><td>Signature</td><td><asp:Image ID="Image2" runat="server" Width="100" /></td></tr>
            <tr><td>Address</td><td><asp:Label ID="Label20" runat="server" /></td></tr>
            <tr><td>Enrolled Earlier</td><td><asp:Label ID="Label21" runat="server" /></td></tr>
            <tr><td>Enrollment No.</td><td id="Td1" runat="server"><asp:Label ID="Label22" runat="server" /></td></tr>
            <tr><td>Payment Mode</td><td><asp:Label ID="Label71" runat="server" /></td></tr>
            <tr><td>Transaction No.</td><td><asp:Label ID="Label23" runat="server" /></td></tr>
            <tr><td>Transaction Date</td><td><asp:Label ID="Label24" runat="server" /></td></tr>
            <tr><td>Exam Fee</td><td><asp:Label ID="Label25" runat="server" /></td></tr>
            <tr><td>Late Fee</td><td><asp:Label ID="Label26" runat="server" /></td></tr>
            <tr><td>Enrollment Fee</td><td><asp:Label ID="Label27" runat="server" /></td></tr>
            <tr><td>Eligibility Fee</td><td><asp:Label ID="Label28" runat="server" /></td></tr>
            <tr><td>Development Fee</td><td><asp:Label ID="Label29" runat="server" /></td></tr>
            <tr><td>Sports Fee</td><td><asp:Label ID="Label30" runat="server" /></td></tr>
            <tr><td>Due Paper Fee</td><td><asp:Label ID="Label31" runat="server" /></td></tr>
            <tr><td>Practical Fee</td><td><asp:Label ID="Label32" runat="server" /></td></tr>
            <tr><td>Practical Transfer Fee</td><td><asp:Label ID="Label33" runat="server" /></td></tr>
            <tr><td>Total Fee</td><td><asp:Label ID="Label34" runat="server" /></td></tr>
            <tr><td>Compulsory Paper I</td><td><asp:Label ID="Label79" runat="server" /></td></tr>
            <tr><td>Compulsory Paper II</td><td><asp:Label ID="Label80" runat="server" /></td></tr>
            <tr><td>Compulsory Paper III</td><td><asp:Label ID="Label81" runat="server" /></td></tr>
            <tr><td colspan="2">Previous Examinations<asp:GridView ID="GridView1" runat="server" /></td></tr>
            <tr><td>Practical Charge</td><td id="t8" runat="server"><asp:Label ID="pract_charge2" runat="server" /></td></tr>
            <tr><td colspan="2">Compulsory Papers<asp:GridView ID="grdcomp2" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart3" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart4" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView7" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="gredmd2" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView4" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdPartIV_I" runat="server" /></td></tr>
            <tr><td>Year / Part</td><td><asp:Label ID="Label35" runat="server" /></td></tr>
            <tr><td id="t3" runat="server" colspan="2">Practical examination at the centre allotted</td></tr>
            <tr><td id="t4" runat="server" colspan="2">Practical examination at the centre allotted</td></tr>
        </table>
        <h3>University Copy</h3>
        <table border="1">
            <tr><td id="t5" runat="server" colspan="2">Practical examination at the centre allotted</td></tr>
            <tr><td>Application Date</td><td><asp:Label ID="Label36" runat="server" /></td></tr>
            <tr><td>Print Date</td><td><asp:Label ID="Label75" runat="server" /></td></tr>
            <tr><td>Course</td><td><asp:Label ID="Label37" runat="server" /></td></tr>
            <tr><td>Student Type</td><td><asp:Label ID="Label38" runat="server" /></td></tr>
            <tr><td>Paper Mode</td><td><asp:Label ID="Label87" runat="server" /></td></tr>
            <tr><td>College</td><td><asp:Label ID="Label39" runat="server" /></td></tr>
            <tr><td>Form No.</td><td><asp:Label ID="Label40" runat="server" /></td></tr>
            <tr><td>Roll No.</td><td><asp:Label ID="Label41" runat="server" /></td></tr>
            <tr><td>Name</td><td><asp:Label ID="Label42" runat="server" /></td></tr>
            <tr><td>Photo</td><td><asp:Image ID="Image3" runat="server" Width="100" /></td></tr>
            <tr><td>Name (Hindi)</td><td><asp:Label ID="Label43" runat="server" /></td></tr>
            <tr><td>Father's Name</td><td><asp:Label ID="Label44" runat="server" /></td></tr>
            <tr><td>Father's Name (Hindi)</td><td><asp:Label ID="Label45" runat="server" /></td></tr>
            <tr><td>Mother's Name</td><td><asp:Label ID="Label46" runat="server" /></td></tr>
            <tr><td>Mother's Name (Hindi)</td><td><asp:Label ID="Label47" runat="server" /></td></tr>
            <tr><td>Category</td><td><asp:Label ID="Label48" runat="server" /></td></tr>
            <tr><td>Sub Category</td><td><asp:Label ID="Label49" runat="server" /></td></tr>
            <tr><td>Religion</td><td><asp:Label ID="Label50" runat="server" /></td></tr>
            <tr><td>Email</td><td><asp:Label ID="lblEmailId2" runat="server" /></td></tr>
            <tr><td>Gender</td><td><asp:Label ID="Label51" runat="server" /></td></tr>
            <tr><td>Aadhar No.</td><td><asp:Label ID="lblAadhar2" runat="server" /></td></tr>
            <tr><td>Date of Birth</td><td><asp:Label ID="Label52" runat="server" /></td></tr>
            <tr><td>Medium</td><td><asp:Label ID="Label53" runat="server" /></td></tr>
            <tr><td>Mobile No.</td><td><asp:Label ID="Label54" runat="server" /></td></tr>
            <tr><td>Signature</td><td><asp:Image ID="Image4" runat="server" Width="100" /></td></tr>
            <tr><td>Address</td><td><asp:Label ID="Label55" runat="server" /></td></tr>
            <tr><td>Enrolled Earlier</td><td><asp:Label ID="Label56" runat="server" /></td></tr>
            <tr><td>Enrollment No.</td><td id="Td2" runat="server"><asp:Label ID="Label57" runat="server" /></td></tr>
            <tr><td>Payment Mode</td><td><asp:Label ID="Label72" runat="server" /></td></tr>
            <tr><td>Transaction No.</td><td><asp:Label ID="Label58" runat="server" /></td></tr>
            <tr><td>Transaction Date</td><td><asp:Label ID="Label59" runat="server" /></td></tr>
            <tr><td>Exam Fee</td><td><asp:Label ID="Label60" runat="server" /></td></tr>
            <tr><td>Late Fee</td><td><asp:Label ID="Label61" runat="server" /></td></tr>
            <tr><td>Enrollment Fee</td><td><asp:Label ID="Label62" runat="server" /></td></tr>
            <tr><td>Eligibility Fee</td><td><asp:Label ID="Label63" runat="server" /></td></tr>
            <tr><td>Development Fee</td><td><asp:Label ID="Label64" runat="server" /></td></tr>
            <tr><td>Sports Fee</td><td><asp:Label ID="Label65" runat="server" /></td></tr>
            <tr><td>Due Paper Fee</td><td><asp:Label ID="Label66" runat="server" /></td></tr>
            <tr><td>Practical Fee</td><td><asp:Label ID="Label67" runat="server" /></td></tr>
            <tr><td>Practical Transfer Fee</td><td><asp:Label ID="Label68" runat="server" /></td></tr>
            <tr><td>Total Fee</td><td><asp:Label ID="Label69" runat="server" /></td></tr>
            <tr><td>Compulsory Paper I</td><td><asp:Label ID="Label82" runat="server" /></td></tr>
            <tr><td>Compulsory Paper II</td><td><asp:Label ID="Label83" runat="server" /></td></tr>
            <tr><td>Compulsory Paper III</td><td><asp:Label ID="Label84" runat="server" /></td></tr>
            <tr><td colspan="2">Previous Examinations<asp:GridView ID="GridView3" runat="server" /></td></tr>
            <tr><td>Practical Charge</td><td id="t9" runat="server"><asp:Label ID="pract_charge3" runat="server" /></td></tr>
            <tr><td colspan="2">Compulsory Papers<asp:GridView ID="grdcomp3" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart5" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdpart6" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView8" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="gredmd3" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="GridView5" runat="server" /></td></tr>
            <tr><td colspan="2">Papers<asp:GridView ID="grdPartIV_II" runat="server" /></td></tr>
            <tr><td>Year / Part</td><td><asp:Label ID="Label70" runat="server" /></td></tr>
            <tr><td id="t6" runat="server" colspan="2">Practical examination at the centre allotted</td></tr>
        </table>
    </form>
</body>
</html>
