/*
 * Sends anyone lacking the Login cookie or Session["Name"] back to Edit_Login. On search it looks
 * up the trimmed form number and, if a row comes back, redirects to Edit_Details with that number
 * Base64-encoded in the frmrefid query value.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;

namespace RenroNo.Edit_Panel
{
    // The edit panel's search: a form number opens that student in Edit_Details.
    public class Search_Ref_No : System.Web.UI.Page
    {
        protected TextBox txtFormNo;
        protected Button btnSearch;
        TordeNor.Common_Code clsObj = new TordeNor.Common_Code();
        DL_Examination_Registration_Edit_Details obj_Examination_Registration = new DL_Examination_Registration_Edit_Details();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both must be present: a session that expired while the cookie lives still forces a
            // new login.
            if (Request.Cookies["Login"] == null || Session["Name"] == null)
            {
                Response.Redirect("Edit_Login.aspx");
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (obj_Examination_Registration.Search_Ref_No(txtFormNo.Text.Trim()).Tables[0].Rows.Count > 0)
            {
                // EncodeTo64 turns a form number such as "123" into "MTIz"; DecodeFrom64 gives the
                // original back.
                Response.Redirect("Edit_Details.aspx?frmrefid=" + clsObj.EncodeTo64(txtFormNo.Text.Trim()));
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('No record found for this form number');", true);
            }
        }
    }
}
