namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UploadGLOSADataStage
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBody;

        protected global::System.Web.UI.WebControls.Label lblReference;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtReference;

        protected global::System.Web.UI.WebControls.Image Image3;

        protected global::System.Web.UI.WebControls.Label LabelNota;

        protected global::System.Web.UI.WebControls.Label lblInvalidRFC;

        protected global::System.Web.UI.WebControls.Label FechaCarga;

        protected global::System.Web.UI.WebControls.Label LabelFecha;

        protected global::System.Web.UI.WebControls.Label lblErrorMessage;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSummary;

        protected global::System.Web.UI.WebControls.Label lblReferenceComplete;

        protected global::System.Web.UI.WebControls.TextBox txtReferenceComplete;

        protected global::System.Web.UI.WebControls.Label lblFilesLoaded;

        protected global::System.Web.UI.WebControls.Label lblProcess;

        protected global::System.Web.UI.WebControls.HyperLink hplDetail;

        protected global::System.Web.UI.WebControls.Label lblViewDetails;

        protected global::System.Web.UI.WebControls.Label lblViewAudit;

        protected global::System.Web.UI.WebControls.HyperLink hplAudit;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSearch;

        protected global::System.Web.UI.WebControls.Label lblReferenceSearch;

        protected global::System.Web.UI.WebControls.TextBox txtReferenceSearch;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvReferenceSearch;

        protected global::System.Web.UI.WebControls.Button btnSearchGLOSA;

        protected global::System.Web.UI.WebControls.Label lblMessageSearch;

        protected global::System.Web.UI.WebControls.GridView grdResultSearch;
    }
}
