namespace SupplyTrack.WEB.Sections {
    public partial class ModalProgress {
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgressPopup;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
