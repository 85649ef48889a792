/*
 * Same verify-then-print flow as UG_Admitcard, with "UG_Admitcard_SUPP" as the lookup's first
 * argument; verified forms go to the same Print_Admit_Card_UG.aspx page.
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
    public partial class SUPP_UG_ADMIT_CARD : System.Web.UI.Page
    {
        private DataSet dsAdCrd = new DataSet();

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtfromNo.Text != "")
            {
                DL_RENRONO.Cls_Brararel ObjCls = new DL_RENRONO.Cls_Brararel();

                dsAdCrd = ObjCls.BALLB_Admitcard_Brararel("UG_Admitcard_SUPP", txtfromNo.Text);
                // Zero rows return silently, with no alert.
                if (dsAdCrd.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                // Only the first row is checked: a null Vcode or the exact, case-sensitive status
                // "NOT VERIFIED" triggers the alert.
                if (dsAdCrd.Tables[0].Rows[0]["Vcode"] == DBNull.Value || dsAdCrd.Tables[0].Rows[0]["col_ver_status"].ToString() == "NOT VERIFIED")
                {
                    ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), Guid.NewGuid().ToString(), "alert('Form is not verified');", true);
                }
                else
                {
                    Session["dsAdCrd"] = dsAdCrd;
                    // Session["bed"] gets FK_Course_ID as a raw object, DBNull included.
                    Session["bed"] = dsAdCrd.Tables[0].Rows[0]["FK_Course_ID"];
                    Response.Redirect("Print_Admit_Card_UG.aspx");
                }

            }
        }

        protected void CheckBox1_CheckedChanged(EventArgs e)
        {

        }

        protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
        }
 


    }
}
