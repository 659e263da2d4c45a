namespace SupplyTrack.WEB.Reports
{
    public partial class ScheduleReport
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.UpdatePanel udpSchedule;
        protected global::System.Web.UI.WebControls.Label lblModule;
        protected global::System.Web.UI.WebControls.DropDownList ddlModule;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.Label lblReport;
        protected global::System.Web.UI.WebControls.DropDownList ddlReport;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.Label lblTime;
        protected global::System.Web.UI.WebControls.DropDownList ddlHours;
        protected global::System.Web.UI.WebControls.DropDownList ddlMinutes;
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeZone;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpStartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpEndDate;
        protected global::SupplyTrack.WEB.UserControls.FrequencyReport fqReport;
        protected global::System.Web.UI.WebControls.Label lblAttachment;
        protected global::System.Web.UI.WebControls.RadioButtonList rblAttachment;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.TextBox txtAdditionalEMails;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqName;
        protected global::System.Web.UI.WebControls.Button btnSchedule;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trPedimentoNum;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblSecPedimentoNumber;
        protected global::System.Web.UI.WebControls.Label lblReportFilter;
        protected global::SupplyTrack.WEB.UserControls.TargetInventoryFilter tgInventory;
        protected global::SupplyTrack.WEB.UserControls.HTSConfigReportLogFilter stHTS;
        protected global::SupplyTrack.WEB.UserControls.CertificateOfOriginReportLogFilter COFilter;
        protected global::System.Web.UI.WebControls.Button btnSaveFilterCertificateOrigin;
        protected global::System.Web.UI.WebControls.Button btnSaveFiltersHTSConfigReportLog;
        protected global::System.Web.UI.WebControls.Button btnSaveFilters;
        protected global::System.Web.UI.WebControls.GridView grdSchedule;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
