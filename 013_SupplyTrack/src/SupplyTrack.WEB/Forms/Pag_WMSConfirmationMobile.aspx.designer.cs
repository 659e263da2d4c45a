namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_WMSConfirmationMobile
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected global::System.Web.UI.HtmlControls.HtmlForm frmReception;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblMELTEMEX;

        protected global::System.Web.UI.WebControls.Label lblMobileSolution;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Label lblReception;

        protected global::System.Web.UI.WebControls.Label lblReceptionNumber;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblItems;

        protected global::System.Web.UI.WebControls.Label lblBroker;

        protected global::System.Web.UI.WebControls.TextBox txbBroker;

        protected global::System.Web.UI.WebControls.Label lblImportExportForm;

        protected global::System.Web.UI.WebControls.TextBox txbImportExportForm;

        protected global::System.Web.UI.WebControls.Label lblPaymentDay;

        protected global::System.Web.UI.WebControls.Label lblDateFormat;

        protected global::System.Web.UI.WebControls.TextBox txbPaymentDate;

        protected global::System.Web.UI.WebControls.Label lblIncorrectDate;

        protected global::System.Web.UI.WebControls.Label lblExchangeRate;

        protected global::System.Web.UI.WebControls.TextBox txbExchangeRate;

        protected global::System.Web.UI.WebControls.Label lblInvalidExchangeRate;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Button btnAddItem;

        protected global::System.Web.UI.WebControls.Button btnDeleteItem;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
