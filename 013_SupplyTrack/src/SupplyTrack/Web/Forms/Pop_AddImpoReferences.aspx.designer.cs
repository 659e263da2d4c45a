namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddImpoReferences
    {
        protected global::System.Web.UI.WebControls.Label lblMsgError;
        protected global::System.Web.UI.WebControls.TextBox txtPedimentNumbers;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddPrepedimentNumbersToGrid;
        protected global::Obout.Grid.Grid grdPedimentImpo;
        protected global::Obout.Grid.GridTemplate DateTemplate;
    }
}
