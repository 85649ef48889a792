/*
 * Looks up a supplementary roll number entered by the user. When the data layer returns rows, it
 * stores the whole DataSet in Session["dsAdCrd"] for Examination_Registration_Form.aspx and
 * redirects there; otherwise it shows an alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;
using System.Data;
using System.Data.SqlClient;
using TordeNor;

namespace RenroNo
{
    public partial class SuppPG_Login : System.Web.UI.Page
    {
        DataSet ds = new DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btn_roll_no_search_Click(object sender, EventArgs e)
        {
            
                
            try
            {

                // An empty box does nothing and shows no message; any other text, even spaces,
                // goes to the lookup.
                if (txtRollNo.Text != "")
                {
                    DL_Examination_Registration_Form bal = new DL_Examination_Registration_Form();
                    ds = bal.GetSuppRollNo(txtRollNo.Text);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        Session["dsAdCrd"] = ds;
                        Response.Redirect("Examination_Registration_Form.aspx");
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(),
                 "Message", "alert('Roll No. Not Found');", true);
                    }

                }
            }
            catch (Exception)
            {
                // Any exception raised in the try block ends here and is reported only as a
                // generic alert.
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                 "Message", "alert('Roll No. could not be searched, please try again');", true);
            }
        }
    }
}
