<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="AdmitCard/PrintAdmitcard.aspx.cs" Inherits="RenroNo.AdmitCard.PrintAdmitcard" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Admit Card</h2>
    <asp:DetailsView ID="dvAdmitCard" runat="server" AutoGenerateRows="false">
        <Fields>
            <asp:BoundField DataField="Roll_No" HeaderText="Roll No" />
            <asp:BoundField DataField="Form_No" HeaderText="Form No" />
            <asp:BoundField DataField="Enrollment_No" HeaderText="Enrollment No" />
            <asp:BoundField DataField="Student_Name_English" HeaderText="Student Name English" />
            <asp:BoundField DataField="Father_Name_English" HeaderText="Father Name English" />
            <asp:BoundField DataField="Mother_Name_English" HeaderText="Mother Name English" />
            <asp:BoundField DataField="Year_Part" HeaderText="Year Part" />
            <asp:BoundField DataField="Student_Type" HeaderText="Student Type" />
            <asp:BoundField DataField="College_Name" HeaderText="College Name" />
            <asp:BoundField DataField="Exam_Centre" HeaderText="Exam Centre" />
        </Fields>
    </asp:DetailsView>
    <asp:GridView ID="grdPapers" runat="server" />
</asp:Content>
