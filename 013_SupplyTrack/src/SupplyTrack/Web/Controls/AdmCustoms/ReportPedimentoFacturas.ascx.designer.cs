namespace SupplyTrack.WEB.Controls
{
    public partial class ReportPedimentoFacturas
    {
        protected global::System.Web.UI.WebControls.RadioButtonList rdblImportExport;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumber;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::DrameTec.Calendar2.Calendar cldDateStart;
        protected global::AjaxControlToolkit.MaskedEditExtender txtStartDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar cldDateEnd;
        protected global::AjaxControlToolkit.MaskedEditExtender txtEndDateMaskedEdit;
        protected global::AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceDateFrom;
        protected global::DrameTec.Calendar2.Calendar cldInvoiceDateFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender mskInvoiceDateFrom;
        protected global::AjaxControlToolkit.MaskedEditValidator mskValidatorInvoiceDateFrom;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceDateTo;
        protected global::DrameTec.Calendar2.Calendar cldInvoiceDateTo;
        protected global::AjaxControlToolkit.MaskedEditExtender mskInvoiceDateTo;
        protected global::AjaxControlToolkit.MaskedEditValidator mskValidatorInvoiceDateTo;
        protected global::System.Web.UI.WebControls.TextBox txtImportExport;
        protected global::System.Web.UI.WebControls.TextBox txtPartNumber;
        protected global::System.Web.UI.WebControls.TextBox txtBrand;
        protected global::System.Web.UI.WebControls.TextBox txtModel;
        protected global::System.Web.UI.WebControls.TextBox txtSubmodel;
        protected global::System.Web.UI.WebControls.TextBox txtSerialNumber;
    }
}
