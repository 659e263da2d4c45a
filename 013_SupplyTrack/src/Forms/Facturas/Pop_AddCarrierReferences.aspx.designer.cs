namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCarrierReferences
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpAddCarrierDoc;
        protected global::System.Web.UI.WebControls.Label lblMsgError;
        protected global::System.Web.UI.WebControls.Label lblTypeCarries;
        protected global::System.Web.UI.WebControls.TextBox txtCarrierNumbers;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddCarrierNumbersToGrid;
        protected global::System.Web.UI.WebControls.Label lblCarrierType;
        protected global::WebControlsEx.DropDownListEx cmbCarrierType;
        protected global::Obout.Grid.Grid grdCarrierDoc;
        protected global::Obout.Grid.GridTemplate DateTemplate;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
