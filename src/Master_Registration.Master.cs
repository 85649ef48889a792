/*
 * Master page whose load handler does nothing; content pages fill its placeholders.
 */
using System;



using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;



namespace RenroNo

{
    public partial class Master_Registration : System.Web.UI.MasterPage

    {

        protected void Page_Load(object sender, EventArgs e)

        {



        }

    }

}
