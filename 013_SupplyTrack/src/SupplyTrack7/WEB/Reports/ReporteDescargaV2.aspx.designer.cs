namespace SupplyTrack.WEB.Reports
{
    public partial class ReporteDescargaV2
    {
        protected global::System.Web.UI.ScriptManager scm1;
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.RadioButton rdbGeneral;
        protected global::System.Web.UI.WebControls.RadioButton rdbSistema;
        protected global::System.Web.UI.WebControls.RadioButton rdbRegularizacion;
        protected global::System.Web.UI.WebControls.DropDownList ddlDischargeName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlDischargeName;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaInicio;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaFin;
        protected global::DrameTec.Calendar2.Calendar calendar10;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalUpcommingRelease;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalUpcommingRelease;
    }
}
