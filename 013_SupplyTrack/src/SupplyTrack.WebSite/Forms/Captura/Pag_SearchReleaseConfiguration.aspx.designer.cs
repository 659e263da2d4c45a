namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchReleaseConfiguration
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnNew;

        protected global::System.Web.UI.WebControls.Button btnClearFields;

        protected global::System.Web.UI.UpdatePanel udpSupplier;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slSupplierLocation;

        protected global::System.Web.UI.UpdatePanel udpCustomer;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slCustomerLocation;

        protected global::System.Web.UI.UpdatePanel udpOrigin;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slOriginLocation;

        protected global::System.Web.UI.UpdatePanel udpDestination;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slDestinationLocation;

        protected global::System.Web.UI.UpdatePanel udpPartModel;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel spmPartModel;

        protected global::System.Web.UI.WebControls.TextBox txtInitialDate1;

        protected global::DrameTec.Calendar2.Calendar calInitialDate1;

        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate1;

        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate1;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate1;

        protected global::DrameTec.Calendar2.Calendar calEndDate1;

        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate1;

        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDate1;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.UpdatePanel udpMessages;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.UpdatePanel udpSearchResults;

        protected global::System.Web.UI.WebControls.GridView grdReleaseConfigurations;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
