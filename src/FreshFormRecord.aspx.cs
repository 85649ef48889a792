/*
 * Lists fresh registration form records for a chosen year part and student type. On first load the
 * course dropdown is filled from the data layer, and postbacks keep its items. The button then
 * asks the data layer for matching records and binds them to the grid.
 */
using DL_RENRONO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace RenroNo
{
    public class FreshFormRecord : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected DropDownList ddlCourse;
        protected DropDownList ddlStudentType;
        protected Button btnreprint;
        protected GridView grdDiscrepancy;

        DataSet ds = new DataSet();
        private DL_RENRONO.DL_Examination_Registration obj_Examination_Registration = new DL_Examination_Registration();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                bindYearPart();
            }
        }
        public void bindYearPart()
        {
            DataSet ds = new DataSet();
            ds = obj_Examination_Registration.bindYearPartForFreshForm();
            // If no year parts come back, the dropdown stays empty and gets no Select entry
            // either.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlCourse.DataSource = ds;
                ddlCourse.DataValueField = "Fk_Course_Id";
                ddlCourse.DataTextField = "Year_Part";
                ddlCourse.DataBind();
                // The Select entry at index 0 has value 0, which sets the default choice apart
                // from a real course ID.
                ddlCourse.Items.Insert(0, new ListItem("Select", "0"));

            }
        }

        public void bindData()
        {
            DataSet ds = new DataSet();
            // Filters by the displayed texts, not the values, so the Year_Part text reaches the
            // query. When nothing matches, the grid is rebound to null so that old rows disappear.
            ds = obj_Examination_Registration.bindfreshfordetail(ddlCourse.SelectedItem.Text, ddlStudentType.SelectedItem.Text);
            if (ds.Tables[0].Rows.Count > 0)
            {
                grdDiscrepancy.DataSource = ds.Tables[0];
                grdDiscrepancy.DataBind();
            }
            else
            {
                grdDiscrepancy.DataSource = null;
                grdDiscrepancy.DataBind();
            }
        }

        protected void btnreprint_Click(object sender, EventArgs e)
        {
            bindData();
        }
    }
}
