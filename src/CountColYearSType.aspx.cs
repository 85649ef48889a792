/*
 * Fetches a three-grid count report from one data-layer call on the first GET and lets the user
 * download the main grid as Word, Excel or PDF. Page_Load fills grddata, GridView1 and GridView2
 * from tables 0, 1 and 3 of one DataSet. The export handlers render only grddata to an HTML string
 * and stream it back, which the empty VerifyRenderingInServerForm override makes possible.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DL_RENRONO;
using System.Data.SqlClient;

namespace RenroNo
{
    public partial class CountColYearSType : System.Web.UI.Page
    {
        /// <summary>
        /// A new page object is built for each request, so these fields start fresh every time and
        /// carry nothing between postbacks.
        /// </summary>
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DataSet dsresult = new DataSet();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {



                dsresult = obj_Exam_Registration.CountCollegeStudentType();

                // Only table 0 is tested. If it has rows, tables 1 and 3 are bound too, and table
                // 2 is never shown. If it is empty, all three grids are cleared even when the
                // other tables have rows.
                if (dsresult.Tables[0].Rows.Count > 0)
                {


                    grddata.DataSource = dsresult.Tables[0];
                    grddata.DataBind();
                    GridView1.DataSource = dsresult.Tables[1];
                    GridView1.DataBind();
                    GridView2.DataSource = dsresult.Tables[3];
                    GridView2.DataBind();


                }
                else
                {

                    grddata.DataSource = null;
                    grddata.DataBind();
                    GridView1.DataSource = null;
                    GridView1.DataBind();
                    GridView2.DataSource = null;
                    GridView2.DataBind();
                   


                }

            }
            else
            {

            }
        }

        protected void btnstatus_Click(object sender, EventArgs e)
        {

            // Redirecting to itself makes the next request a GET, so Page_Load takes its
            // !IsPostBack branch and fetches the counts again.
            Response.Redirect("CountColYearSType.aspx");

        }
        /// <summary>
        /// Left empty so the export handlers can render grddata into their own HtmlTextWriter; the
        /// base method throws when a GridView renders outside the server form.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {

        }
        protected void btnExportToWord_Click(object sender, EventArgs e)
        {
            // ClearContent drops buffered output so the file holds only the grid. Response.End
            // stops the page from appending its own markup. The .doc is simply the grid's HTML
            // table.
            Response.ClearContent();
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountColYearPartWise.doc");
            Response.ContentType = "application/word";
            System.IO.StringWriter stringWrite = new System.IO.StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htmlWrite);
            Response.Write(stringWrite.ToString());
            Response.End();
        }
        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {
            Response.ClearContent();
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountColYearPartWise.xls");
            Response.ContentType = "application/excel";
            System.IO.StringWriter stringWrite = new System.IO.StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htmlWrite);
            Response.Write(stringWrite.ToString());
            Response.End();
        }
        protected void btnExportToPDF_Click(object sender, EventArgs e)
        {
            Response.ContentType = "application/pdf";
            Response.AddHeader("content-disposition", "attachment;filename=PELRATIA_CountColYearPartWise.pdf");
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            System.IO.StringWriter stringWrite = new System.IO.StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            grddata.RenderControl(htmlWrite);
            System.IO.StringReader stringRead = new System.IO.StringReader(stringWrite.ToString());
            // A4 page with 10-point left, right and top margins and no bottom margin. HtmlWorker
            // parses the grid HTML into it while PdfWriter streams into the response.
            iTextSharp.text.Document Doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10f, 10f, 10f, 0f);
            iTextSharp.text.html.simpleparser.HtmlWorker htmlparser = new iTextSharp.text.html.simpleparser.HtmlWorker(Doc);
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(Doc, Response.OutputStream);
            Doc.Open();
            // Marking the page non-empty makes a page appear even if parsing adds nothing, so
            // Close does not fail on an empty document.
            writer.PageEmpty = false;
            htmlparser.Parse(stringRead);
            Doc.Close();
            Response.End();


            grddata.AllowPaging = true;

            this.grddata.DataBind();
        }

    }

}
