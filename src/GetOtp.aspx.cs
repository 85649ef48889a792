/*
 * On a button click, fetches a result set from the data layer's getotp2020 query and shows it in
 * grddata; nothing loads on the first request.
 */
using System;



using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;


using System.Data;

using DL_RENRONO;

using System.Data.SqlClient;





namespace RenroNo

{
    public partial class GetOtp : System.Web.UI.Page

    {

        cls_payment_icici obj = new cls_payment_icici();



        DL_RENRONO.Cls_Variable_Registration Cls = new Cls_Variable_Registration();

        TordeNor.Common_Code cc = new TordeNor.Common_Code();

        DL_RENRONO.DL_Examination_Registration obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration();



        DataSet dsresult = new DataSet();



        protected void Page_Load(object sender, EventArgs e)

        {



        }

        protected void btnstatus_Click(object sender, EventArgs e)

        {

      

            dsresult = obj_Exam_Registration.getotp2020();

            if (dsresult.Tables[0].Rows.Count > 0)

            {

                // The whole DataSet is bound, so the grid shows its first table. When that table
                // is empty the grid is not rebound and keeps its earlier contents.
                grddata.DataSource  = dsresult;

                grddata.DataBind();

            }

        }

    }

}
