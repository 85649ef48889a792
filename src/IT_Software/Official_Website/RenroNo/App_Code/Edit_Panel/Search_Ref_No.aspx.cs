using System;
using System.Web.UI.WebControls;

namespace RenroNo.Edit_Panel
{
    // The edit panel's search: a form number opens that student in Edit_Details.
    public class Search_Ref_No : System.Web.UI.Page
    {
        protected TextBox txtFormNo;
        protected Button btnSearch;
        TordeNor.Common_Code clsObj = new TordeNor.Common_Code();

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Edit_Details.aspx?frmrefid=" + clsObj.EncodeTo64(txtFormNo.Text.Trim()));
        }
    }
}
