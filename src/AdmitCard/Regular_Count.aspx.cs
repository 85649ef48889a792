/*
 * Shows counts per course: choosing a course in ddlCourse reloads the data for that course's text
 * and binds the fourth result table to GridView1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using System.Data.SqlClient;

using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.pdf;

using System.IO.Compression;
using DL_RENRONO;

namespace RenroNo.AdmitCard
{
    public partial class RegulatCount : System.Web.UI.Page
    {
        public DataSet dsAdCrd = new DataSet();
        DL_RENRONO.Cls_Brararel objAC1 = new DL_RENRONO.Cls_Brararel();
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postback this runs before the selection handler, whose own call then replaces the
            // field.
            dsAdCrd = objAC1.GetRegularCount("GetRegularCount", ddlCourse.SelectedItem.Text);
        }

        protected void ddlCourse_SelectedIndexChanged(object sender, EventArgs e)
        {
            dsAdCrd = objAC1.GetRegularCount("GetRegularCount", ddlCourse.SelectedItem.Text.Trim());
            // Tables[3] requires the result to hold at least four tables.
            GridView1.DataSource = dsAdCrd.Tables[3];
            GridView1.DataBind();
        }
    }
}
