namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchModels
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable tblModels;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.HtmlControls.HtmlTable First;
        protected global::Obout.Grid.Grid grdModels;
        protected global::System.Web.UI.HtmlControls.HtmlTable Second;
        protected global::Obout.Grid.Grid grdModelCustomers;
        protected global::System.Web.UI.HtmlControls.HtmlTable Third;
        protected global::Obout.Grid.Grid grdModels2;
        protected global::Obout.Grid.GridTemplate Hazmat;
    }
}
