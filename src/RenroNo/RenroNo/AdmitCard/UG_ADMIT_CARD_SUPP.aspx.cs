/*
 * Looks up a supplementary undergraduate admit card by the form number typed into the text box.
 * The button handler passes that number and a fixed report key to the data layer, stores any
 * returned DataSet in session under "dsAdCrd", and redirects to one of two print pages.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using Newtonsoft.Json;

namespace RenroNo.AdmitCard
{
    public partial class UG_ADMIT_CARD_SUPP : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the most recent lookup result, which is copied into session before the redirect.
        /// </summary>
        DataSet dsAdCrd = new DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {

        }


        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty box does nothing: no lookup and no message.
                if (txtfromNo.Text != "")
                {
                    // One specific form number is sent to a separate print page; the lookup is the
                    // same in both branches.
                    if (txtfromNo.Text == "30005791")
                    {
                        DL_RENRONO.Cls_Brararel _Cls_brararelReport = new DL_RENRONO.Cls_Brararel();
                        dsAdCrd = _Cls_brararelReport.BALLB_Admitcard_Brararel("UG_Admitcard_SUPP", txtfromNo.Text);
                        if (dsAdCrd.Tables[0].Rows.Count > 0)
                        {
                            Session["dsAdCrd"] = dsAdCrd;
                            Response.Redirect("Print_Admit_Card_UG_SUPP_Chemestry.aspx");
                        }
                    }
                   else
                   {
                       DL_RENRONO.Cls_Brararel _Cls_brararelReport = new DL_RENRONO.Cls_Brararel();
                       dsAdCrd = _Cls_brararelReport.BALLB_Admitcard_Brararel("UG_Admitcard_SUPP", txtfromNo.Text);
                       // When no rows come back, no redirect and no message follow, so the page
                       // simply reloads.
                       if (dsAdCrd.Tables[0].Rows.Count > 0)
                       {
                           Session["dsAdCrd"] = dsAdCrd;
                           Response.Redirect("Print_Admit_Card_UG_SUPP.aspx");
                       }
                   }
                }
            }
            catch (Exception)
            {
                // Any exception in the lookup or redirect shows this browser alert instead of an
                // error page.
                ClientScript.RegisterStartupScript(this.GetType(), "Message", "alert('Admit card could not be fetched, please try again');", true);
            }
        }
    }
}
