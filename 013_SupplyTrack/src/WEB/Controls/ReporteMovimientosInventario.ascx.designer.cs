namespace SupplyTrack.WEB.Controls
{
    public partial class ReporteMovimientosInventario
    {
        protected global::System.Web.UI.WebControls.RadioButton rdbCompany;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompany;
        protected global::System.Web.UI.WebControls.RadioButton rdbRFC;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaInicio;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaFin;
        protected global::DrameTec.Calendar2.Calendar calendar10;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalUpcommingRelease;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalUpcommingRelease;
        protected global::System.Web.UI.WebControls.RadioButtonList rdbImportForm;
    }
}
