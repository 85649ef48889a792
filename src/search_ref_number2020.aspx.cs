/*
 * Same lookup page as the earlier reference search, but the button handler calls
 * Search_Ref_Number2020 with the four typed values and shows table 0 in grddata.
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

namespace RenroNo
{
    public partial class search_ref_number_2020 : System.Web.UI.Page
    {
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DataSet dsresult = new DataSet();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {


            }
            else
            {

            }
        }

        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        protected void btnstatus_Click(object sender, EventArgs e)
        {

            String Name, FName, Mobile, DOB = "";
            Name = txtname.Text;
            FName = txtfname.Text;
            Mobile = txtmob.Text;
            DOB = txtdob.Text;
            // Blank text boxes arrive as empty strings, because TextBox.Text is never null.
            dsresult = obj_Exam_Registration.Search_Ref_Number2020(Name, FName, Mobile, DOB);
            if (dsresult.Tables[0].Rows.Count > 0)
            {
                grddata.DataSource = dsresult.Tables[0];
                grddata.DataBind();

            }
            else
            {

                // With no match, the grid is cleared so rows from an earlier search do not linger.
                grddata.DataSource = null;
                grddata.DataBind();



            }
        }

    }

}
