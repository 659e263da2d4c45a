namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchPartsModels
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.HtmlControls.HtmlTable First;
        protected global::Obout.Grid.Grid grdPartsModels;
        protected global::System.Web.UI.HtmlControls.HtmlTable Second;
        protected global::Obout.Grid.Grid grdPartsModelsSuppliers;
        protected global::System.Web.UI.HtmlControls.HtmlTable Third;
        protected global::Obout.Grid.Grid grdPartsModels2;
        protected global::Obout.Grid.GridTemplate TypeTemplate;
    }
}
