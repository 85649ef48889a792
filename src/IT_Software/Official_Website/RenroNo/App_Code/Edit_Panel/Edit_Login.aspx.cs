/*
 * Checks the typed user name and password through Operator_Login and, on a match, stores the
 * operator's name in session, sets the Login cookie to the user name and sends the browser to
 * Search_Ref_No.aspx; otherwise it shows an alert and stays on the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;

namespace RenroNo.Edit_Panel
{
    // The edit panel's login: an operator of tbl_Operator gets the Login cookie and Session["Name"] that
    // Edit_Details checks and Logout clears.
    public class Edit_Login : System.Web.UI.Page
    {
        protected TextBox txtUserName;
        protected TextBox txtPassword;
        protected Button btnLogin;
        DL_Examination_Registration_Edit_Details obj_Examination_Registration = new DL_Examination_Registration_Edit_Details();

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            DataSet ds = obj_Examination_Registration.Operator_Login(txtUserName.Text, txtPassword.Text);
            // A match is any row in the first table, and only the first row is read;
            // Response.Redirect ends the response, so nothing after it in this branch runs.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Session["Name"] = ds.Tables[0].Rows[0]["Name"].ToString();
                // No Expires is set, so this is a browser-session cookie.
                Response.Cookies.Add(new HttpCookie("Login", ds.Tables[0].Rows[0]["User_Name"].ToString()));
                Response.Redirect("Search_Ref_No.aspx");
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Invalid user name or password');", true);
            }
        }
    }
}
