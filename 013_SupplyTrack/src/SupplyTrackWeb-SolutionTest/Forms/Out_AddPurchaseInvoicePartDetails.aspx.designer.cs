namespace SupplyTrack.WEB.Forms
{
    public partial class Out_AddPurchaseInvoicePartDetails
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblErrorMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMainTitle;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton Button1;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Button btnShowMessages;
        protected global::System.Web.UI.WebControls.Button btnReload;
        protected global::Obout.Grid.Grid grdPurchaseInvoiceItems;
        protected global::Obout.Grid.GridTemplate newRecord;
        protected global::Obout.Grid.GridTemplate EditMode;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddNewItem;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddNewItemOrderDetail;
        protected global::Obout.Grid.Grid grdRelatedPurchaseItems;
        protected global::Obout.Grid.GridTemplate newRelatedPurchaseItem;
        protected global::Obout.Grid.GridTemplate UmcQuantityNormalView;
        protected global::Obout.Grid.GridTemplate DeleteOrderItem;
        protected global::Obout.Grid.GridTemplate DateTempl;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSaveAllChanges;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDeleteAll;
    }
}
