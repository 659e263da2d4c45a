namespace SupplyTrack.WEB.Reports
{
    public partial class MovementNoticeReport1
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperationType;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaInicio;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaFinal;
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransferType;
    }
}
