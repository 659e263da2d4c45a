namespace SupplyTrack.WEB.Masters
{
    public partial class MasterDefaultDashboard
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::SupplyTrack.WEB.Sections.PageLayoutDashboard PageLayout1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Content1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    }
}
