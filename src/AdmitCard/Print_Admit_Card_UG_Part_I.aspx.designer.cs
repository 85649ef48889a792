namespace RenroNo.AdmitCard
{
    public partial class Print_Admit_Card_UG_Part_I
    {
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::System.Web.UI.WebControls.GridView grdmain_1;
        protected global::System.Web.UI.WebControls.GridView GridView4;
        protected global::System.Web.UI.WebControls.GridView grdmain_2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointone;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointone_1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointtwo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointtwo_1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointthree;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointthree_1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointfive;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow regularpointfive_1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointone;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointone_1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointtwo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointtwo_1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointthree;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointthree_1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointfive;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow ncpointfive_1;
    }
}
