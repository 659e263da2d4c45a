namespace SupplyTrack.WEB.Controls
{
    public partial class ReportWebServiceLog
    {
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldTxtStartDate;
        protected global::DrameTec.Calendar2.Calendar cldDateStart;
        protected global::AjaxControlToolkit.MaskedEditExtender txtStartDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorTxtEndDate;
        protected global::DrameTec.Calendar2.Calendar cldDateEnd;
        protected global::AjaxControlToolkit.MaskedEditExtender txtEndDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.DropDownList ddlWebServices;
        protected global::System.Web.UI.WebControls.CheckBox chkAddSuccessfulRecords;
    }
}
