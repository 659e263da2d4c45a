namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddInvoiceReferences
    {
        protected global::System.Web.UI.WebControls.Label lblMsgError;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumbers;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddInvoiceNumbersToGrid;
        protected global::Obout.Grid.Grid grdInvoiceDoc;
        protected global::Obout.Grid.GridTemplate DateTemplate;
    }
}
