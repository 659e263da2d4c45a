namespace SupplyTrack.WEB.Forms
{
    public partial class PopSearchOrders
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::Obout.Grid.Grid grdOrders;
        protected global::Obout.Grid.GridTemplate DateTemplate;
    }
}
