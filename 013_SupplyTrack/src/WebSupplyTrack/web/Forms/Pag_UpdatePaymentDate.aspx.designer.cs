namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UpdatePaymentDate
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnSelectedRows;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
        protected global::System.Web.UI.WebControls.Button btnNewSearch;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdOrder;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceSerie;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumber;
        protected global::System.Web.UI.WebControls.Label lblInvoiceDate;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceDate;
        protected global::DrameTec.Calendar2.Calendar dteInvoiceDate;
        protected global::AjaxControlToolkit.MaskedEditExtender mskInvoiceDate;
        protected global::AjaxControlToolkit.MaskedEditValidator vldInvoiceDate;
        protected global::System.Web.UI.WebControls.TextBox txtSupplierNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplierLocation;
        protected global::System.Web.UI.WebControls.Button btnValidateSupplier;
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        protected global::System.Web.UI.WebControls.TextBox txtCustomerNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCustomer;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCustomerLocation;
        protected global::System.Web.UI.WebControls.Button btnValidateCustomer;
        protected global::System.Web.UI.WebControls.Label lblInfoSupplierName;
        protected global::System.Web.UI.WebControls.Label lblInfoCustomerName;
        protected global::System.Web.UI.WebControls.Label lblInfoSupplierAdress;
        protected global::System.Web.UI.WebControls.Label lblInfoCustomerAdress;
        protected global::System.Web.UI.WebControls.Label lblInfoSupplierLocation;
        protected global::System.Web.UI.WebControls.Label lblInfoCustomerLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompSeller;
        protected global::System.Web.UI.WebControls.TextBox txtCotrolNumber;
        protected global::WebControlsEx.DropDownListEx cmbCurrency;
        protected global::System.Web.UI.WebControls.Label lblIncoterm;
        protected global::WebControlsEx.DropDownListEx cmbIncoterm;
        protected global::WebControlsEx.DropDownListEx cmbPaymentTerms;
        protected global::System.Web.UI.WebControls.Label lblCreationMode;
        protected global::WebControlsEx.DropDownListEx cmbCreationMode;
        protected global::System.Web.UI.WebControls.TextBox txtOrder;
        protected global::System.Web.UI.WebControls.Label lblSerieNumber;
        protected global::System.Web.UI.WebControls.TextBox txtSerieNumber;
        protected global::System.Web.UI.WebControls.Label lblCompanyPartNumber;
        protected global::System.Web.UI.WebControls.TextBox txtCompanyPartNumber;
        protected global::System.Web.UI.WebControls.Label lblSupplierPartNumber;
        protected global::System.Web.UI.WebControls.TextBox txtSupplierPartNumber;
        protected global::WebControlsEx.DropDownListEx cmbService;
        protected global::System.Web.UI.WebControls.TextBox txtServiceNumber;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateAll;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateActive;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateClosed;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateCanceled;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldInvoiceState;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.UpdatePanel udpGrdPurchaseInvoice;
        protected global::Obout.Grid.Grid grdPurchaseInvoice;
        protected global::Obout.Grid.GridTemplate DateTemplate;
        protected global::Obout.Grid.GridTemplate txtPaymentTemplate;
        protected global::Obout.Grid.GridTemplate cbSelect;
        protected global::System.Web.UI.WebControls.Button btnUpdatePayment;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
