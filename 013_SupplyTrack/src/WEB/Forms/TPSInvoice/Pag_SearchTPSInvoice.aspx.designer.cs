namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchTPSInvoice
    {
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumber;

        protected global::System.Web.UI.WebControls.TextBox txtInvoiceDate;

        protected global::DrameTec.Calendar2.Calendar dteInvoiceDate;

        protected global::AjaxControlToolkit.MaskedEditExtender mskInvoiceDate;

        protected global::AjaxControlToolkit.MaskedEditValidator vldInvoiceDate;

        protected global::System.Web.UI.WebControls.TextBox TextBoxDateTo;

        protected global::DrameTec.Calendar2.Calendar CalendarTo;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtenderDateTo;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorDateTo;

        protected global::System.Web.UI.UpdatePanel UpdatePanelSupplier;

        protected global::System.Web.UI.WebControls.TextBox txtSupplierLocation;

        protected global::System.Web.UI.WebControls.Button btnValidateSupplier;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplierLocation;

        protected global::System.Web.UI.WebControls.Label lblInfoSupplierName;

        protected global::System.Web.UI.WebControls.Label lblInfoSupplierAdress;

        protected global::System.Web.UI.UpdatePanel UpdatePanelCustomer;

        protected global::System.Web.UI.WebControls.TextBox txtCustomerLocation;

        protected global::System.Web.UI.WebControls.Button btnValidateCustomer;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdCustomerLocation;

        protected global::System.Web.UI.WebControls.Label lblInfoCustomerName;

        protected global::System.Web.UI.WebControls.Label lblInfoCustomerAdress;

        protected global::System.Web.UI.WebControls.TextBox txtControlNumber;

        protected global::WebControlsEx.DropDownListEx DropDownListCurrency;

        protected global::WebControlsEx.DropDownListEx DropDownListAnnex;

        protected global::System.Web.UI.WebControls.TextBox txtServiceNumber;

        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateAll;

        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateActive;

        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateClosed;

        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RadioInvoiceStateCanceled;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldInvoiceState;

        protected global::System.Web.UI.WebControls.Label lblActive;

        protected global::System.Web.UI.WebControls.CheckBox chkActive;

        protected global::System.Web.UI.UpdatePanel UpdatePanelResults;

        protected global::Obout.Grid.Grid gridTPSInvoices;

        protected global::Obout.Grid.GridTemplate DateTemplate;

        protected global::Obout.Grid.GridTemplate linkImageTemplate;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
