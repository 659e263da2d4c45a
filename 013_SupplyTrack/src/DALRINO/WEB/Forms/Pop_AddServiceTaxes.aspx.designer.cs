namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddServiceTaxes
    {
        protected global::System.Web.UI.WebControls.Label lblMsgError;
        protected global::Obout.Grid.Grid grdAddSupplierTaxes;
        protected global::Obout.Grid.GridTemplate SelectTax;
        protected global::Obout.Grid.GridTemplate TaxOverTaxNormalView;
        protected global::System.Web.UI.WebControls.Panel pnlAddTaxes;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddTaxesToDetail;
    }
}
