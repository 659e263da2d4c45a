namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddShippingShedule
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel upd;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected global::System.Web.UI.WebControls.Label lblSupplier;
        protected global::System.Web.UI.WebControls.Label lblPart;
        protected global::System.Web.UI.WebControls.Label lblOrigin;
        protected global::System.Web.UI.WebControls.Label lblDestination;
        protected global::System.Web.UI.WebControls.GridView grdShippingShedule;
        protected global::System.Web.UI.UpdatePanel udpSearchRelease;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.Label lblErrors;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
