namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ShippingNoticeBeforeByRegion
    {
        protected global::System.Web.UI.ScriptManager miScriptManager;

        protected global::System.Web.UI.WebControls.Button btnClearFields;

        protected global::System.Web.UI.WebControls.RadioButtonList rblRegion;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lblDaysNotification;

        protected global::System.Web.UI.WebControls.TextBox txtDaysNotification;

        protected global::System.Web.UI.WebControls.Label lblDays;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revDaysNotification;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDaysNotification;

        protected global::System.Web.UI.WebControls.Label lblMensajes;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHeaderFilters;

        protected global::System.Web.UI.WebControls.Label lblHeaderInfo;

        protected global::System.Web.UI.UpdatePanel udpGeneral;

        protected global::System.Web.UI.WebControls.Label lbSupplier;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackFilterControl FilterNumberSupplier;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackFilterControl FilterNameSupplier;

        protected global::System.Web.UI.WebControls.Label lbPart;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackFilterControl FilterNumberPart;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackFilterControl FilterDescriptionPart;

        protected global::System.Web.UI.WebControls.Label lbShippingNoticeBefore;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackFilterControl FilterDays;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator rxvFilterDays;

        protected global::System.Web.UI.WebControls.Label lblMensajesFiltro;

        protected global::System.Web.UI.WebControls.Button ButtonSearch;

        protected global::System.Web.UI.WebControls.Label lbRegisterFound;

        protected global::System.Web.UI.WebControls.GridView grdRegions;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
