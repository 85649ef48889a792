/*
 * Looks up the typed reference with getprovisionaldata. If a row comes back, it stores that row's
 * Form_No in Session and redirects to Provisional.aspx with the number encoded by EncodeTo64,
 * which that page decodes and compares with the session value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DL_RENRONO;
using System.Data;

namespace RenroNo
{
    public partial class ProvisionalLogin : System.Web.UI.Page
    {
        #region DL Layer
        DL_RENRONO.cls_payment_icici obj = new DL_RENRONO.cls_payment_icici();
        DL_RENRONO.Cls_Variable_Registration Cls = new DL_RENRONO.Cls_Variable_Registration();
        TordeNor.Common_Code cc = new TordeNor.Common_Code();
        DL_Examination_Registration obj_Exam_Registration = new DL_Examination_Registration();
        DataSet dsresult = new DataSet();
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnreprint_Click(object sender, EventArgs e)
        {
            string formNo = txtfrmrefno.Text;            
            dsresult = obj_Exam_Registration.getprovisionaldata(formNo);
            if (dsresult.Tables[0].Rows.Count>0)
            {
                // The row's Form_No, not the typed text, becomes both the session value and the
                // query value, so they match when Provisional.aspx compares them. When no row is
                // found, the page just reloads with no message.
                Session["Form_No"] = formNo = dsresult.Tables[0].Rows[0]["Form_No"].ToString();
                Response.Redirect("Provisional.aspx?formno=" + cc.EncodeTo64(formNo));                
            }
            else
            { }
           
        }
    }
}
