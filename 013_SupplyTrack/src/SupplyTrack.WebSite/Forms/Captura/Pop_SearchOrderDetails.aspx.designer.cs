namespace SupplyTrack
{
    public partial class Pop_SearchOrderDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::Obout.Grid.Grid grdOrderDetails;
    }
}
