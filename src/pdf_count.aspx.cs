/*
 * Counts the pages of a PDF whose path comes from the PdfCountFile app setting and writes the
 * count to txt_fail, with "pdf" appended, e.g. "12pdf" for twelve matches.
 */
using System;



using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Text.RegularExpressions;


using System.IO;

namespace RenroNo

{
    public partial class pdf_count : System.Web.UI.Page

    {

        protected void Page_Load(object sender, EventArgs e)

        {

            string numPages = string.Empty;



            string tottext = System.Configuration.ConfigurationManager.AppSettings["PdfCountFile"]; 

            

            FileInfo fi = new FileInfo(tottext);



            string ext = fi.Extension;

            bool flag = true;



            // Only the exact extensions .pdf and .PDF pass. Any other file, .Pdf included, leaves
            // the text box empty.
            if ((ext == ".pdf") || (ext == ".PDF"))

            {

                FileStream fss = new FileStream(tottext, FileMode.Open, FileAccess.Read);

                StreamReader sr = new StreamReader(fss);

                // The whole file is read as text before matching.
                string tt = sr.ReadToEnd();

                sr.Close();



                // Matches "/Type", one whitespace character, "/Page" and then any character other
                // than "s", so "/Type /Pages" entries are not counted.
                Regex isPage = new Regex(@"/Type\s/Page[^s]");

                MatchCollection matches = isPage.Matches(tt);



                numPages += matches.Count.ToString() + "pdf";

            }

            txt_fail.Text = numPages;





        }

    }

}
