namespace SupplyTrack.WEB.Controls
{
    public partial class ReportRegularizationByModel
    {
        protected global::System.Web.UI.WebControls.Label lblScenarioMsj;
        protected global::System.Web.UI.WebControls.Label lblScenario;
        protected global::System.Web.UI.WebControls.Label txtModelMsj;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtModel;
        protected global::System.Web.UI.WebControls.Label txtQuantityMsj;
        protected global::System.Web.UI.WebControls.TextBox txtQuantity;
        protected global::System.Web.UI.WebControls.Label labelUMP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Label txtDateMsj;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_values;
        protected global::DrameTec.Calendar2.Calendar cldDateStart;
        protected global::AjaxControlToolkit.MaskedEditExtender txtDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.Label lblErrorMessage;
    }
}
