/*
 * Shows paper discrepancy rows after the user picks a course and a course type. The course
 * dropdown is filled once, on the first load. On submit, bindPaperCount stores the course's paper
 * count in the public PaperCount field. bindData then picks a UG or PG query by ddlCourseType's
 * text and binds the result to grdDiscrepancy.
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
    public partial class PaperDiscrepancy : System.Web.UI.Page

    {

        public string PaperCount;

        DataSet ds = new DataSet();

        DL_RENRONO.DL_Examination_Registration obj_Examination_Registration = new DL_RENRONO.DL_Examination_Registration();

        protected void Page_Load(object sender, EventArgs e)

        {

            // Runs only on the first load, so postbacks keep the selected course from view state.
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

                // Inserted after DataBind, which replaces the item list; the placeholder's value
                // is "0".
                ddlCourse.Items.Insert(0, new ListItem("Select", "0"));

            }

        }

        public void bindPaperCount()

        {

            DataSet ds = new DataSet();



            // Looked up by the course's display text. PaperCount is read from the first row of the
            // first table, so an empty result throws at Rows[0] before bindData runs.
            ds = obj_Examination_Registration.bindPaperCount(ddlCourse.SelectedItem.Text);

            PaperCount = ds.Tables[0].Rows[0]["PaperCount"].ToString();

        }

        public void bindData()

        {

            // Only the texts "PG" and "UG" are handled. Any other course type leaves
            // grdDiscrepancy untouched, so it keeps what it showed before.
            if (ddlCourseType.SelectedItem.Text == "PG")

            {

                DataSet ds = new DataSet();



                // All PG courses use Bind_MSc_Previous_Zoology_Paper with the selected course
                // text.
                ds = obj_Examination_Registration.Bind_MSc_Previous_Zoology_Paper(ddlCourse.SelectedItem.Text);

                if (ds.Tables[0].Rows.Count > 0)

                {

                    grdDiscrepancy.DataSource = ds.Tables[0];

                    grdDiscrepancy.DataBind();

                }

                else

                {

                    // A null source clears the grid when the query returns no rows.
                    grdDiscrepancy.DataSource = null;

                    grdDiscrepancy.DataBind();

                }

            }

            else if (ddlCourseType.SelectedItem.Text == "UG")

            {

                DataSet ds = new DataSet();



                ds = obj_Examination_Registration.Bind_Ug_Paper(ddlCourse.SelectedItem.Text);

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

        }

        protected void btnSubmit_Click(object sender, EventArgs e)

        {

            // If bindPaperCount throws, the click stops before the grid is rebound.
            bindPaperCount();
            bindData();

        }

        protected void btnBack_Click(object sender, EventArgs e)

        {

            Response.Redirect("Discrepancy.aspx");

        }

    }

}
