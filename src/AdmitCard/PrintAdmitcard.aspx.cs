using System;
using System.Data;
using System.Web.UI.WebControls;

namespace RenroNo.AdmitCard
{
    // The admit card an entry page left in Session["dsAdCrd"]; shared by PrintAdmitcard, Print_Admit_Card,
    // Print_Admit_Card_UG, Print_Admit_Card_UG_SUPP and Print_Admit_Card_UG_SUPP_Chemestry.
    public partial class PrintAdmitcard : System.Web.UI.Page
    {
        protected DetailsView dvAdmitCard;
        protected GridView grdPapers;

        protected void Page_Load(object sender, EventArgs e)
        {
            DataSet dsAdCrd = Session["dsAdCrd"] as DataSet;
            // With nothing in the session, for example on a direct visit, the controls stay
            // unbound.
            if (dsAdCrd == null)
                return;
            dvAdmitCard.DataSource = dsAdCrd.Tables[0];
            dvAdmitCard.DataBind();
            // The entry page's procedure must return a second result set for the papers.
            grdPapers.DataSource = dsAdCrd.Tables[1];
            grdPapers.DataBind();
        }
    }
}
