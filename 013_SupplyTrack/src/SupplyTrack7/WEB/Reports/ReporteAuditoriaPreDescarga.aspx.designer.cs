namespace SupplyTrack.WEB.Reports
{
    public partial class ReporteAuditoriaPreDescarga
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.RadioButton rdbCompany;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompany;
        protected global::System.Web.UI.WebControls.RadioButton rdbRFC;
        protected global::System.Web.UI.WebControls.TextBox txtFromStatusDate;
        protected global::DrameTec.Calendar2.Calendar calFromStatusInvoice;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFromStatusDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFromStatusDate;
        protected global::System.Web.UI.WebControls.TextBox txtToStatusDate;
        protected global::DrameTec.Calendar2.Calendar calStatusInvoice;
        protected global::AjaxControlToolkit.MaskedEditExtender meeToStatusDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevToStatusDate;
        protected global::System.Web.UI.WebControls.TextBox txtFromStatusDateExp;
        protected global::DrameTec.Calendar2.Calendar Calendar1;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtToStatusDateExp;
        protected global::DrameTec.Calendar2.Calendar Calendar2;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
        protected global::System.Web.UI.WebControls.RadioButtonList rdbImportForm;
    }
}
