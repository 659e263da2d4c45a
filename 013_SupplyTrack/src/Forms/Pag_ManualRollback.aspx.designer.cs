namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ManualRollback
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Label lblType;
        protected global::System.Web.UI.WebControls.RadioButtonList rdbOperationType;
        protected global::System.Web.UI.WebControls.Label lblKeepRecordsRelation;
        protected global::System.Web.UI.WebControls.RadioButtonList rblOptionKeepRecordsRelation;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableHidden;
        protected global::System.Web.UI.WebControls.Label lblCBM;
        protected global::System.Web.UI.WebControls.DropDownList ddlCBM;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator requiredDdlCBM;
        protected global::System.Web.UI.WebControls.Label lblCustoms;
        protected global::System.Web.UI.WebControls.DropDownList ddlCustoms;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator requiredDdlCustoms;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableDestruction;
        protected global::System.Web.UI.WebControls.Label lblFolio;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtFolio;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableSystemFilters;
        protected global::System.Web.UI.WebControls.RadioButtonList rbRollbackType;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dpStartDate;
        protected global::System.Web.UI.WebControls.RadioButtonList rdblExportForm;
        protected global::System.Web.UI.WebControls.RadioButtonList rdblTransferProof;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblInvoiceReverted;
        protected global::System.Web.UI.WebControls.Label lblInvoiceNotReverted;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnPendingSerialNumbers;
        protected global::DrameTec.Window.Dialog DialogFolios;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDialogFolios;
        protected global::System.Web.UI.WebControls.Label lblDialogFolios;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
