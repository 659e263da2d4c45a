namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchMaxMinMerchandiseRequest
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnNewSearch;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel udpFilterParameters;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDate;
        protected global::System.Web.UI.UpdatePanel udpType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblType;
        protected global::System.Web.UI.UpdatePanel udpSupplierCustomer;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seSupplierCustomer;
        protected global::System.Web.UI.UpdatePanel udpPartModel;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel spmPartModel;
        protected global::System.Web.UI.UpdatePanel udpOriginLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slOriginLocation;
        protected global::System.Web.UI.UpdatePanel udpDestinationLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slDestinationLocation;
        protected global::System.Web.UI.WebControls.RadioButtonList rblStatus;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.UpdatePanel udpSearchResults;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchResults;
        protected global::System.Web.UI.WebControls.GridView grdMaxMinEvents;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
