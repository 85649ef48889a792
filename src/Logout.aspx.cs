/*
 * Logs the user out on load: expires the Login cookie, clears Session["Name"] and redirects to
 * Edit_Login.aspx.
 */
using System;

using System.Web;

using System.Web.UI;



namespace RenroNo

{

    public class Logout : System.Web.UI.Page

    {

        protected void Page_Load(object sender, EventArgs e)

        {

            HttpCookie cookie = new HttpCookie("Login");

            // An expiry date in the past makes the browser delete the cookie.
            cookie.Expires = DateTime.Now.AddDays(-1);

            Response.Cookies.Add(cookie);

            Session["Name"] = null;

            Response.Redirect("Edit_Login.aspx");

        }

    }

}
