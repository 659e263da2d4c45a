namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_DocumentaryAudit
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdAuditXDocumenType;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdDocumentType;

        protected global::System.Web.UI.WebControls.Label lblDocumentType;

        protected global::System.Web.UI.WebControls.DropDownList ddlDocumentType;

        protected global::System.Web.UI.WebControls.Label lblDocumentNumber;

        protected global::System.Web.UI.WebControls.Label lblDDocumentNumber;

        protected global::System.Web.UI.WebControls.Label lblCreationDate;

        protected global::System.Web.UI.WebControls.TextBox txtFecha;

        protected global::DrameTec.Calendar2.Calendar calCreatedDate;

        protected global::AjaxControlToolkit.MaskedEditExtender meeCreatedDate;

        protected global::AjaxControlToolkit.MaskedEditValidator mevETA;

        protected global::System.Web.UI.WebControls.Label lblReceivedBy;

        protected global::System.Web.UI.WebControls.Label lblDReceivedBy;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.GridView grdAudit;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
