namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddInvoicesToRemesas
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnCloseGeneric;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdPrepedimento;
        protected global::System.Web.UI.WebControls.Label lblBusqueda;
        protected global::System.Web.UI.WebControls.RadioButtonList rblTipoBusqueda;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BuscarPorFactura;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRemesasWebFormFolder txtRemesasNumber;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumber;
        protected global::System.Web.UI.WebControls.TextBox txtSupplierCustomer;
        protected global::System.Web.UI.WebControls.TextBox txteDocument;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BuscarPorTrafico;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroTrafico;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdNumeroTrafico;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BuscarPorEmbarque;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroEmbarque;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdNumeroEmbarque;
        protected global::System.Web.UI.WebControls.PlaceHolder phBotones;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.UpdatePanel IdMEssageError;
        protected global::System.Web.UI.WebControls.CustomValidator custError;
        protected global::System.Web.UI.UpdatePanel udpDetalle;
        protected global::System.Web.UI.WebControls.HiddenField rowSelectedIndex;
        protected global::System.Web.UI.WebControls.GridView grdFacturas;
        protected global::DrameTec.Window.Dialog dlgShipments;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.HiddenField hdnShowDlgShipments;
        protected global::System.Web.UI.WebControls.GridView grdShipments;
        protected global::SupplyTrack.WEB.Sections.ModalProgress modal;
    }
}
