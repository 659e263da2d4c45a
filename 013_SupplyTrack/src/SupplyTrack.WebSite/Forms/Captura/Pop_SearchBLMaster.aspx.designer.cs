namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchBLMaster
    {
        protected global::System.Web.UI.ScriptManager scriptManager;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl H1;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::Obout.Grid.Grid grdBLMaster;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
