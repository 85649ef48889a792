<%@ Page Language="C#" MasterPageFile="~/Master_Registration.Master" AutoEventWireup="true" CodeBehind="FreshFormRecord.aspx.cs" Inherits="RenroNo.FreshFormRecord" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h2>Fresh Form Record</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            Year / Part <asp:DropDownList ID="ddlCourse" runat="server"></asp:DropDownList>
            Student Type <asp:DropDownList ID="ddlStudentType" runat="server">
                <asp:ListItem>REGULAR</asp:ListItem>
                <asp:ListItem>NON-COLLEGIATE</asp:ListItem>
                <asp:ListItem>EX-STUDENT</asp:ListItem>
            </asp:DropDownList>
            <asp:Button ID="btnreprint" runat="server" Text="Show" OnClick="btnreprint_Click" />
            <asp:GridView ID="grdDiscrepancy" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
