/*
 * Writes the server's current local date, as day, short month name and four-digit year, straight
 * into the response on each page load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DL_RENRONO;
using System.Data.SqlClient;

namespace RenroNo
{
    public class TEST : System.Web.UI.Page
    {
        string newbankrefno = ""; string newbankrefno1 = "";
        DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        protected void Page_Load(object sender, EventArgs e)
        {
            string paymentdate = "";
            DataSet ds = new DataSet();
            DateTime currdate = DateTime.Now;
            paymentdate = String.Format("{0:dd/MMM/yyyy}", currdate);
            // Both MMM and the slash follow the current culture, so month names and separators can
            // change with server settings.
            Response.Write(String.Format("{0:dd/MMM/yyyy}", currdate));
        }
    }
}
