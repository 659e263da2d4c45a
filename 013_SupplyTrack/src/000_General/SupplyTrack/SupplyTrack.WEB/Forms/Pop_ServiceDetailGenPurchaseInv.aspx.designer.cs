namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailGenPurchaseInv
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;
        protected global::System.Web.UI.UpdatePanel udpInvoice;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchInvoice ssInvoice;
        protected global::System.Web.UI.UpdatePanel udpInvoices;
        protected global::Obout.Grid.Grid grdPIToRelate;
        protected global::Obout.Grid.GridTemplate tplInvoiceNumber;
        protected global::Obout.Grid.GridTemplate tmpDeleteInvoice;
        protected global::System.Web.UI.WebControls.HiddenField hdnPurchaseInvoices;
        protected global::System.Web.UI.WebControls.HiddenField hdnPurchaseInvoicesCount;
        protected global::System.Web.UI.WebControls.TextBox txtPurchaseInvoicesCount;
        protected global::System.Web.UI.WebControls.CustomValidator cusPurchaseInvoicesCount;
        protected global::System.Web.UI.UpdatePanel udpApply;
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::System.Web.UI.WebControls.Button btnAddAndClearFields;
    }
}
