namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchMovementNotice
    {
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.WebControls.Label lblTitleDischargeForDestruction;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.TextBox txtFolioOfNotice;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtCreationDate;
        protected global::DrameTec.Calendar2.Calendar calCreationDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperationType;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransferType;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtControlNumber;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblRecords;
        protected global::System.Web.UI.WebControls.GridView grdMovementNotices;
        protected global::System.Web.UI.WebControls.Label lblMsgRespuesta;
        protected global::System.Web.UI.Timer timerRespuesta;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblValidateGenerateFile;
        protected global::System.Web.UI.WebControls.CustomValidator custError;
        protected global::System.Web.UI.WebControls.Button btnValidate;
        protected global::System.Web.UI.WebControls.Button btnGenerateFile;
        protected global::DrameTec.Window.Dialog dlgMovementType;
        protected global::System.Web.UI.WebControls.GridView grdMovementType;
        protected global::System.Web.UI.WebControls.Button btnApplyMsg;
        protected global::System.Web.UI.WebControls.Button btnCancelMsg;
    }
}
