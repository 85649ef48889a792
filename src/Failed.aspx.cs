/*
 * Shows a failure page whose only action, the back button, sends the browser to another exam
 * portal address.
 */
using DL_RENRONO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RenroNo
{
    public class Failed : System.Web.UI.Page
    {
        protected Button btnback;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void btnback_Click(object sender, EventArgs e)
        {
            Response.Redirect("http://exam-portal-two.example/");
        }
    }
}
