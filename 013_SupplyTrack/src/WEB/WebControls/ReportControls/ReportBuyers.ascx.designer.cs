namespace SupplyTrack.WEB.Controls
{
    public partial class ReportBuyers
    {
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired staTrackingNumber;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired staFTN;
        protected global::System.Web.UI.WebControls.DropDownList ddlPackageType;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired staCarrier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired staSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired staPartNumber;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired staPurchaseOrder;
        protected global::System.Web.UI.WebControls.TextBox txtFromBuyersReport;
        protected global::DrameTec.Calendar2.Calendar calFromBuyersReport;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFromBuyersReport;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFromBuyersReport;
        protected global::System.Web.UI.WebControls.TextBox txtToBuyersReport;
        protected global::DrameTec.Calendar2.Calendar calToBuyersReport;
        protected global::AjaxControlToolkit.MaskedEditExtender meeToBuyersReport;
        protected global::AjaxControlToolkit.MaskedEditValidator mevToBuyersReport;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired staProject;
    }
}
