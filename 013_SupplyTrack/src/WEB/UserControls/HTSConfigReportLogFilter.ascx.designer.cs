namespace SupplyTrack.WEB.UserControls
{
    public partial class HTSConfigReportLogFilter
    {
        protected global::System.Web.UI.WebControls.Label lblFile;
        protected global::System.Web.UI.WebControls.TextBox txtFileName;
        protected global::System.Web.UI.WebControls.Label lblPartNumber;
        protected global::System.Web.UI.WebControls.TextBox txtPartNumber;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::DrameTec.Calendar2.Calendar CalendarStartDate;
        protected global::System.Web.UI.WebControls.Label lblPartDescriptionSpa;
        protected global::System.Web.UI.WebControls.TextBox txtPartDescriptionSpa;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar CalendarEndDate;
        protected global::System.Web.UI.WebControls.Label lblPartDescriptionEng;
        protected global::System.Web.UI.WebControls.TextBox txtPartDescriptionEng;
        protected global::System.Web.UI.WebControls.Label lblUnitOfMeasurement;
        protected global::System.Web.UI.WebControls.TextBox txtUnitOfMeasurement;
        protected global::System.Web.UI.WebControls.Label lblUSHTSCode;
        protected global::System.Web.UI.WebControls.TextBox txtUSHTSCode;
        protected global::System.Web.UI.WebControls.Label lblMXHTSCodeImp;
        protected global::System.Web.UI.WebControls.TextBox txtMXHTSCodeImp;
        protected global::System.Web.UI.WebControls.Label lblMXHTSCodeExp;
        protected global::System.Web.UI.WebControls.TextBox txtMXHTSCodeExp;
        protected global::System.Web.UI.WebControls.Label lblCanHTSCode;
        protected global::System.Web.UI.WebControls.TextBox txtCanHTSCode;
        protected global::System.Web.UI.WebControls.Label lblValidRegisters;
        protected global::System.Web.UI.WebControls.RadioButtonList rblValidRegister;
    }
}
