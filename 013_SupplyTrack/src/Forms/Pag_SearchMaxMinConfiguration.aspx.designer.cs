namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchMaxMinConfiguration
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel upd;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.RadioButtonList rblOptions;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity searchSupplierCustomer;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel searchPartModel;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDate;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpSearchRelease;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrid;
        protected global::System.Web.UI.WebControls.GridView grdMaxMinConfig;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.Label lblErrors;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
