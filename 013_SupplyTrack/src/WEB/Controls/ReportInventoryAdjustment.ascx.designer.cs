namespace SupplyTrack.WEB.Controls
{
    public partial class ReportInventoryAdjustment
    {
        protected global::System.Web.UI.WebControls.Label lblAdjustmentType;
        protected global::System.Web.UI.WebControls.TextBox TextBoxAdjustmentType;
        protected global::System.Web.UI.WebControls.Label lblPart;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtIdPart;
        protected global::System.Web.UI.WebControls.Label LblReferencia;
        protected global::System.Web.UI.WebControls.TextBox TextBoxReference;
        protected global::System.Web.UI.WebControls.Label LblClass;
        protected global::System.Web.UI.WebControls.TextBox TextBoxClass;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker DateI;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker DateF;
        protected global::System.Web.UI.WebControls.Label lblErrorMessage;
    }
}
