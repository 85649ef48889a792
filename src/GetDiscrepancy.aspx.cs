/*
 * Lets a user pick a course year-part from a dropdown and, on submit, fills a grid with
 * discrepancy rows from DL_Examination_Registration. Page_Load fills the dropdown once, on the
 * first request. Later, btnSubmit_Click calls bindData, which reads the selected item's text and
 * picks a data-layer method by exact string comparison. Each branch binds the first table of the
 * returned DataSet to grdDiscrepancy, or clears the grid when that table is empty or the text
 * matches no listed course.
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
    public partial class GetDiscrepancy : System.Web.UI.Page

    {

        /// <summary>
        /// Each method below declares a local DataSet of the same name, which shadows this field.
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// ASP.NET builds a new page object per request, so this data-layer object is also created
        /// once per request; every query on this page goes through it.
        /// </summary>
        DL_RENRONO.DL_Examination_Registration obj_Examination_Registration = new DL_RENRONO.DL_Examination_Registration();

        protected void Page_Load(object sender, EventArgs e)

        {

            // Only on the first request. On postbacks the dropdown's items and selection come back
            // from view state, and rebinding here would reset the choice before btnSubmit_Click
            // reads it.
            if (!IsPostBack)

            {

               bindYearPart();

            }



        }

     

        /// <summary>
        /// Shows Year_Part as each item's text and keeps Fk_Course_Id as its value. It assumes the
        /// returned DataSet has at least one table; with zero rows the dropdown is left unbound.
        /// </summary>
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

                // Inserted after DataBind, because binding replaces the item list. This
                // placeholder at index 0 is selected by default, and its text "Select" matches no
                // branch in bindData, so submitting it clears the grid.
                ddlCourse.Items.Insert(0, new ListItem("Select", "0"));



            }

        }





        /// <summary>
        /// Comparisons are exact and case-sensitive, trailing spaces included. The text "B.A.
        /// PART-III " with its trailing space reaches BindCourseDescr_BA_III, while "B.A. PART-III"
        /// without it falls to the final else. Each method receives the item's text, not its
        /// Fk_Course_Id value.
        /// </summary>
        public void bindData()

        {

            // Example: choosing "B.SC. PART-II" matches here and calls
            // BindCourseForDescripancy("B.SC. PART-II"). The same method serves all eight B.A.,
            // B.SC. and B.COM. parts listed.
            if (ddlCourse.SelectedItem.Text == "B.A. PART-I" || ddlCourse.SelectedItem.Text == "B.A. PART-II " || ddlCourse.SelectedItem.Text == "B.SC. PART-I" || ddlCourse.SelectedItem.Text == "B.SC. PART-II" || ddlCourse.SelectedItem.Text == "B.SC. PART-III" || ddlCourse.SelectedItem.Text == "B.COM. PART-I " || ddlCourse.SelectedItem.Text == "B.COM. PART-II " || ddlCourse.SelectedItem.Text == "B.COM. PART-III ")



            {

                DataSet ds = new DataSet();



                ds = obj_Examination_Registration.BindCourseForDescripancy(ddlCourse.SelectedItem.Text);

                // Tables[0] must exist. A non-empty first table becomes the grid source as is, so
                // the grid shows its columns and rows.
                if (ds.Tables[0].Rows.Count > 0)

                {

                    grdDiscrepancy.DataSource = ds.Tables[0];

                    grdDiscrepancy.DataBind();

                }

                else

                {

                    // Binding a null source empties the grid, so rows from an earlier submit do
                    // not stay on screen after a query returns nothing.
                    grdDiscrepancy.DataSource = null;

                    grdDiscrepancy.DataBind();

                }

            }

            else if (ddlCourse.SelectedItem.Text == "B.A. PART-III ")

            {

                DataSet ds = new DataSet();



                ds = obj_Examination_Registration.BindCourseDescr_BA_III(ddlCourse.SelectedItem.Text);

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

            else if (ddlCourse.SelectedItem.Text == "B.SC. B.ED. PART-I")

            {

                DataSet ds = new DataSet();



                // Each B.SC. B.ED. part has its own data-layer method, reached by its exact text.
                ds = obj_Examination_Registration.Bind_BSC_BED(ddlCourse.SelectedItem.Text);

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


            else if (ddlCourse.SelectedItem.Text == "B.SC. B.ED. PART-II")

            {

                DataSet ds = new DataSet();



                ds = obj_Examination_Registration.Bind_BSC_BED_II(ddlCourse.SelectedItem.Text);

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

            else if (ddlCourse.SelectedItem.Text == "B.SC. B.ED. PART-III")

            {

                DataSet ds = new DataSet();



                ds = obj_Examination_Registration.Bind_BSC_BED_III(ddlCourse.SelectedItem.Text);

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

            else if (ddlCourse.SelectedItem.Text == "M.SC.(PREVIOUS) ZOOLOGY" || ddlCourse.SelectedItem.Text == "M.SC.(PREVIOUS) PHYSICS" || ddlCourse.SelectedItem.Text == "M.SC.(PREVIOUS) BOTANY" || ddlCourse.SelectedItem.Text == "M.SC.(PREVIOUS) CHEMISTRY" ||
                     ddlCourse.SelectedItem.Text =="M.SC.(PREVIOUS) MATHEMATICS" ||ddlCourse.SelectedItem.Text == "M.SC.(FINAL) ZOOLOGY" || ddlCourse.SelectedItem.Text == "M.SC.(FINAL) PHYSICS" || ddlCourse.SelectedItem.Text == "M.SC.(FINAL) BOTANY" || ddlCourse.SelectedItem.Text == "M.SC.(FINAL) CHEMISTRY" || ddlCourse.SelectedItem.Text == "B.C.A. PART-I" ||
                   ddlCourse.SelectedItem.Text == "B.C.A. PART-II" || ddlCourse.SelectedItem.Text == "B.C.A. PART-III"
                   
                   || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS) DRAWING & PAINTING" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS) ENGLISH" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS) GEOGRAPHY" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS) MATHEMATICS" ||
                ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)ECONOMICS" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)HINDI" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)HISTORY" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)PHILOSOPHY" ||
                ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)POLITICAL SCIENCE" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)PUBLIC ADMINISTRATION" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)SANSKRIT" || ddlCourse.SelectedItem.Text == "M.A.(PREVIOUS)SOCIOLOGY" || ddlCourse.SelectedItem.Text == "M.A.(FINAL) ECONOMICS" || ddlCourse.SelectedItem.Text == "M.A.(FINAL) ENGLISH" || ddlCourse.SelectedItem.Text == "M.A.(FINAL) HINDI" || ddlCourse.SelectedItem.Text == "M.A.(FINAL) HISTORY" || ddlCourse.SelectedItem.Text == "M.A.(FINAL) PHILOSOPHY" || ddlCourse.SelectedItem.Text == "M.A.(FINAL) POLITICAL SCIENCE" || ddlCourse.SelectedItem.Text == "M.A.(FINAL) PUBLIC ADMINISTRATION" || ddlCourse.SelectedItem.Text == "M.COM. (PREVIOUS) ACCOUNTANCY & BUSINESS STATISTICS" || ddlCourse.SelectedItem.Text == "M.COM. (PREVIOUS) BUSINESS ADMINISTRATION" || ddlCourse.SelectedItem.Text == "M.COM. (PREVIOUS) EAFM" || ddlCourse.SelectedItem.Text == "M.COM. (FINAL) ACCOUNTANCY & BUSINESS STATISTICS" || ddlCourse.SelectedItem.Text == "M.COM. (FINAL) BUSINESS ADMINISTRATION" || ddlCourse.SelectedItem.Text == "M.COM. (FINAL) EAFM"
                || ddlCourse.SelectedItem.Text == "B.ED. PART-I" ||  ddlCourse.SelectedItem.Text == "B.ED. PART-II")

            {

                DataSet ds = new DataSet();



                // Bind_MSC_PREVIOUS_ZOOLOGY is called for every course text in this condition,
                // from M.SC. and M.A. to M.COM., B.C.A. and B.ED. parts; only the text passed in
                // differs.
                ds = obj_Examination_Registration.Bind_MSC_PREVIOUS_ZOOLOGY(ddlCourse.SelectedItem.Text);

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

            else if (ddlCourse.SelectedItem.Text == "B.A. (HONS.) POL SCIENCE PART-I" || ddlCourse.SelectedItem.Text == "B.A. (HONS.) POL SCIENCE PART-II" || ddlCourse.SelectedItem.Text == "B.A. (HONS.) POL SCIENCE PART-III")

            {

                DataSet ds1 = new DataSet();



                // All three B.A. (HONS.) POL SCIENCE parts go to BA_HONS_POL_SCIENCE_PART_I, each
                // with its own text.
                ds1 = obj_Examination_Registration.BA_HONS_POL_SCIENCE_PART_I(ddlCourse.SelectedItem.Text);

                if (ds1.Tables[0].Rows.Count > 0)

                {

                    grdDiscrepancy.DataSource = ds1.Tables[0];

                    grdDiscrepancy.DataBind();

                }

                else

                {

                    grdDiscrepancy.DataSource = null;

                    grdDiscrepancy.DataBind();

                }

            }

            else

            {

                // Reached by the "Select" placeholder and by any course text not listed above; the
                // grid is cleared rather than left showing an earlier result.
                grdDiscrepancy.DataSource = null;

                grdDiscrepancy.DataBind();

            }

        }

        /// <summary>
        /// Each click re-reads the dropdown and reruns the query; nothing is kept between submits.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)

        {

            bindData();

        }

    }

}
