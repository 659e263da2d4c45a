namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchCargoRelease
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::Obout.Grid.Grid grdReception;
    }
}
