namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailTPSInvoice
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;
        protected global::System.Web.UI.UpdatePanel udpInvoice;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchTPSInvoice ssInvoice;
        protected global::System.Web.UI.UpdatePanel udpInvoices;
        protected global::Obout.Grid.Grid grdRelatedTPSInvoice;
        protected global::Obout.Grid.GridTemplate tplInvoiceNumber;
        protected global::Obout.Grid.GridTemplate tmpToRelateSupplier;
        protected global::Obout.Grid.GridTemplate tmpDeleteService;
        protected global::System.Web.UI.WebControls.HiddenField hdnTPSInvoices;
        protected global::System.Web.UI.WebControls.TextBox txtTPSInvoicesCount;
        protected global::System.Web.UI.WebControls.HiddenField hdnTPSInvoicesCount;
        protected global::System.Web.UI.WebControls.CustomValidator cusTPSInvoicesCount;
        protected global::System.Web.UI.UpdatePanel udpApply;
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::System.Web.UI.WebControls.Button btnAddAndClearFields;
        protected global::System.Web.UI.WebControls.Button btnTPSNationality;
    }
}
