/*
 * Shows main-paper discrepancy rows for a course chosen from a dropdown. The dropdown is filled
 * once, on the first load, with Year_Part texts and Fk_Course_Id values. btnreprint_Click then
 * queries MainPaper_Discrepancy with the selected value and binds or clears grdDiscrepancy.
 * btnBack_Click returns to Discrepancy.aspx.
 */
using System;

using System.Web.Services;



using System.Data;


using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;


using System.Data.SqlClient;

using System.Data.Sql;



using DL_RENRONO;






namespace RenroNo

{
    public partial class MainPaper_Discrepancy : System.Web.UI.Page

    {

        public string PaperCount;

        DataSet ds = new DataSet();

        DL_RENRONO.DL_Examination_Registration obj_Examination_Registration = new DL_RENRONO.DL_Examination_Registration();

        protected void Page_Load(object sender, EventArgs e)

        {

            // Runs only on the first load, so postbacks keep the selection from view state.
            if (!IsPostBack)

            {

                bindYearPart();

            }

        }



        public void bindYearPart()

        {

            DataSet ds = new DataSet();



            ds = obj_Examination_Registration.bindYearPart();

            if (ds.Tables[0].Rows.Count > 0)

            {

                ddlCourse.DataSource = ds;

                ddlCourse.DataValueField = "Fk_Course_Id";

                ddlCourse.DataTextField = "Year_Part";

                ddlCourse.DataBind();

                // Added after DataBind so binding does not wipe it; its value is "0".
                ddlCourse.Items.Insert(0, new ListItem("Select", "0"));

            }

        }

      

        public void bindMainPaper_Discrepancy()

        {

            DataSet ds = new DataSet();



            // Passes the item's Value (Fk_Course_Id), not its text. With the placeholder selected,
            // the value sent is "0".
            ds = obj_Examination_Registration.MainPaper_Discrepancy(ddlCourse.SelectedItem.Value);

            if (ds.Tables[0].Rows.Count > 0)

            {

                grdDiscrepancy.DataSource = ds.Tables[0];

                grdDiscrepancy.DataBind();

            }

            else

            {

                // A null source clears rows left from an earlier click.
                grdDiscrepancy.DataSource = null;

                grdDiscrepancy.DataBind();

            }



        }

        protected void btnreprint_Click(object sender, EventArgs e)

        {

            bindMainPaper_Discrepancy(); 

        }

        protected void btnBack_Click(object sender, EventArgs e)

        {

            Response.Redirect("Discrepancy.aspx");

        }

     

    }

}
