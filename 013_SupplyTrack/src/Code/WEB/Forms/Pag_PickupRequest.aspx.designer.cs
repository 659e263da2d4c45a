namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PickupRequest
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnNuevo;
        protected global::System.Web.UI.WebControls.Label lblCarrier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired autoCarrier;
        protected global::System.Web.UI.WebControls.Label lblPickUpRequest;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired autoPickUp;
        protected global::System.Web.UI.WebControls.Label lblSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired autoSupplier;
        protected global::System.Web.UI.WebControls.Label lblEventsD;
        protected global::System.Web.UI.WebControls.TextBox txtFrom;
        protected global::DrameTec.Calendar2.Calendar CalendarFrom;
        protected global::System.Web.UI.WebControls.CompareValidator compFechaOrdenInicial;
        protected global::AjaxControlToolkit.MaskedEditExtender meeOrderDate;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorOrderDate;
        protected global::System.Web.UI.WebControls.TextBox txtTo;
        protected global::DrameTec.Calendar2.Calendar CalendarTo;
        protected global::System.Web.UI.WebControls.CompareValidator CompareFecOrden;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected global::System.Web.UI.WebControls.Label lblUnsent;
        protected global::System.Web.UI.WebControls.RadioButtonList rblNotificationStatus;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackGeneratePickupRequest grdPickUpRequest;
    }
}
