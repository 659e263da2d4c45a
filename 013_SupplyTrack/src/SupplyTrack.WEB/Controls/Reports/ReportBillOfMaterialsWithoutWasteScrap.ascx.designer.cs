namespace SupplyTrack.WEB.Controls
{
    public partial class ReportBillOfMaterialsWithoutWasteScrap
    {
        protected global::System.Web.UI.WebControls.Label lblResultsType;
        protected global::System.Web.UI.WebControls.Label lblResultsBy;
        protected global::System.Web.UI.WebControls.Label lblResultsFilters;
        protected global::System.Web.UI.WebControls.RadioButton rdbStandard;
        protected global::System.Web.UI.WebControls.RadioButton rdbActual;
        protected global::System.Web.UI.WebControls.RadioButton rdbRange;
        protected global::System.Web.UI.WebControls.RadioButton rdbModel;
        protected global::System.Web.UI.WebControls.Panel pnlRange;
        protected global::System.Web.UI.WebControls.Label lblDateRange;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::DrameTec.Calendar2.Calendar dtpStartDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_values;
        protected global::AjaxControlToolkit.MaskedEditExtender txtStartDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.Label lblDateTo;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar dtpEndDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::AjaxControlToolkit.MaskedEditExtender txtEndDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPart;
        protected global::System.Web.UI.WebControls.Panel pnlModel;
        protected global::System.Web.UI.WebControls.Label lblModel;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acModel;
        protected global::System.Web.UI.WebControls.Label lblModelDate;
        protected global::System.Web.UI.WebControls.TextBox txtModelDate;
        protected global::DrameTec.Calendar2.Calendar dtpModelDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected global::System.Web.UI.WebControls.CheckBox chkExplode;
        protected global::System.Web.UI.WebControls.CheckBox chkNoWaste;
        protected global::System.Web.UI.WebControls.CheckBox chkNoScrap;
    }
}
