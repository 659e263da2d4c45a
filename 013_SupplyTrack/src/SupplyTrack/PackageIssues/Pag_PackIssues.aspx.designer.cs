namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PackIssues
    {
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.RadioButton rdbCollFailed;
        protected global::System.Web.UI.WebControls.RadioButton rdbIssues;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLabelInvoice;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDrop;
        protected global::System.Web.UI.WebControls.DropDownList ddlInvoice;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCtrolInvoice;
        protected global::System.Web.UI.WebControls.Label lblInvoiceNumber;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoice;
        protected global::System.Web.UI.WebControls.Button btnValidateInvoice;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.Label lblInvoiceDate;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
        protected global::System.Web.UI.UpdatePanel upGrdInvoice;
        protected global::System.Web.UI.WebControls.GridView grdInvoice;
        protected global::System.Web.UI.UpdatePanel upLblDetail;
        protected global::System.Web.UI.WebControls.Label lblDetail;
        protected global::System.Web.UI.UpdatePanel upDetails;
        protected global::System.Web.UI.WebControls.GridView grdInvoiceDetail;
        protected global::System.Web.UI.WebControls.Label lblComments;
        protected global::System.Web.UI.WebControls.TextBox txtComments;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button btnSend;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
