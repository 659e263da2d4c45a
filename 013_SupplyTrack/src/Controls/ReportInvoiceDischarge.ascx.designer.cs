namespace SupplyTrack.WEB.Controls
{
    public partial class ReportInvoiceDischarge
    {
        protected global::System.Web.UI.WebControls.Label lblCustomerDischargeOnline;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired acCustomerDischargeOnline;
        protected global::System.Web.UI.WebControls.Label lblInvoiceDischargeOnline;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired acDischargeOnlineInvoice;
        protected global::System.Web.UI.WebControls.TextBox txtDOFromDate;
        protected global::DrameTec.Calendar2.Calendar calDOFromDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDOFromDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevDOFromDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDOFromDate;
        protected global::System.Web.UI.WebControls.TextBox txtDOToDate;
        protected global::DrameTec.Calendar2.Calendar calDOToDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDOToDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevDOToDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDOToDate;
    }
}
