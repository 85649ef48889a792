/*
 * Lets a user pick a year part and view two grids of paper discrepancies for it. On first load the
 * drop-down is filled from the data layer, with the course id as each item's value. Both result
 * panels are hidden on every request. Clicking the button shows both panels and binds one grid
 * from ComPaper_Discrepancy and the other from NC_ComPaper_Discrepancy, both for the selected
 * course id. The back button redirects to Discrepancy.aspx.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RenroNo
{
    public class ComPaper_Discrepancy : System.Web.UI.Page
    {
        protected DropDownList ddlCourse;
        protected Button btnreprint;
        protected Button btnBack;
        protected HtmlGenericControl div_Reg;
        protected GridView grdDiscrepancy;
        protected HtmlGenericControl div_Nc;
        protected GridView GridView1;

        DataSet ds = new DataSet();
        DL_RENRONO.DL_Examination_Registration obj_Examination_Registration = new DL_RENRONO.DL_Examination_Registration();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Resetting these on every request, postbacks included, means the panels show only in
            // the response to the button click, which sets them visible again.
            div_Reg.Visible = false;
            div_Nc.Visible = false;
            // Binding only on the first load keeps the user's selection across postbacks, since
            // rebinding would replace the items.
            if (!IsPostBack)
            {
                bindYearPart();
            }
        }
        public void bindYearPart()
        {
            DataSet ds = new DataSet();
            ds = obj_Examination_Registration.bindComYearPart();
            
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlCourse.DataSource = ds;
                ddlCourse.DataValueField = "Fk_Course_Id";
                ddlCourse.DataTextField = "Year_Part";
                ddlCourse.DataBind();
                // The placeholder is inserted after DataBind so it sits at index 0. When the query
                // returns no rows, the list is neither bound nor given a placeholder.
                ddlCourse.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select", "0"));
            }
        }
        public void bindComPaper_Discrepancy()
        {
            DataSet ds = new DataSet();
            // Sends the selected item's Fk_Course_Id value, which is "0" if the placeholder is
            // chosen.
            ds = obj_Examination_Registration.ComPaper_Discrepancy(ddlCourse.SelectedItem.Value);
            if (ds.Tables[0].Rows.Count > 0)
            {
                grdDiscrepancy.DataSource = ds.Tables[0];
                grdDiscrepancy.DataBind();
            }
            else
            {
                // Binding null empties the grid so rows from an earlier search don't stay on
                // screen.
                grdDiscrepancy.DataSource = null;
                grdDiscrepancy.DataBind();
            }
        }
        public void bindNC_ComPaper_Discrepancy()
        {
            DataSet ds = new DataSet();
            ds = obj_Examination_Registration.NC_ComPaper_Discrepancy(ddlCourse.SelectedItem.Value);
            if (ds.Tables[0].Rows.Count > 0)
            {
                GridView1.DataSource = ds.Tables[0];
                GridView1.DataBind();
            }
            else
            {
                GridView1.DataSource = null;
                GridView1.DataBind();
            }
        }
        protected void btnreprint_Click(object sender, EventArgs e)
        {
            div_Reg.Visible= true;
            div_Nc.Visible = true;
            bindComPaper_Discrepancy();
            bindNC_ComPaper_Discrepancy();
        }
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Discrepancy.aspx");
        }
    }
}
