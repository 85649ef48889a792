/*
 * Code-behind for the admit card page; its load handler takes no action.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;

namespace RenroNo
{
    public partial class UG_PG_AdmitCard : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
