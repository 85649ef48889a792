/*
 * Serves as a menu page whose three buttons each send the browser to a different discrepancy page;
 * it holds no state and loads no data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using DL_RENRONO;
using System.Web.UI.HtmlControls;

namespace RenroNo
{
    public class Discrepancy : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected Button btnreprint;
        protected Button btnrefresh;
        protected Button btnCompulsory;
        
        /// <summary>
        /// Nothing runs on load, so the page only renders its controls.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnreprint_Click(object sender, EventArgs e)
        {
            // The single-argument Redirect ends the current response, so nothing placed after it
            // would run.
            Response.Redirect("SubjectDiscrepancy.aspx");
            
        }

        protected void btnrefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("MainPaper_Discrepancy.aspx");

        }

        protected void btnCompulsory_Click(object sender, EventArgs e)
        {
            Response.Redirect("ComPaper_Discrepancy.aspx");

        }
    }
}
