namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_NextReleaseEvent
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel udpPrincipal;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblCtrl;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity sseSupplier;
        protected global::System.Web.UI.WebControls.Button btnShowEvents;
        protected global::System.Web.UI.WebControls.Panel pnlGrid;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrid;
        protected global::System.Web.UI.WebControls.GridView grdNextEvents;
        protected global::System.Web.UI.WebControls.HiddenField IdSelectList;
        protected global::System.Web.UI.WebControls.HiddenField IdUnSelectList;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.Label lblErrors;
    }
}
