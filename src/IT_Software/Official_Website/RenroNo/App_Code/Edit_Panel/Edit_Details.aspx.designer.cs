namespace RenroNo.Edit_Panel
{
    public partial class Edit_Details
    {
        protected global::System.Web.UI.WebControls.HiddenField hndImage;
        protected global::System.Web.UI.WebControls.HiddenField hndImage1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.TextBox txtsname;
        protected global::System.Web.UI.WebControls.TextBox txtshname;
        protected global::System.Web.UI.WebControls.TextBox txtfname;
        protected global::System.Web.UI.WebControls.TextBox txtfhname;
        protected global::System.Web.UI.WebControls.TextBox txtmname;
        protected global::System.Web.UI.WebControls.TextBox txthmname;
        protected global::System.Web.UI.WebControls.TextBox txtdob;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender4;
        protected global::System.Web.UI.WebControls.DropDownList ddl_Gender;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
        protected global::System.Web.UI.WebControls.DropDownList ddlSubCategory;
        protected global::System.Web.UI.WebControls.TextBox txtmobile;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender1;
        protected global::System.Web.UI.WebControls.TextBox txtemail;
        protected global::System.Web.UI.WebControls.DropDownList ddlmedium;
        protected global::System.Web.UI.WebControls.DropDownList ddlreligion;
        protected global::System.Web.UI.WebControls.TextBox txtenroll;
        protected global::System.Web.UI.WebControls.DropDownList ddlstate;
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.DropDownList ddldistrict;
        protected global::System.Web.UI.WebControls.TextBox txtpincode;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender3;
        protected global::System.Web.UI.WebControls.TextBox txthno;
        protected global::System.Web.UI.WebControls.TextBox txtstreet;
        protected global::System.Web.UI.WebControls.TextBox txtpostoffice;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.FileUpload fdArtist;
        protected global::System.Web.UI.WebControls.Button btnUploadPhoto;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.FileUpload fdArtist1;
        protected global::System.Web.UI.WebControls.Button btn_Upload_Signature;
        protected global::System.Web.UI.WebControls.GridView grdprevq;
        protected global::System.Web.UI.WebControls.Button btnupdate;
        protected global::System.Web.UI.WebControls.Button btncanel;
    }
}
