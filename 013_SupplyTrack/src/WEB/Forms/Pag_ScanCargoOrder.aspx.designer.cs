namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ScanCargoOrder
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblSearchCargoOrder;
        protected global::System.Web.UI.WebControls.TextBox txtSearchCargoOrderAutoComplete;
        protected global::System.Web.UI.WebControls.HiddenField hdfIdcargoOrderAutoComplete;
        protected global::System.Web.UI.WebControls.Button btnSelectCargoOrder;
        protected global::System.Web.UI.WebControls.Button btnScannedItem;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblScannedItem;
        protected global::System.Web.UI.WebControls.TextBox txtScannedItem;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.GridView grdScannedItems;
    }
}
