/*
 * Loads every provisional registration detail into the public ds field on each request, postbacks
 * included, so the data is in place before the page renders.
 */
using System;



using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Data;





namespace RenroNo

{
    public partial class PrintAllProvisional : System.Web.UI.Page

    {

        public string Fk_Registration_Id;

        public string Action;

        public DataSet ds = new DataSet();

       public DataSet ds1 = new DataSet();

       public DL_RENRONO.DL_Examination_Registration obj_Examination_Registration = new DL_RENRONO.DL_Examination_Registration();



        protected void Page_Load(object sender, EventArgs e)

        {

            ds = obj_Examination_Registration.ViewAllProvisionalDetail();

            

        }

    }

}
