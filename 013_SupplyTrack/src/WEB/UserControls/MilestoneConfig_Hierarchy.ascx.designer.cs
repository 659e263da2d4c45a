namespace SupplyTrack.WEB.UserControls
{
    public partial class MilestoneConfig_Hierarchy
    {
        protected global::System.Web.UI.WebControls.HiddenField hfCountItemsAdded;

        protected global::System.Web.UI.WebControls.Button btnReload;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvMain;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvContainList;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
