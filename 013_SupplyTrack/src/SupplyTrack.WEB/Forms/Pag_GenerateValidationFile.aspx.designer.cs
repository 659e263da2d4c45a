namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GenerateValidationFile
    {
        protected global::System.Web.UI.ScriptManager scm1;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.WebControls.Label lblBrokerNumber;

        protected global::System.Web.UI.WebControls.DropDownList ddlBrokerNumber;

        protected global::System.Web.UI.WebControls.HiddenField hdnBrokerNumberValue;

        protected global::System.Web.UI.WebControls.CompareValidator cvBrokerNumber;

        protected global::System.Web.UI.WebControls.Label lblCustomNumber;

        protected global::System.Web.UI.WebControls.DropDownList ddlCustomNumber;

        protected global::System.Web.UI.WebControls.CompareValidator cvCustomNumber;

        protected global::System.Web.UI.WebControls.Label lblGALDARIONumber;

        protected global::System.Web.UI.WebControls.TextBox txtGALDARIONumber;

        protected global::System.Web.UI.WebControls.Label lblOperationType;

        protected global::System.Web.UI.WebControls.RadioButtonList rblOperationType;

        protected global::System.Web.UI.WebControls.Label lblGALDARIOCode;

        protected global::System.Web.UI.WebControls.DropDownList ddlGALDARIOCode;

        protected global::System.Web.UI.WebControls.Label lblRegime;

        protected global::System.Web.UI.WebControls.DropDownList ddlRegime;

        protected global::System.Web.UI.WebControls.Label lblConsolidated;

        protected global::System.Web.UI.WebControls.RadioButtonList rblConsolidated;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.Label lblErrorMessage;

        protected global::System.Web.UI.WebControls.GridView grdResults;

        protected global::System.Web.UI.WebControls.Button btnGenerateSaaim3;

        protected global::System.Web.UI.UpdatePanel udpPanel;

        protected global::DrameTec.Window.Dialog dlgPrevalidatorCode;

        protected global::System.Web.UI.WebControls.Label lblPrevalidadorCode;

        protected global::System.Web.UI.WebControls.TextBox txtPrevalidatorCode;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtPrevalidatorCode;

        protected global::System.Web.UI.WebControls.Button btnGenerateValidationFile;

        protected global::System.Web.UI.WebControls.Button btnClosedlg;
    }
}
