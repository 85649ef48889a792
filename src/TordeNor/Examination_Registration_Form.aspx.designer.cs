namespace TordeNor
{
    
    public partial class Examination_Registration_Form
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField2;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField3;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField4;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField5;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField6;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField7;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField8;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField9;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField10;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField11;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField12;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField13;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField14;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField15;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField16;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField17;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField18;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField19;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField20;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField21;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField22;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField23;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField25;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField26;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField27;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField28;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField29;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField30;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField31;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField24;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl paper;
    }
}
