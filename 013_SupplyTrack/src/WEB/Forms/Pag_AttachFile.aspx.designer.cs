namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AttachFile
    {
        protected global::System.Web.UI.ScriptManager scm1;
        protected global::System.Web.UI.WebControls.HiddenField MessagesIDsforInterval;
        protected global::System.Web.UI.WebControls.HiddenField UserEmail;
        protected global::System.Web.UI.WebControls.HiddenField hdnMessageId;
        protected global::System.Web.UI.WebControls.HiddenField hdnImageUpload;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnNew;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLoad;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLoad;
        protected global::System.Web.UI.WebControls.Label lblfile;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow File1;
        protected global::System.Web.UI.WebControls.FileUpload fuFile;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFile;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow File2;
        protected global::System.Web.UI.WebControls.FileUpload fuFile2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFile2;
        protected global::System.Web.UI.WebControls.Label lblFormato;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnViewViewDocumentaryAuditReport;
        protected global::System.Web.UI.WebControls.Label lblDocumentType;
        protected global::System.Web.UI.WebControls.DropDownList ddlDocumentType;
        protected global::System.Web.UI.WebControls.CompareValidator cvDocumentType;
        protected global::System.Web.UI.WebControls.Label lblCompartir;
        protected global::System.Web.UI.WebControls.RadioButtonList rblCompartir;
        protected global::System.Web.UI.WebControls.Label lblComentario;
        protected global::System.Web.UI.WebControls.TextBox txtComentario;
        protected global::System.Web.UI.WebControls.Label lblMessageAvailableDocuments;
        protected global::System.Web.UI.WebControls.Label lbMessageError;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdDocument;
        protected global::System.Web.UI.WebControls.HiddenField hdnDocumentType;
        protected global::System.Web.UI.WebControls.GridView grdFiles;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::DrameTec.Window.Dialog dlgRlatedInvoice;
        protected global::System.Web.UI.WebControls.Label lblRIDT;
        protected global::System.Web.UI.WebControls.GridView grdRlatedInvoice;
        protected global::DrameTec.Window.Dialog dlgCompartir;
        protected global::System.Web.UI.WebControls.Label lblComentarioModal;
        protected global::System.Web.UI.WebControls.TextBox txtComentarioModal;
        protected global::System.Web.UI.WebControls.Button btnCompartirModal;
    }
}
