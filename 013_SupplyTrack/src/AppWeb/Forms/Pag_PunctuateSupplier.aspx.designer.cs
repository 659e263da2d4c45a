namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PunctuateSupplier
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel udpPrincipal;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Button btnFullScreen;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnExitFullScreen;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity sseSupplier;
        protected global::System.Web.UI.WebControls.Button btnAddPunctuation;
        protected global::System.Web.UI.WebControls.TextBox txtComments;
        protected global::System.Web.UI.WebControls.DropDownList ddlCause;
    }
}
