namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_LoadCfdi
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected global::System.Web.UI.WebControls.HiddenField hdnSerie;
        protected global::System.Web.UI.WebControls.HiddenField hdnInvoiceNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompany;
        protected global::System.Web.UI.WebControls.HiddenField hdnSupplier;
        protected global::System.Web.UI.WebControls.Label lblCfdi;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblDatosEntidadDespacho;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdEntidadDespacho;
        protected global::System.Web.UI.WebControls.FileUpload txtUploadFile;
        protected global::System.Web.UI.WebControls.Label lblAttachmentType;
        protected global::System.Web.UI.WebControls.DropDownList ddlAttachmentType;
        protected global::System.Web.UI.WebControls.CompareValidator cvAttachmentType;
        protected global::System.Web.UI.WebControls.Button btnLoadFile;
        protected global::System.Web.UI.WebControls.GridView grdPdf;
        protected global::System.Web.UI.WebControls.Button btnPdf;
        protected global::System.Web.UI.WebControls.Literal xmlLiteral;
        protected global::System.Web.UI.WebControls.Label lbMessageError;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchInvoice ctrlSearchInvoice;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity ctrlSearchSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity ctrlSearchCustomer;
        protected global::System.Web.UI.WebControls.TextBox txtDate1;
        protected global::AjaxControlToolkit.MaskedEditExtender mskInitialDate;
        protected global::DrameTec.Calendar2.Calendar dteDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.Button btnSearchCfdi;
        protected global::System.Web.UI.WebControls.GridView grdInvoice;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
    }
}
