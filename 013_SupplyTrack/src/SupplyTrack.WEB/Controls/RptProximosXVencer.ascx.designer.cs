namespace SupplyTrack.WEB.Controls
{
    public partial class RptProximosXVencer
    {
        protected global::System.Web.UI.WebControls.RadioButton rdbCompany;

        protected global::System.Web.UI.WebControls.DropDownList ddlCompany;

        protected global::System.Web.UI.WebControls.RadioButton rdbRFC;

        protected global::System.Web.UI.WebControls.TextBox dtpFechaInicio;

        protected global::DrameTec.Calendar2.Calendar calInitialDate;

        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;

        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;

        protected global::System.Web.UI.WebControls.TextBox dtpFechaFinal;

        protected global::DrameTec.Calendar2.Calendar Calendar1;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;

        protected global::System.Web.UI.WebControls.RadioButtonList rdbImportForm;
    }
}
