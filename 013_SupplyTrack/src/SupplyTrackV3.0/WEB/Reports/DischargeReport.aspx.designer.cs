namespace SupplyTrack.WEB.Reports
{
    public partial class DischargeReport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::System.Web.UI.UpdatePanel upDischargeReport;

        protected global::System.Web.UI.WebControls.RadioButtonList rdbReportBy;

        protected global::System.Web.UI.WebControls.DropDownList ddlReportType;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_ddlReportType;

        protected global::System.Web.UI.WebControls.DropDownList ddlPeriod;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_ddlPeriod;

        protected global::System.Web.UI.WebControls.TextBox txtEjercicio;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_ejercicio;

        protected global::System.Web.UI.WebControls.CompareValidator cmp_ejercicio_greater_that;

        protected global::System.Web.UI.WebControls.CheckBox chkComplementario;

        protected global::System.Web.UI.WebControls.TextBox txtFolioOriginal;
    }
}
