/*
 * Fetches one DataSet from CountCollegeStudentType on the first GET and binds its tables 2, 1 and
 * 3 to grddata, GridView1 and GridView2. Table 0 is read only for its row count, which decides
 * between binding the data and binding null. The three export buttons render grddata's current
 * markup into a string and stream it as a .doc, .xls or .pdf attachment. The empty
 * VerifyRenderingInServerForm override is what lets the grid be rendered on its own.
 * grddata_PreRender moves the header and footer rows into thead and tfoot sections before each
 * normal render.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using System.IO;
using DL_RENRONO;
using System.Web.UI.HtmlControls;

namespace RenroNo
{
    public class CountYearSType : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected Button btnstatus;
        protected Button btnExportToWord;
        protected Button btnExportToExcel;
        protected Button btnExportToPDF;
        protected GridView GridView1;
        protected GridView GridView2;
        protected GridView grddata;

        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();
        /// <summary>
        /// The export handlers never read this DataSet; they render grddata as the page has rebuilt
        /// it on that postback.
        /// </summary>
        DataSet dsresult = new DataSet();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                dsresult = obj_Exam_Registration.CountCollegeStudentType();
                // Table 0 only decides which branch runs. When it has rows, tables 1 to 3 are
                // expected to exist as well, because they are indexed without a count check.
                if (dsresult.Tables[0].Rows.Count > 0)
                {
                    grddata.DataSource = dsresult.Tables[2];
                    grddata.DataBind();

                    GridView1.DataSource = dsresult.Tables[1];
                    GridView1.DataBind();

                    GridView2.DataSource = dsresult.Tables[3];
                    GridView2.DataBind();
                }
                else
                {
                    // Binding null still calls DataBind, so each grid renders with no data rows
                    // instead of being left unbound.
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
            // Redirecting to the page itself makes a fresh GET, so the !IsPostBack branch in
            // Page_Load runs again and every grid is queried again.
            Response.Redirect("CountYearSType.aspx");
        }
        /// <summary>
        /// Left empty so that grddata.RenderControl can be called from the export handlers. The
        /// base Page check throws when a server control is rendered outside the form's own render
        /// pass.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {

        }
        protected void btnExportToWord_Click(object sender, EventArgs e)
        {
            // ClearContent drops anything already buffered, so the download holds only the grid
            // HTML. The attachment header asks the browser to save that HTML as a .doc file.
            Response.ClearContent();
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountYearPartWise.doc");
            Response.ContentType = "application/word";

            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            // HeaderRow can be null, for example when nothing was bound, hence the guard. The
            // white background replaces the header colour in the exported copy only.
            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htmlWrite);

            Response.Write(stringWrite.ToString());
            // Response.End stops the page here, so the page's own HTML is not written after the
            // grid.
            Response.End();
        }

        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {

            // Same steps as the Word export; only the file extension and content type differ.
            Response.ClearContent();
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountYearPartWise.xls");
            Response.ContentType = "application/excel";

            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htmlWrite);

            Response.Write(stringWrite.ToString());
            Response.End();

        }


        protected void btnExportToPDF_Click(object sender, EventArgs e)
        {
            // Unlike the Word and Excel handlers, this one neither clears earlier output nor
            // restyles the header before rendering.
            Response.ContentType = "application/pdf";
            Response.AddHeader("content-disposition", "attachment;filename=PELRATIA_CountYearPartWise.pdf");
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            grddata.RenderControl(htmlWrite);
            StringReader sr = new StringReader(stringWrite.ToString());
            // The A4 page margins are, in points, left 10, right 10, top 10 and bottom 0.
            // HtmlWorker turns the rendered table HTML into elements of this Document, and
            // PdfWriter streams the result straight to the response.
            Document pdfDoc = new Document(iTextSharp.text.PageSize.A4, 10f, 10, 10, 0);
            HtmlWorker htmlparser = new HtmlWorker(pdfDoc);
            PdfWriter writer = PdfWriter.GetInstance(pdfDoc, Response.OutputStream);
            pdfDoc.Open();
            // Marking the page as not empty lets Close finish even if the parser adds nothing,
            // because iTextSharp refuses to close a document that has no pages.
            writer.PageEmpty = false;
            htmlparser.Parse(sr);
            pdfDoc.Close();
            Response.End();
            grddata.AllowPaging = true;
            grddata.DataBind();
        }
        protected void grddata_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Runs only when there are rows, because otherwise HeaderRow has nothing to point
                // at. Setting TableSection makes the header render inside thead and, when
                // ShowFooter is set, the footer inside tfoot.
                if (grddata.Rows.Count > 0)
                {
                    grddata.UseAccessibleHeader = true;  // it converts td tags to th tags  
                    grddata.HeaderRow.TableSection = TableRowSection.TableHeader;
                    if (grddata.ShowFooter)
                        grddata.FooterRow.TableSection = TableRowSection.TableFooter;
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
