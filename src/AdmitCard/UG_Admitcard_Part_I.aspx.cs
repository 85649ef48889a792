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
    public partial class UG_ADMIT_CARD_Part_I : System.Web.UI.Page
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

                dsAdCrd = ObjCls.GetDetail_Part_I("GetDetail_Part_I", txtfromNo.Text);
                if (dsAdCrd.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                // A DBNull id makes Convert.ToInt32 throw, and with no try/catch the exception
                // leaves the handler.
                int PK_Registration_ID = Convert.ToInt32(dsAdCrd.Tables[0].Rows[0]["PK_Registration_ID"]);
                Session["PK_Registration_ID"] = PK_Registration_ID;
                // Both keys are written before the verification check, so they stay set even when
                // the form is rejected.
                Session["Student_Type"] = dsAdCrd.Tables[0].Rows[0]["Student_Type"];
              
                // Any non-null College_Verify_Status counts as verified; only DBNull blocks
                // printing.
                if (dsAdCrd.Tables[0].Rows[0]["College_Verify_Status"] == DBNull.Value)
                {
                    ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), Guid.NewGuid().ToString(), "alert('Form is not verified');", true);
                }
                else
                {
                    Session["dsAdCrd"] = dsAdCrd;
                    Response.Redirect("Print_Admit_Card_UG_Part_I.aspx");
                }

            }
        }

    
 


    }
}
