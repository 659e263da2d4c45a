namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DatabaseUpdates
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Label lblExceptions;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLoad;

        protected global::System.Web.UI.WebControls.Label lblSelectFile;

        protected global::System.Web.UI.WebControls.FileUpload uplFile;

        protected global::System.Web.UI.WebControls.Label lblUploadError;

        protected global::System.Web.UI.WebControls.Button btnValidate;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trValidation;

        protected global::System.Web.UI.WebControls.Label lblSelectColumns;

        protected global::System.Web.UI.WebControls.GridView grdSelectColumns;

        protected global::System.Web.UI.WebControls.Label lblWarnings;

        protected global::System.Web.UI.WebControls.Panel pnlTrvLocation;

        protected global::System.Web.UI.WebControls.Literal trvTables;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trResults;

        protected global::System.Web.UI.WebControls.Label lblActions;

        protected global::System.Web.UI.WebControls.Label lblUpdatedCount;

        protected global::System.Web.UI.WebControls.Label lblNotUpdatedCount;

        protected global::System.Web.UI.WebControls.Label lblDetails;

        protected global::System.Web.UI.WebControls.GridView grdResult;

        protected global::DrameTec.Window.Dialog dlgConfirm;

        protected global::System.Web.UI.WebControls.Label lblConfirmMessage;

        protected global::System.Web.UI.WebControls.Button btnAccept;
    }
}
