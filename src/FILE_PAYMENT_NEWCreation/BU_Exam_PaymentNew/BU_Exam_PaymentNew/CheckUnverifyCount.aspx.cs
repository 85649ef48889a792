/*
 * Page whose load handler is empty and does no server-side work.
 */
using System;
using System.Web;

namespace RenroNo
{
    public class CheckUnverifyCount : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
