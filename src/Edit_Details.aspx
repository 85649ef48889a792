<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="IT_Software/Official_Website/RenroNo/App_Code/Edit_Panel/Edit_Details.aspx.cs" Inherits="RenroNo.Edit_Panel.Edit_Details" %>
<%@ Register Assembly="RenroNo" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <asp:HiddenField ID="hndImage" runat="server" />
    <asp:HiddenField ID="hndImage1" runat="server" />
    <h2>Edit Student Details</h2>
    <table border="1">
        <tr><td>Name</td><td><asp:TextBox ID="txtsname" runat="server"></asp:TextBox></td><td>Name (Hindi)</td><td><asp:TextBox ID="txtshname" runat="server"></asp:TextBox></td></tr>
        <tr><td>Father's Name</td><td><asp:TextBox ID="txtfname" runat="server"></asp:TextBox></td><td>Father's Name (Hindi)</td><td><asp:TextBox ID="txtfhname" runat="server"></asp:TextBox></td></tr>
        <tr><td>Mother's Name</td><td><asp:TextBox ID="txtmname" runat="server"></asp:TextBox></td><td>Mother's Name (Hindi)</td><td><asp:TextBox ID="txthmname" runat="server"></asp:TextBox></td></tr>
        <tr><td>Date of Birth (dd/mm/yyyy)</td><td><asp:TextBox ID="txtdob" runat="server"></asp:TextBox>
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtdob" Mask="99/99/9999" MaskType="Date" />
                <ajaxToolkit:CalendarExtender ID="CalendarExtender4" runat="server" TargetControlID="txtdob" Format="dd/MM/yyyy" /></td><td>Gender</td><td><asp:DropDownList ID="ddl_Gender" runat="server"><asp:ListItem>MALE</asp:ListItem><asp:ListItem>FEMALE</asp:ListItem><asp:ListItem>TRANSGENDER</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>Category</td><td><asp:DropDownList ID="ddlCategory" runat="server"><asp:ListItem>GEN</asp:ListItem><asp:ListItem>OBC</asp:ListItem><asp:ListItem>SC</asp:ListItem><asp:ListItem>ST</asp:ListItem><asp:ListItem>MBC</asp:ListItem><asp:ListItem>EWS</asp:ListItem></asp:DropDownList></td><td>Sub Category</td><td><asp:DropDownList ID="ddlSubCategory" runat="server"><asp:ListItem>GENERAL</asp:ListItem><asp:ListItem>NONE</asp:ListItem><asp:ListItem>WIDOW</asp:ListItem><asp:ListItem>DIVORCEE</asp:ListItem><asp:ListItem>EX-SERVICEMAN</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>Mobile No.</td><td><asp:TextBox ID="txtmobile" runat="server"></asp:TextBox>
                <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtmobile" FilterType="Numbers" /></td><td>Email</td><td><asp:TextBox ID="txtemail" runat="server"></asp:TextBox></td></tr>
        <tr><td>Medium</td><td><asp:DropDownList ID="ddlmedium" runat="server"><asp:ListItem>HINDI</asp:ListItem><asp:ListItem>ENGLISH</asp:ListItem></asp:DropDownList></td><td>Religion</td><td><asp:DropDownList ID="ddlreligion" runat="server"><asp:ListItem>HINDU</asp:ListItem><asp:ListItem>MUSLIM</asp:ListItem><asp:ListItem>SIKH</asp:ListItem><asp:ListItem>CHRISTIAN</asp:ListItem><asp:ListItem>JAIN</asp:ListItem><asp:ListItem>BUDDHIST</asp:ListItem><asp:ListItem>OTHER</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>Enrollment No.</td><td><asp:TextBox ID="txtenroll" runat="server"></asp:TextBox></td><td>Search</td><td><asp:TextBox ID="txtSearch" runat="server"></asp:TextBox></td></tr>
        <tr><td>State</td><td><asp:DropDownList ID="ddlstate" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlstate_SelectedIndexChanged"></asp:DropDownList></td><td>District</td><td><asp:DropDownList ID="ddldistrict" runat="server"></asp:DropDownList></td></tr>
        <tr><td>Pin Code</td><td><asp:TextBox ID="txtpincode" runat="server"></asp:TextBox>
                <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" TargetControlID="txtpincode" FilterType="Numbers" /></td><td>House No.</td><td><asp:TextBox ID="txthno" runat="server"></asp:TextBox></td></tr>
        <tr><td>Street / Village</td><td><asp:TextBox ID="txtstreet" runat="server"></asp:TextBox></td><td>Post Office</td><td><asp:TextBox ID="txtpostoffice" runat="server"></asp:TextBox></td></tr>
        <tr><td>Photo</td><td><asp:Image ID="Image1" runat="server" Width="100" /> <asp:FileUpload ID="fdArtist" runat="server" /> <asp:Button ID="btnUploadPhoto" runat="server" Text="Upload Photo" OnClick="btnUploadPhoto_Click" /></td><td>Signature</td><td><asp:Image ID="Image2" runat="server" Width="100" /> <asp:FileUpload ID="fdArtist1" runat="server" /> <asp:Button ID="btn_Upload_Signature" runat="server" Text="Upload Signature" OnClick="btn_Upload_Signature_Click" /></td></tr>
    </table>
    <h3>Previous Qualifications</h3>
    <asp:GridView ID="grdprevq" runat="server" AutoGenerateColumns="false" DataKeyNames="PK_PreQualification_ID"
        OnRowEditing="grdprevq_RowEditing" OnRowCancelingEdit="grdprevq_RowCancelingEdit" OnRowUpdating="grdprevq_RowUpdating">
        <Columns>
            <asp:TemplateField HeaderText="Exam">
                <ItemTemplate><%# Eval("Exam_Name") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_Exam_Name" runat="server" Text='<%# Eval("Exam_Name") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Board / University">
                <ItemTemplate><%# Eval("Board_Name") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_Board_Name" runat="server" Text='<%# Eval("Board_Name") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Year">
                <ItemTemplate><%# Eval("PassingYear") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_PassingYear" runat="server" Text='<%# Eval("PassingYear") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Marks Obtained">
                <ItemTemplate><%# Eval("ObtMarks") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_ObtMarks" runat="server" Text='<%# Eval("ObtMarks") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Max Marks">
                <ItemTemplate><%# Eval("MaxMarks") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_MaxMarks" runat="server" Text='<%# Eval("MaxMarks") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Percentage">
                <ItemTemplate><%# Eval("Percentage") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_Percenatge" runat="server" Text='<%# Eval("Percentage") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Roll No.">
                <ItemTemplate><%# Eval("Rollno") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_Rollno" runat="server" Text='<%# Eval("Rollno") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Result">
                <ItemTemplate><%# Eval("Result_Status") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_Result_Status" runat="server" Text='<%# Eval("Result_Status") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" ButtonType="Button" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnupdate" runat="server" Text="Update" OnClick="btnupdate_Click" />
    <asp:Button ID="btncanel" runat="server" Text="Cancel" OnClick="btncanel_Click" />
    <a href="Logout.aspx">Logout</a>
</asp:Content>
