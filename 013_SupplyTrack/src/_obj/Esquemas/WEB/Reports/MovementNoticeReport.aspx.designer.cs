namespace SupplyTrack.WEB.Reports
{
    public partial class MovementNoticeReport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.TextBox txtFolioAviso;
        protected global::System.Web.UI.WebControls.TextBox txtNoControl;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtUbicacionOrigen;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtUbicacionDestino;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaInicioN;
        protected global::DrameTec.Calendar2.Calendar calInitialDateN;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDateN;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDateN;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaFinN;
        protected global::DrameTec.Calendar2.Calendar calEndDateN;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDateN;
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDateN;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaInicioL;
        protected global::DrameTec.Calendar2.Calendar calInitialDateL;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDateL;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDateL;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaFinL;
        protected global::DrameTec.Calendar2.Calendar calEndDateL;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDateL;
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDateL;
    }
}
