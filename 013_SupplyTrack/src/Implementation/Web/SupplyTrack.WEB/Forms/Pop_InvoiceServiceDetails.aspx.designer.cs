namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_InvoiceServiceDetails
    {
        protected global::System.Web.UI.ScriptManager sm;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::Obout.Grid.Grid grdServiceItems;
        protected global::Obout.Grid.GridTemplate tmpTaxes;
        protected global::Obout.Grid.GridTemplate tmpDeleteService;
        protected global::Obout.Grid.GridTemplate tmpComment;
        protected global::DrameTec.Combobox.Combobox cmbMethodType;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoice;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLocationSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLocationCustomer;
        protected global::System.Web.UI.WebControls.HiddenField hdnInvoiceDate;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCustomer;
        protected global::System.Web.UI.UpdatePanel udpEditTaxes;
        protected global::System.Web.UI.WebControls.Button btnEditTaxes;
        protected global::System.Web.UI.WebControls.DropDownList ddl;
        protected global::DrameTec.Window.Window wdwTaxes;
        protected global::System.Web.UI.UpdatePanel udpTaxes;
        protected global::Obout.Grid.Grid grdTaxes;
        protected global::Obout.Grid.GridTemplate EditTaxOverTaxNormalView;
        protected global::Obout.Grid.GridTemplate EditTaxOverTaxEditView;
        protected global::Obout.Grid.GridTemplate editBtnTemplate;
        protected global::Obout.Grid.GridTemplate updateBtnTemplate;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoiceServiceDetail;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCloseTaxes;
    }
}
