namespace SupplyTrack.WEB.Forms {
    public partial class Pag_TaskEdit {
        protected global::System.Web.UI.WebControls.Image imgStatus;

        protected global::System.Web.UI.WebControls.Label lblStatus;

        protected global::SupplyTrack.WEB.UserControls.NumberField valAdditionAmount;

        protected global::System.Web.UI.WebControls.DropDownList valAdditionUnit;

        protected global::System.Web.UI.WebControls.TextBox valTaskCode;

        protected global::System.Web.UI.WebControls.TextBox valHoursRangeUTC;

        protected global::SupplyTrack.WEB.UserControls.DateTimePicker valNextExecutionDateUTC;

        protected global::SupplyTrack.WEB.UserControls.NumberField valRecoverySeconds;

        protected global::System.Web.UI.WebControls.CheckBox valActive;

        protected global::SupplyTrack.WEB.UserControls.NumberField valMaxBusyMinutes;

        protected global::System.Web.UI.WebControls.TextBox valTaskData;

        protected global::SupplyTrack.WEB.UserControls.NumberField valMaxErrors;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::System.Web.UI.WebControls.Button btnExecute;

        protected global::System.Web.UI.WebControls.Label lblActionError;

        protected global::System.Web.UI.WebControls.PlaceHolder phDetails;

        protected global::System.Web.UI.WebControls.Label lblCountExecutions;

        protected global::System.Web.UI.WebControls.Label lblCountErrors;

        protected global::System.Web.UI.WebControls.Label lblBusyStartDateUTC;

        protected global::System.Web.UI.WebControls.Label lblSecondsPerBusyAvg;

        protected global::System.Web.UI.WebControls.Label lblLastTickDateUTC;

        protected global::System.Web.UI.WebControls.Label lblSecondsPerTickAvg;

        protected global::System.Web.UI.WebControls.Label lblLastExecutionDateUTC;

        protected global::System.Web.UI.WebControls.Label lblLastExecutionError;

        protected global::System.Web.UI.WebControls.TextBox lblLastExecutionMessage;

        protected global::System.Web.UI.WebControls.GridView grdLog;
    }
}
