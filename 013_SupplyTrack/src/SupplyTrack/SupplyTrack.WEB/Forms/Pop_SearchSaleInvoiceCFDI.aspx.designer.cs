namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchSaleInvoiceCFDI
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblLoadCFDI;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdFactura;
        protected global::System.Web.UI.WebControls.Label lblNumeroFactura;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroFactura;
        protected global::System.Web.UI.WebControls.Label lblInvoiceDate;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceDate;
        protected global::DrameTec.Calendar2.Calendar cldInitDate;
        protected global::System.Web.UI.WebControls.Label lblNoControl;
        protected global::System.Web.UI.WebControls.TextBox txtNoControl;
        protected global::System.Web.UI.WebControls.Label lblUUID;
        protected global::System.Web.UI.WebControls.TextBox txtUUID;
        protected global::System.Web.UI.WebControls.Label lblUploadFile;
        protected global::System.Web.UI.WebControls.FileUpload fupUploadFile;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
        protected global::System.Web.UI.WebControls.Button btnUpload;
        protected global::DrameTec.Window.Dialog dlgConfirmUpgrade;
        protected global::System.Web.UI.WebControls.Label lblSuccess;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::DrameTec.Window.Dialog dlgUpdateUUID;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnContinue;
    }
}
