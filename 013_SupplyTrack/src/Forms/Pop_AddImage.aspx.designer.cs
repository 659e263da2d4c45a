namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddImage
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnIdRecord;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnNew;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLoad;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditPopUp;
        protected global::System.Web.UI.WebControls.Label lblFileUploadImage;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadImage;
        protected global::System.Web.UI.WebControls.Label lblFormato;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnCargar;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCancel;
        protected global::System.Web.UI.WebControls.Label lbMessageError;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdDocument;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdDocumentType;
        protected global::System.Web.UI.WebControls.HiddenField hdnMessageRejectedFiles;
        protected global::System.Web.UI.WebControls.HiddenField hdnLstIdImages;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.GridView grdImage;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
