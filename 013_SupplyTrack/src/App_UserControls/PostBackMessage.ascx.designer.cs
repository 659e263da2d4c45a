namespace SupplyTrack.WEB.UserControls
{
    public partial class PostBackMessage
    {
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
