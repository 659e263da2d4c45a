namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoInvoices
    {
        protected global::System.Web.UI.UpdatePanel updInvoices;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchInvoices;
        protected global::System.Web.UI.WebControls.Label lblSearchInvioceFormat;
        protected global::System.Web.UI.WebControls.HiddenField hdnOperationType;
        protected global::System.Web.UI.WebControls.HiddenField hdnIDShipmentTrafico;
        protected global::System.Web.UI.WebControls.HiddenField hdnCliente;
        protected global::System.Web.UI.WebControls.HiddenField hdnProveedor;
        protected global::System.Web.UI.WebControls.HiddenField hdnTipoOperacion;
        protected global::System.Web.UI.WebControls.TextBox txtSearchInvoicesAutoComplete;
        protected global::System.Web.UI.WebControls.HiddenField hdfIdFacturaAutoComplete;
        protected global::System.Web.UI.WebControls.Button btnSelectInvoice;
        protected global::System.Web.UI.UpdatePanel updMje;
        protected global::System.Web.UI.WebControls.Label lblMessagesInvoiceData;
        protected global::System.Web.UI.UpdatePanel updInvoice;
        protected global::System.Web.UI.WebControls.GridView grdFacturas;
        protected global::DrameTec.Flyout2.Flyout flyOrderNumber;
        protected global::DrameTec.Flyout2.Flyout flyOrderDate;
    }
}
