namespace SupplyTrack.WEB.Controls
{
    public partial class ReporteVentasDesglose
    {
        protected global::System.Web.UI.WebControls.TextBox txtFromStatusDate;
        protected global::DrameTec.Calendar2.Calendar calFromStatusInvoice;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFromStatusDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFromStatusDate;
        protected global::System.Web.UI.WebControls.TextBox txtToStatusDate;
        protected global::DrameTec.Calendar2.Calendar calStatusInvoice;
        protected global::AjaxControlToolkit.MaskedEditExtender meeToStatusDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevToStatusDate;
    }
}
