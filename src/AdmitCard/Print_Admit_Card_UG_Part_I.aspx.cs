using DL_RENRONO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RenroNo.AdmitCard
{
    public partial class Print_Admit_Card_UG_Part_I : System.Web.UI.Page
    {
        public DataSet dsAdCrd = new DataSet();
        private DataSet dsAdCrd1 = new DataSet();
        DL_RENRONO.Cls_Brararel objAC1 = new DL_RENRONO.Cls_Brararel();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a session DataSet nothing is bound. When one is present, PK_Registration_ID
            // and Student_Type must also be in the session, or calling ToString on the missing key
            // throws a NullReferenceException.
            if (Session["dsAdCrd"] != null)
            {
                dsAdCrd = (DataSet)Session["dsAdCrd"];
                dsAdCrd1 = objAC1.Get_PaperDetail_Part_I("GetPaper_Detail_Part_I", Convert.ToInt32(Session["PK_Registration_ID"].ToString()));
                GridView2.DataSource = dsAdCrd1.Tables[0];
                GridView2.DataBind();
                grdmain_1.DataSource = dsAdCrd1.Tables[1];
                grdmain_1.DataBind();
                // This grid is bound to the whole DataSet with no DataMember set, so it shows the
                // first table, the same one GridView2 shows.
                GridView4.DataSource = dsAdCrd1;
                GridView4.DataBind();
                grdmain_2.DataSource = dsAdCrd1.Tables[1];
                grdmain_2.DataBind();
                string Student_Type = Session["Student_Type"].ToString();
                // Each branch hides the other type's eight controls; a type matching neither value
                // leaves both sets visible.
                if (Student_Type == "REGULAR")
                {
                    ncpointone.Visible = false;
                    ncpointtwo.Visible = false;
                    ncpointthree.Visible = false;
                    ncpointfive.Visible = false;
                    ncpointtwo_1.Visible = false;
                    ncpointthree_1.Visible = false;
                    ncpointfive_1.Visible = false;
                    ncpointone_1.Visible = false;
                }
                else if (Student_Type == "NON-COLLEGIATE")
                {
                    regularpointone.Visible = false;
                    regularpointtwo.Visible = false;
                    regularpointthree.Visible = false;
                    regularpointfive.Visible = false;
                    regularpointtwo_1.Visible = false;
                    regularpointthree_1.Visible = false;
                    regularpointfive_1.Visible = false;
                    regularpointone_1.Visible = false;
                }

            }

        }

    }
}
