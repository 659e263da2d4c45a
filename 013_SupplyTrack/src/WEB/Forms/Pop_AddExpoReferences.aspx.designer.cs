namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddExpoReferences
    {
        protected global::System.Web.UI.WebControls.Label lblMsgError;

        protected global::System.Web.UI.WebControls.TextBox txtPedimentNumbers;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddPrepedimentNumbersToGrid;

        protected global::Obout.Grid.Grid grdPedimentExpo;
    }
}
