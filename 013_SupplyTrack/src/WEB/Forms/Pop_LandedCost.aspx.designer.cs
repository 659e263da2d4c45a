namespace SupplyTrack.WEB.Forms {
    public partial class Pop_LandedCost {
        protected global::System.Web.UI.ScriptManager scriptManager;

        protected global::System.Web.UI.UpdatePanel updOptions;

        protected global::System.Web.UI.WebControls.RadioButton rdbByDocument;

        protected global::System.Web.UI.WebControls.RadioButton rdbByConcept;

        protected global::System.Web.UI.WebControls.RadioButton rdbInvoiceLevel;

        protected global::System.Web.UI.WebControls.RadioButton rdbPartLevel;

        protected global::System.Web.UI.WebControls.Label lblInvoiceNumber;

        protected global::System.Web.UI.WebControls.Label lblSupplier;

        protected global::System.Web.UI.UpdatePanel updLandedCost;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblInvoiceLevel;

        protected global::System.Web.UI.WebControls.GridView grdInvoiceLevel;

        protected global::System.Web.UI.WebControls.GridView grdFreightAnalysis;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblPartLevel;

        protected global::System.Web.UI.WebControls.GridView grdInvoiceDetails;

        protected global::System.Web.UI.WebControls.Label lblErrors;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
