namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Partial class SupplyTrack.WEB.Forms.Pag_DocumentManager.
    /// </summary>
    public partial class Pag_DocumentManager
    {
        
        /// <summary>
        /// scm1 control.
        /// </summary>
        protected global::System.Web.UI.ScriptManager scm1;
        
        /// <summary>
        /// dlgAlreadySent control.
        /// </summary>
        protected global::DrameTec.Window.Dialog dlgAlreadySent;
        
        /// <summary>
        /// Label2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label2;
        
        /// <summary>
        /// btnContinue control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnContinue;
        
        /// <summary>
        /// Button1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton Button1;
        
        /// <summary>
        /// lblTitulo control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        
        /// <summary>
        /// lblMessage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMessage;
        
        /// <summary>
        /// ddlDocType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlDocType;
        
        /// <summary>
        /// lblDocs control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblDocs;
        
        /// <summary>
        /// acPurchaseInvoice control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPurchaseInvoice;
        
        /// <summary>
        /// acPurchaseOrder control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPurchaseOrder;
        
        /// <summary>
        /// acTransportDocument control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acTransportDocument;
        
        /// <summary>
        /// acYMSReception control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acYMSReception;
        
        /// <summary>
        /// acWMSReception control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acWMSReception;
        
        /// <summary>
        /// acPurchaseQuote control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPurchaseQuote;
        
        /// <summary>
        /// acLogisticPurchaseOrder control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acLogisticPurchaseOrder;
        
        /// <summary>
        /// acCargoRelease control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acCargoRelease;
        
        /// <summary>
        /// acLogisticBilling control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acLogisticBilling;
        
        /// <summary>
        /// acImportExport control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acImportExport;
        
        /// <summary>
        /// acOriginCertificate control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acOriginCertificate;
        
        /// <summary>
        /// acSaleOrder control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acSaleOrder;
        
        /// <summary>
        /// acSaleInvoice control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acSaleInvoice;
        
        /// <summary>
        /// acAffidavitOrigin control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acAffidavitOrigin;
        
        /// <summary>
        /// acExtraCharges control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acExtraCharges;
        
        /// <summary>
        /// acValueManifest control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acValueManifest;
        
        /// <summary>
        /// ddlAttachments control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlAttachments;
        
        /// <summary>
        /// lblInvoiceNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInvoiceNumber;
        
        /// <summary>
        /// aInv control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd aInv;
        
        /// <summary>
        /// aInvPed control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento aInvPed;
        
        /// <summary>
        /// aInvAFI control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd aInvAFI;
        
        /// <summary>
        /// rblAllDocs control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButtonList rblAllDocs;
        
        /// <summary>
        /// lblInvoiceDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInvoiceDate;
        
        /// <summary>
        /// txtFechaInicial control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtFechaInicial;
        
        /// <summary>
        /// MaskedEditExtender1 control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;

        /// <summary>
        /// CalendarFecSalidaIni_DateChanged handler.
        /// </summary>
        private DrameTec.Calendar2.DateChangedEventHandler CalendarFecSalidaIni_DateChanged;
        
        /// <summary>
        /// CalendarFecSalidaIni control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar CalendarFecSalidaIni;
                
        /// <summary>
        /// MaskedEditValidator1 control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        
        /// <summary>
        /// lblContainer control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblContainer;
        
        /// <summary>
        /// aContainers control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd aContainers;
        
        /// <summary>
        /// trCheckBoxFilter control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCheckBoxFilter;
        
        /// <summary>
        /// lblGetAttachments control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblGetAttachments;
        
        /// <summary>
        /// cblFilters control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBoxList cblFilters;
        
        /// <summary>
        /// lblNotRelatedDocuments control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblNotRelatedDocuments;
        
        /// <summary>
        /// obgDocuments control.
        /// </summary>
        protected global::Obout.Grid.Grid obgDocuments;
        
        /// <summary>
        /// DocNumber control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate DocNumber;
        
        /// <summary>
        /// DocType control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate DocType;
        
        /// <summary>
        /// Remove control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate Remove;
        
        /// <summary>
        /// IdDocument control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate IdDocument;
        
        /// <summary>
        /// DocTypeCode control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate DocTypeCode;
        
        /// <summary>
        /// Generate control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate Generate;
        
        /// <summary>
        /// udpButtons1 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel udpButtons1;
        
        /// <summary>
        /// btnRemoveDocuments control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnRemoveDocuments;
        
        /// <summary>
        /// btnGenerateDocuments control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnGenerateDocuments;
        
        /// <summary>
        /// upControls control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel upControls;
        
        /// <summary>
        /// grdDocumentsFiles control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView grdDocumentsFiles;
        
        /// <summary>
        /// lblVUCEMMessages control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblVUCEMMessages;
        
        /// <summary>
        /// lblTransferenceMessages control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTransferenceMessages;
        
        /// <summary>
        /// grdDocFiles control.
        /// </summary>
        protected global::Obout.Grid.Grid grdDocFiles;
        
        /// <summary>
        /// Clasification control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate Clasification;
        
        /// <summary>
        /// Description control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate Description;
        
        /// <summary>
        /// FileName control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate FileName;
        
        /// <summary>
        /// HeaderSelectTemplate control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate HeaderSelectTemplate;
        
        /// <summary>
        /// Select control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate Select;
        
        /// <summary>
        /// IdAttachedFile control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate IdAttachedFile;
        
        /// <summary>
        /// FileGUID control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate FileGUID;
        
        /// <summary>
        /// Code control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate Code;
        
        /// <summary>
        /// DocumentID control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate DocumentID;
        
        /// <summary>
        /// NumeroDocumento control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate NumeroDocumento;
        
        /// <summary>
        /// StatusVUCEM control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate StatusVUCEM;
        
        /// <summary>
        /// eDocument control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate eDocument;
        
        /// <summary>
        /// XMLDownloadRequest control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate XMLDownloadRequest;
        
        /// <summary>
        /// XMLDownload control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate XMLDownload;
        
        /// <summary>
        /// AcuseDownload control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate AcuseDownload;
        
        /// <summary>
        /// btnZip control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnZip;
        
        /// <summary>
        /// btnDigitalizar control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnDigitalizar;
        
        /// <summary>
        /// btnDigitalizarFielPedimento control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnDigitalizarFielPedimento;
        
        /// <summary>
        /// btnActualizarEstatus control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnActualizarEstatus;
        
        /// <summary>
        /// btnZipandSend control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnZipandSend;
        
        /// <summary>
        /// hdnAux control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnAux;
        
        /// <summary>
        /// MP control.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender MP;
        
        /// <summary>
        /// pnlPopup control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        
        /// <summary>
        /// dlgRFC control.
        /// </summary>
        protected global::DrameTec.Window.Dialog dlgRFC;
        
        /// <summary>
        /// rblRFC control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButtonList rblRFC;
        
        /// <summary>
        /// btnApplyRFC control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnApplyRFC;
    }
}
