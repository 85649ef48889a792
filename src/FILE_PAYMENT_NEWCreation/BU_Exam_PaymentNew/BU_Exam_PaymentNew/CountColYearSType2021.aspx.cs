/*
 * Report page that shows college and student-type counts from CountCollegeStudentType2021. On
 * first load it binds tables 0, 1 and 3 of the result to three grids. The export handlers render
 * the main grid, grddata, to HTML and send it as a Word, Excel or PDF download. On export
 * postbacks the grid rows come from view state, since Page_Load binds only on the first request.
 */
using System;
using System.Web;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RenroNo
{
    public class CountColYearSType2021 : System.Web.UI.Page
    {
        protected Label Label1;
        protected Button btnstatus;
        protected Button btnExportToWord;
        protected Button btnExportToExcel;
        protected Button btnExportToPDF;
        protected GridView GridView1;
        protected GridView GridView2;
        protected GridView grddata;

        DL_RENRONO.Cls_Variable_Registration Cls = new DL_RENRONO.Cls_Variable_Registration();
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DL_RENRONO.DL_Examination_Registration obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration();
        DataSet dsresult = new DataSet();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                dsresult = obj_Exam_Registration.CountCollegeStudentType2021();
                // Only table 0's row count is checked. When it is empty, all three grids are bound
                // to null and render no rows.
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
        }
        protected void btnstatus_Click(object sender, EventArgs e)
        {
            // Redirecting issues a fresh GET, so !IsPostBack is true and the data is queried
            // again.
            Response.Redirect("CountColYearSType2021.aspx");

        }
        /// <summary>
        /// Left empty so that RenderControl on grddata outside the page's form does not throw the
        /// server-form check exception.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }
        protected void btnExportToWord_Click(object sender, EventArgs e)
        {
            Response.ClearContent();
            // The download is the grid's HTML markup served under a .doc name; the Excel handler
            // does the same with .xls.
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountColYearPartWise.doc");
            Response.ContentType = "application/word";
            StringWriter stw = new StringWriter();
            System.Web.UI.HtmlTextWriter htextw = new System.Web.UI.HtmlTextWriter(stw);
            // The header row is given a white background before rendering.
            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htextw);
            Response.Write(stw.ToString());
            // Response.End stops the page, so only the grid markup is sent and not the rest of the
            // page.
            Response.End();
        }
        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {
            Response.ClearContent();
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountColYearPartWise.xls");
            Response.ContentType = "application/excel";
            StringWriter stw = new StringWriter();
            System.Web.UI.HtmlTextWriter htextw = new System.Web.UI.HtmlTextWriter(stw);

            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htextw);
            Response.Write(stw.ToString());
            Response.End();
        }
        protected void btnExportToPDF_Click(object sender, EventArgs e)
        {
            // The grid HTML is parsed by iTextSharp's HtmlWorker and written as PDF straight to
            // the output stream.
            Response.ContentType = "application/pdf";
            Response.AddHeader("content-disposition", "attachment;filename=PELRATIA_CountColYearPartWise.pdf");
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            StringWriter stw = new StringWriter();
            System.Web.UI.HtmlTextWriter htextw = new System.Web.UI.HtmlTextWriter(stw);
            grddata.RenderControl(htextw);

            StringReader sr = new StringReader(stw.ToString());
            // A4 page with margins of 10, 10, 10 and 0 points for left, right, top and bottom.
            iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10f, 10f, 10f, 0f);
            iTextSharp.text.html.simpleparser.HtmlWorker htmlparser = new iTextSharp.text.html.simpleparser.HtmlWorker(pdfDoc);
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDoc, Response.OutputStream);
            pdfDoc.Open();
            // Setting PageEmpty to false makes the writer treat the current page as having
            // content.
            writer.PageEmpty = false;
            htmlparser.Parse(sr);
            pdfDoc.Close();
            Response.End();

            grddata.AllowPaging = true;
            grddata.DataBind();

        }
    }
}
