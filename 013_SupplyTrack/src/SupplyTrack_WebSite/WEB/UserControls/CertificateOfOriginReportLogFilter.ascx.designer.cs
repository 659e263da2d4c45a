namespace SupplyTrack.WEB.UserControls
{
    public partial class CertificateOfOriginReportLogFilter
    {
        protected global::System.Web.UI.WebControls.Label lblFileName;

        protected global::System.Web.UI.WebControls.TextBox txtFileName;

        protected global::System.Web.UI.WebControls.Label lblPartNum;

        protected global::System.Web.UI.WebControls.TextBox txtPartNum;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox txtStartDate;

        protected global::DrameTec.Calendar2.Calendar CalendarStartDate;

        protected global::System.Web.UI.WebControls.Label lblDUNSNumber;

        protected global::System.Web.UI.WebControls.TextBox txtDUNSNumber;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        protected global::DrameTec.Calendar2.Calendar CalendarEndDate;

        protected global::System.Web.UI.WebControls.Label lblNAFTACountry;

        protected global::System.Web.UI.WebControls.DropDownList ddlNAFTACountry;

        protected global::System.Web.UI.WebControls.Label lblCertificateOfOrigin;

        protected global::System.Web.UI.WebControls.TextBox txtCertificateOfOrigin;

        protected global::System.Web.UI.WebControls.Label lblMfrCountry;

        protected global::System.Web.UI.WebControls.DropDownList ddlMfrCountry;

        protected global::System.Web.UI.WebControls.Label lblCOStatus;

        protected global::System.Web.UI.WebControls.DropDownList ddlCertificateStatus;

        protected global::System.Web.UI.WebControls.Label lblEffectiveDateCO;

        protected global::System.Web.UI.WebControls.TextBox txtEffectiveDate;

        protected global::DrameTec.Calendar2.Calendar CalEffectiveDate;

        protected global::System.Web.UI.WebControls.Label lblTerminationDateCO;

        protected global::System.Web.UI.WebControls.TextBox txtTerminationDate;

        protected global::DrameTec.Calendar2.Calendar CalTerminationDate;

        protected global::System.Web.UI.WebControls.Label lblValidRegisters;

        protected global::System.Web.UI.WebControls.RadioButtonList rblValidRegister;
    }
}
