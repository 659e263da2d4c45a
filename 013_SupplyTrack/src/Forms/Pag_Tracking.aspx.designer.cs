namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Tracking
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchBL ctrlSearchBLTracking;
        protected global::System.Web.UI.WebControls.Label lblTrackingDate;
        protected global::System.Web.UI.WebControls.TextBox txtFromDateTracking;
        protected global::DrameTec.Calendar2.Calendar CalendarFromDateTracking;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFromDateTracking;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFromDateTracking;
        protected global::System.Web.UI.WebControls.TextBox txtToDateTracking;
        protected global::DrameTec.Calendar2.Calendar CalendarToDateTracking;
        protected global::AjaxControlToolkit.MaskedEditExtender meeToDateTracking;
        protected global::AjaxControlToolkit.MaskedEditValidator mevToDateTracking;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel upTracking;
        protected global::System.Web.UI.WebControls.GridView grdTracking;
    }
}
