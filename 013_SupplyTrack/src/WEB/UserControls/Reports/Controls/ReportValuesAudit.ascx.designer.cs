namespace SupplyTrack.WEB.Controls
{
    public partial class ReportValuesAudit
    {
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_values;
        protected global::DrameTec.Calendar2.Calendar cldDateStart;
        protected global::AjaxControlToolkit.MaskedEditExtender txtStartDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::DrameTec.Calendar2.Calendar cldDateEnd;
        protected global::AjaxControlToolkit.MaskedEditExtender txtEndDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.TextBox txtPatente;
        protected global::System.Web.UI.WebControls.RadioButtonList radioOperationType;
        protected global::System.Web.UI.WebControls.TextBox txtPediment;
        protected global::System.Web.UI.WebControls.DropDownList dropDownCode;
        protected global::System.Web.UI.WebControls.TextBox txtCustomsSection;
    }
}
