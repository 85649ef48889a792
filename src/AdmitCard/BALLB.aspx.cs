/*
 * Looks up an admit card by the number typed into txtfromNo and, when the first result table has
 * rows, passes the whole DataSet to PrintAdmitcard.aspx through the session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using System.Data.SqlClient;



using System.IO.Compression;
using DL_RENRONO;

namespace RenroNo.AdmitCard
{
    public partial class BALLB : System.Web.UI.Page
    {
        private DataSet dsAdCrd = new DataSet();

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank input and a lookup that returns zero rows both end silently, with no
                // message.
                if (txtfromNo.Text != "")
                {
                    DL_RENRONO.Cls_Brararel ObjCls = new DL_RENRONO.Cls_Brararel();
                        dsAdCrd = ObjCls.BALLB_Admitcard_Brararel("BALLB_Admitcard_Brararel", txtfromNo.Text);
                        if (dsAdCrd.Tables[0].Rows.Count > 0)
                        {
                            Session["dsAdCrd"] = dsAdCrd;
                            Response.Redirect("PrintAdmitcard.aspx");
                        }
                }
            }
            catch (Exception)
            {
                // Any exception in the lookup or in reading Tables[0] is reported only as this
                // browser alert.
                ClientScript.RegisterStartupScript(this.GetType(), "Message", "alert('Admit card could not be fetched, please try again');", true);
            }
        }
    }
}
