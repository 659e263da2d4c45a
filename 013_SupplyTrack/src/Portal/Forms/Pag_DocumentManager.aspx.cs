/*
 * Drives an ASP.NET Web Forms page where the user picks a document by type code and number and
 * sees it, plus optionally the documents linked to it through event records, in obgDocuments, with
 * its attached files in grdDocFiles. Two ViewState lists carry state between postbacks:
 * LstAllDocuments is keyed by id and type code, and LstAllFiles by FileGUID. Document_Select
 * rebuilds both and runs again after every action that changes data. From the files grid the user
 * can zip files, send PDFs to VUCEM and query their status, or transfer them to a customs broker.
 * Page_Load must run first, because it sets li and may lock the page.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;
using SupplyTrack.Objects.Others;
using System.Linq.Expressions;
using System.Data;
using System.IO;
using Obout.Grid;
using System.Web.UI;
using Brimelor.Shared.Tools;
using System.Drawing;
using Brimelor.Shared.Data.Facade;
using System.Web.Services;
#endregion Using Directives

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Pag_DocumentManager class
    /// Implements all controls and events for Pag_DocumentManager page
    /// </summary>
    public partial class Pag_DocumentManager : SupplyTrackPage
    {
        /// <summary>
        /// Login context set in Page_Load. fillGridView, AttachFiles, Digitalizar and most handlers
        /// read it, so they assume Page_Load has already run in the same request. LoadRFC and
        /// several lookups read the login through getLoginInfo or LoginInfo.CurrentLoginInfo
        /// instead.
        /// </summary>
        private LoginInfo li;

        /// <summary>
        /// Passed to SendToCustomsBrokerFTP to say whether to go on when the files were already
        /// sent. As a plain field of the page instance it starts as false on every request.
        /// btnZipandSend_Click sends it as false, and only btnContinue_Click, reached from the
        /// already-sent dialog, sends true.
        /// </summary>
        protected bool flag = false;

        /// <summary>
        /// Returns the description of a digitalization status
        /// </summary>
        /// <param name="opt">Status code</param>
        public string GetStatusValue(string opt)
        {
            // Maps the status code text to a localized label: "1" gives uploaded with e-document,
            // "2" gives pending and "3" gives error. Any other value matches no case and falls
            // through to NoStatus, including null, since a switch on a null string matches no case
            // label. For example, "4" returns NoStatus.
            switch (opt)
            {
                case "1":
                    return Resources.SupplyTrack.UploadedWithEDocument;
                case "2":
                    return Resources.SupplyTrack.PendingEDocument;
                case "3":
                    return Resources.SupplyTrack.WithError;
            }
            return Resources.SupplyTrack.NoStatus;
        }

        #region Getter/Setter Session variables

        /// <summary>
        /// Documents shown in obgDocuments, stored under the ViewState key "LstDocsSelected". When
        /// nothing is stored, the getter hands out a new empty list but does not store it, so an
        /// Add on that temporary list is lost. Callers therefore assign a list first, as
        /// Document_Select does when the count is 0, so that later changes land in the stored
        /// instance. Assigning null stores an empty list.
        /// </summary>
        protected List<AttachedFile> LstAllDocuments
        {
            get { return ViewState["LstDocsSelected"] as List<AttachedFile> ?? new List<AttachedFile>(); }
            set { ViewState["LstDocsSelected"] = value ?? new List<AttachedFile>(); }
        }

        /// <summary>
        /// Files shown in grdDocFiles, stored under the ViewState key "LstFilesDocs". The same rule
        /// applies: the getter's empty fallback is not stored, so code assigns a new list, or null
        /// (which becomes empty), before adding to it, as Document_Select and fillGridView do.
        /// </summary>
        protected List<AttachedFile> LstAllFiles
        {
            get { return ViewState["LstFilesDocs"] as List<AttachedFile> ?? new List<AttachedFile>(); }
            set { ViewState["LstFilesDocs"] = value ?? new List<AttachedFile>(); }
        }

        /// <summary>
        /// Page size of obgDocuments recorded the last time DocumentList filled the grid, or -1
        /// before any fill. Page_Load compares it with the grid's current PageSize to rebind the
        /// rows after the user changes the page size.
        /// </summary>
        private int iPagination
        {
            get { return ViewState["iPagination"] != null ? (int)ViewState["iPagination"] : -1; }
            set { ViewState["iPagination"] = value; }
        }

        /// <summary>
        /// Id of the import/export form the page works on. The IdImportExportForm query string
        /// wins, then the ViewState entry of the same name, and otherwise the result is -1.
        /// int.Parse throws on non-numeric text, so a malformed query value makes Page_Load fail
        /// when it passes this to GetNumeroEntidad.
        /// </summary>
        public int IdPrepedimento
        {
            get
            {
                if (Request.QueryString["IdImportExportForm"] != null)
                { return int.Parse(Request.QueryString["IdImportExportForm"]); }
                else if (ViewState["IdImportExportForm"] != null && ViewState["IdImportExportForm"].ToString().Trim() != string.Empty)
                { return int.Parse(ViewState["IdImportExportForm"].ToString()); }
                return -1;
            }
        }

        /// <summary>
        /// Movimiento Id
        /// </summary>
        public int Id
        {
            // Resolved like IdPrepedimento, from the Id query string and then ViewState, returning
            // -1 when neither has it. ShowAutocompleteControl and the digitalization handlers act
            // on it only when it is positive, and the handlers also require DT to be "MOV".
            get
            {
                if (Request.QueryString["Id"] != null)
                { return int.Parse(Request.QueryString["Id"]); }
                else if (ViewState["Id"] != null && ViewState["Id"].ToString().Trim() != string.Empty)
                { return int.Parse(ViewState["Id"].ToString()); }
                return -1;
            }
        }

        /// <summary>
        /// Movimiento Tipo de Documento
        /// </summary>
        public string DT
        {
            // Document type code from the DocType query string, then ViewState, otherwise null.
            // When it is not null, the first load selects this code in ddlDocType and locks both
            // the type list and the attachment list.
            get
            {
                if (Request.QueryString["DocType"] != null)
                { return Request.QueryString["DocType"]; }
                else if (ViewState["DocType"] != null && ViewState["DocType"].ToString().Trim() != string.Empty)
                { return ViewState["DocType"].ToString(); }
                return null;
            }
        }

        #endregion Getter/Setter Session variables

        #region Events

        /// <summary>
        /// Performs Page_Load event
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            #region Security

            // Each request rebuilds the login info and recomputes which action buttons are
            // enabled. Every role check below only ever sets Enabled to true, so no button is
            // disabled here for a missing role. The role codes are passed to SecurityBLL.IsInRole
            // as they stand.
            li = getLoginInfo();
            SecurityBLL security = new SecurityBLL(li);
            PedimentoFinder finder = new PedimentoFinder();
            finder.IdCompania = li.IdCompany;
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            // The finder carries the company and the dispatch entity of the current import/export
            // form. The same lookup is repeated in DeleteRowDocumentFiles, fillGridView and
            // cblFilters_SelectedIndexChanged, where the result of SelectValidateAduana is one of
            // the conditions for showing btnZipandSend.
            finder.EntidadDespacho = pedimentoBLL.GetNumeroEntidad(IdPrepedimento);
            bool validateAduana = pedimentoBLL.SelectValidateAduana(finder);
            if (security.IsInRole("1613"))
                btnRemoveDocuments.Enabled = true;
            if (security.IsInRole("1614"))
            {
                btnDigitalizar.Enabled = true;
                btnDigitalizarFielPedimento.Enabled = true;
                btnActualizarEstatus.Enabled = true;
            }
            if (security.IsInRole("1622"))
                btnGenerateDocuments.Enabled = true;

            #endregion Security

            // First-load setup, in a fixed order. The type list must be bound before
            // LoadAttachments reads ddlDocType.SelectedValue. When the query string names a form,
            // LoadImportExportAttachments then overrides the type to GALDARIO and selects that
            // record.
            if (!IsPostBack)
            {
                lblTitulo.InnerText = Resources.SupplyTrack.AttachmentsManager;
                loadDocTypes();
                LoadAttachments();

                if (!string.IsNullOrEmpty(Request.QueryString["IdImportExportForm"]))
                {
                    LoadImportExportAttachments();
                }

                // hdnAux exposes the number of loaded files to the client; fillGridView keeps it
                // in step after each rebuild.
                hdnAux.Value = LstAllFiles.Count.ToString();

                // A DocType in the URL fixes the document type. The type and attachment lists are
                // disabled and the matching autocomplete is shown. Attachment types are then
                // reloaded for the new type before Document_Select fills the grids.
                if (DT != null)
                {
                    ddlDocType.SelectedValue = DT;
                    ddlDocType.Enabled = false;
                    ddlAttachments.Enabled = false;
                    ShowAutocompleteControl();
                    LoadAttachments();
                    Document_Select(new object(), new EventArgs());
                }

                LoadRFC();
            }

            // Messages and the invoice/date/container filters are reset on every request, before
            // control event handlers run. Document_Select turns the filters back on with
            // muestraFiltros(true) only on its GALDARIO path, so they stay visible only while that
            // type is in use.
            lblVUCEMMessages.Text = "";

            lblTransferenceMessages.Text = "";

            muestraFiltros(false);

            // Rebinds obgDocuments from LstAllDocuments when the grid's PageSize differs from the
            // size recorded at the last fill. The iPagination > 0 test skips this until a first
            // fill has happened. Example: 10 was recorded and the user picks 20, so the grid is
            // refilled and 20 is stored.
            if (obgDocuments != null && obgDocuments.PageSize > 0 && obgDocuments.PageSize != iPagination && iPagination > 0)
            {
                FillObjects.FillOboutGrid(obgDocuments, LstAllDocuments, Session["culture"].ToString());
                iPagination = obgDocuments.PageSize;
            }

            #region Pedimentos Modulados

            // Locks the page through PedimentoModulado in two cases: when the form is flagged by
            // IsPedimentoModulado, or when it is consolidated, has Estatus 'C' and is closed. This
            // runs on every postback before control event handlers, so the row checkboxes it
            // disables are the ones bound at this point.
            PedimentoBLL P = new PedimentoBLL(getLoginInfo());
            Pedimento p;
            if (IdPrepedimento > 0)
            {
                if (P.IsPedimentoModulado(IdPrepedimento))
                    PedimentoModulado();

                p = new Pedimento();
                p = P.Select(IdPrepedimento);
                if (p.Consolidated && p.Estatus == 'C' && p.Cerrado)
                {
                    PedimentoModulado();
                }
            }

            #endregion Pedimentos Modulados
        }

        /// <summary>
        /// Load the RFC list to the Radiobuttonlist rblRFC
        /// </summary>
        private void LoadRFC()
        {
            // Reads LoginInfo.CurrentLoginInfo into a local variable rather than using the li
            // field set in Page_Load.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            RFCConsultXUserBLL rfcBLL = new RFCConsultXUserBLL(li);
            IList<RFCConsultXUser> rfcs = rfcBLL.SelectRFCConsultActive(li.IdCompany);

            // Builds a two-column table for binding. The item text is "RFC / Name" and the posted
            // value is the RFC alone; for example, an entry with RFC X and name Y shows "X / Y"
            // and posts X.
            DataTable rfcList = new DataTable("RFCList");
            rfcList.Columns.Add("Nombre");
            rfcList.Columns.Add("RFC");

            foreach (RFCConsultXUser item in rfcs)
            {
                rfcList.Rows.Add(item.RFC + " / " + item.Name, item.RFC);
            }

            rblRFC.DataTextField = "Nombre";
            rblRFC.DataValueField = "RFC";
            rblRFC.DataSource = rfcList;
            rblRFC.DataBind();
            // No option starts selected, so the digitalization handlers ignore rblRFC until the
            // user picks one. btnApplyRFC is enabled only when at least one active RFC exists.
            rblRFC.SelectedIndex = -1;
            btnApplyRFC.Enabled = rfcs.Count > 0;
        }

        /// <summary>
        /// Loads list of Document types
        /// </summary>
        private void loadDocTypes()
        {
            // Loads the document types in the user's culture, showing DisplayName and posting
            // Code. These codes are the strings every switch in this page tests, such as POR, PIN,
            // GALDARIO and MOV.
            DocumentTypeDAL documentTypeDAL = new DocumentTypeDAL();
            MLDDocumentType documentTypeFormFinder = new MLDDocumentType();
            documentTypeFormFinder.Culture = getLoginInfo().Culture;
            IList<MLDDocumentType> documentTypes = documentTypeDAL.SelectDocumentTypeCode(documentTypeFormFinder);
            ddlDocType.DataSource = documentTypes;
            ddlDocType.DataTextField = "DisplayName";
            ddlDocType.DataValueField = "Code";
            ddlDocType.DataBind();
            // Placeholder at index 0 with value "-1". No switch in the page has a case for it, so
            // while it is selected no autocomplete is shown and nothing is generated.
            ddlDocType.Items.Insert(0, new ListItem("(----)", "-1"));
        }

        /// <summary>
        /// Handle event of radiobutton list rblRFC.
        /// Enable or Disable the apllication button btnApplyRFC
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void rblRFC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only ever enables btnApplyRFC; nothing here disables it again when the selection is
            // cleared.
            if (rblRFC.SelectedIndex >= 0)
            {
                btnApplyRFC.Enabled = true;
            }
        }

        /// <summary>
        /// Handle event of Autocomplete changed
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void ddlDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For COR and AOR the related-documents option is forced to "N" and locked.
            // Document_Select then lists only the chosen document's own files and never calls
            // GetAllRelated for these types.
            if (ddlDocType.SelectedValue == "COR" || ddlDocType.SelectedValue == "AOR")
            {
                rblAllDocs.SelectedValue = "N";
                rblAllDocs.Enabled = false;
            }
            else
            {
                rblAllDocs.Enabled = true;
            }

            // Resets the autocompletes, shows the one for the new type and reloads its attachment
            // types. The document grid is then redrawn from the current list, and only after that
            // are both lists cleared, so the next load starts empty. With a form id in the query
            // string the page reloads that form; otherwise Document_Select runs with the emptied
            // autocomplete.
            ShowAutocompleteControl();
            LoadAttachments();
            DocumentList();
            LstAllDocuments.Clear();
            LstAllFiles.Clear();

            if (!string.IsNullOrEmpty(Request.QueryString["IdImportExportForm"]))
            {
                LoadImportExportAttachments();
            }
            else
            {
                Document_Select(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Shows or hides the autocomplete control depending of the option selected in the type of document list
        /// </summary>
        private void ShowAutocompleteControl()
        {
            // Hides every autocomplete and clears its text, so a value entered for one document
            // type never carries over to another. acImportExport keeps its text when the page was
            // opened for a specific form, because LoadImportExportAttachments filled it from the
            // query string.
            lblDocs.InnerText = string.Empty;
            acPurchaseInvoice.Visible = false;
            acPurchaseOrder.Visible = false;
            acTransportDocument.Visible = false;
            acYMSReception.Visible = false;
            acWMSReception.Visible = false;
            acPurchaseQuote.Visible = false;
            acLogisticPurchaseOrder.Visible = false;
            acCargoRelease.Visible = false;
            acLogisticBilling.Visible = false;
            acImportExport.Visible = false;
            acOriginCertificate.Visible = false;
            acSaleOrder.Visible = false;
            acSaleInvoice.Visible = false;
            acAffidavitOrigin.Visible = false;
            acExtraCharges.Visible = false;
            acValueManifest.Visible = false;

            acPurchaseOrder.Text = string.Empty;
            acPurchaseInvoice.Text = string.Empty;
            acTransportDocument.Text = string.Empty;
            acYMSReception.Text = string.Empty;
            acWMSReception.Text = string.Empty;
            acPurchaseQuote.Text = string.Empty;
            acLogisticPurchaseOrder.Text = string.Empty;
            acCargoRelease.Text = string.Empty;
            acLogisticBilling.Text = string.Empty;
            if (Request.QueryString["IdImportExportForm"] == null)
                acImportExport.Text = string.Empty;
            acOriginCertificate.Text = string.Empty;
            acSaleOrder.Text = string.Empty;
            acSaleInvoice.Text = string.Empty;
            acAffidavitOrigin.Text = string.Empty;
            acExtraCharges.Text = string.Empty;
            acValueManifest.Text = string.Empty;

            // Shows only the autocomplete for the selected code and sets the label to match. Codes
            // with no case, such as the "-1" placeholder, leave everything hidden and the label
            // empty.
            switch (ddlDocType.SelectedValue)
            {
                case "POR":
                    acPurchaseOrder.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.PurchaseOrder;
                    break;
                case "PIN":
                    acPurchaseInvoice.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.PurchaseInvoice;
                    break;
                case "TDO":
                    acTransportDocument.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.TransportDocument;
                    break;
                case "YRE":
                    acYMSReception.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.YMSReception;
                    break;
                case "WRE":
                    acWMSReception.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.WarehouseReception;
                    break;
                case "PQU":
                    acPurchaseQuote.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.QuotationNumber;
                    break;
                case "LPO":
                    acLogisticPurchaseOrder.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.LogisticPurchaseOrder;
                    break;
                case "CRE":
                    acCargoRelease.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.CargoReleaseNumber;
                    break;
                case "LBI":
                    acLogisticBilling.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.SCMInvoiceNumber;
                    break;
                case "GALDARIO":
                    acImportExport.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.ImpoExportForm;
                    break;
                case "COR":
                    acOriginCertificate.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.CertificateOfOrigin;
                    break;
                case "SOR":
                    acSaleOrder.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.SaleOrder;
                    break;
                case "SEI":
                    acSaleInvoice.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.SaleInvoice;
                    break;
                case "AOR":
                    acAffidavitOrigin.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.AffidavitOrigin;
                    break;
                case "LBE":
                    acExtraCharges.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.SCMInvoice_extracharges;
                    break;
                // For MOV opened with a positive Id, the autocomplete is prefilled with that value
                // manifest and disabled. The FIEL digitalization button is also relabelled, since
                // btnDigitalizarFielPedimento_Click then takes its MOV path.
                case "MOV":
                    acValueManifest.Visible = true;
                    lblDocs.InnerText = Resources.SupplyTrack.ValueManifest;
                    if (Id > 0)
                    {
                        ObjectWS objMov = new ObjectWS();
                        NManifestacionValorBLL manifestBLL = new NManifestacionValorBLL(li);
                        objMov = manifestBLL.GetValueManifestForAutocomplete(Id);
                        if (objMov != null)
                        {
                            acValueManifest.valueID = objMov.ID.ToString();
                            acValueManifest.Text = objMov.Value;
                            acValueManifest.Enabled(false);
                        }
                        btnDigitalizarFielPedimento.Text = Resources.SupplyTrack.DocumentDigitalizationMOV;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads list of attachment types depending of the document selected
        /// </summary>
        private void LoadAttachments()
        {
            // Rebuilds the attachment types for the selected document code, posting
            // IdAttachmentType. Document_Select parses the selected value as its attachment
            // filter, and the inserted placeholder guarantees the list always holds at least the
            // value "-1".
            ddlAttachments.Items.Clear();
            AttachmentTypeDAL attachmentTypesDAL = new AttachmentTypeDAL();
            AttachmentTypeFinder attachmentTypeFinder = new AttachmentTypeFinder();
            attachmentTypeFinder.Culture = getLoginInfo().Culture;
            attachmentTypeFinder.DocCode = ddlDocType.SelectedValue;
            IList<AttachmentType> attachmentTypes = attachmentTypesDAL.SelectAttachmentsByDocument(attachmentTypeFinder);
            ddlAttachments.DataSource = attachmentTypes;
            ddlAttachments.DataTextField = "DisplayName";
            ddlAttachments.DataValueField = "IdAttachmentType";
            ddlAttachments.DataBind();
            ddlAttachments.Items.Insert(0, new ListItem("(----)", "-1"));
        }

        /// <summary>
        /// Handle event of check all documents are checked
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void Selection_Change(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Date filter handler. It re-runs Document_Select so the new invoice date in
        /// txtFechaInicial is applied to the GALDARIO search.
        /// </summary>
        protected void Date_Select(object o, EventArgs e)
        {
            Document_Select(o, e);
        }

        /// <summary>
        /// Handle event of select a document number, and if it is selected, load grid with document attached files
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void Document_Select(object sender, EventArgs e)
        {
            // Reads the chosen type and document, adds that document to LstAllDocuments and loads
            // files into grdDocFiles. Any exception inside the try, for example int.Parse on an
            // autocomplete without a numeric valueID, is caught and shown as UnknownError. In that
            // case the grids keep what they showed before.
            lblMessage.Text = string.Empty;

            // Assigning a list stores it in ViewState, so the Add calls below persist. An existing
            // non-empty list is kept, so documents accumulate across successive selections.
            if (LstAllDocuments.Count == 0)
                LstAllDocuments = new List<AttachedFile>();

            // Files are always rebuilt from scratch. fillGridView treats an empty LstAllFiles as
            // the signal to take its reload path, where it checks digitalization and virtual
            // invoices.
            LstAllFiles = new List<AttachedFile>();

            NumeroDocumento.Visible = false;

            try
            {
                //Build a Finder
                AttachedFileFinder formFinder = new AttachedFileFinder();
                //Instantiate a new BLL
                AttachedFileBLL attachedFileBLL = new AttachedFileBLL(getLoginInfo());
                //Declare a list to contain selected object
                IList<AttachedFile> lstAttachedFieles = new List<AttachedFile>();

                AttachedFile objAttFile = new AttachedFile();

                // Resolves the numeric id of the selected type code. When no type matches, for
                // example with the placeholder, IdDocumentType is simply not set on the finder.
                DocumentTypeBLL docTypeBLL = new DocumentTypeBLL(getLoginInfo());
                MLDDocumentType finder = new MLDDocumentType();
                finder.Code = ddlDocType.SelectedValue;
                finder.Culture = getLoginInfo().Culture;
                MLDDocumentType documentType = docTypeBLL.SelectDocumentType(finder);
                if (documentType != null)
                    formFinder.IdDocumentType = documentType.IdDocumentType;

                formFinder.IdAttachmentType = int.Parse(ddlAttachments.SelectedValue);
                formFinder.Culture = getLoginInfo().Culture;

                // objAttFile is the row to add to the document grid, and formFinder is the query
                // for its files. In each case both take the numeric id from the autocomplete's
                // valueID. DocumentNumber is the text before the first '/', so "1234/Supplier"
                // gives "1234", and text without '/' is used whole.
                objAttFile.DocumentType_String = ddlDocType.SelectedValue;

                switch (ddlDocType.SelectedValue)
                {
                    case "POR":
                        formFinder.DocumentID = int.Parse(acPurchaseOrder.valueID);
                        objAttFile.DocumentID = int.Parse(acPurchaseOrder.valueID);
                        objAttFile.DocumentNumber = acPurchaseOrder.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "PIN":
                        formFinder.DocumentID = int.Parse(acPurchaseInvoice.valueID);
                        objAttFile.DocumentID = int.Parse(acPurchaseInvoice.valueID);
                        objAttFile.DocumentNumber = acPurchaseInvoice.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "TDO":
                        formFinder.DocumentID = int.Parse(acTransportDocument.valueID);
                        objAttFile.DocumentID = int.Parse(acTransportDocument.valueID);
                        objAttFile.DocumentNumber = acTransportDocument.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "YRE":
                        formFinder.DocumentID = int.Parse(acYMSReception.valueID);
                        objAttFile.DocumentID = int.Parse(acYMSReception.valueID);
                        objAttFile.DocumentNumber = acYMSReception.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "WRE":
                        formFinder.DocumentID = int.Parse(acWMSReception.valueID);
                        objAttFile.DocumentID = int.Parse(acWMSReception.valueID);
                        objAttFile.DocumentNumber = acWMSReception.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "PQU":
                        formFinder.DocumentID = int.Parse(acPurchaseQuote.valueID);
                        objAttFile.DocumentID = int.Parse(acPurchaseQuote.valueID);
                        objAttFile.DocumentNumber = acPurchaseQuote.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "LPO":
                        formFinder.DocumentID = int.Parse(acLogisticPurchaseOrder.valueID);
                        objAttFile.DocumentID = int.Parse(acLogisticPurchaseOrder.valueID);
                        objAttFile.DocumentNumber = acLogisticPurchaseOrder.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "CRE":
                        formFinder.DocumentID = int.Parse(acCargoRelease.valueID);
                        objAttFile.DocumentID = int.Parse(acCargoRelease.valueID);
                        objAttFile.DocumentNumber = acCargoRelease.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "LBI":
                        formFinder.DocumentID = int.Parse(acLogisticBilling.valueID);
                        objAttFile.DocumentID = int.Parse(acLogisticBilling.valueID);
                        objAttFile.DocumentNumber = acLogisticBilling.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    // For GALDARIO, a form id in the query string replaces the autocomplete id,
                    // but only for the file search; objAttFile still uses the autocomplete id.
                    // This case also shows the invoice, date and container filters and adds
                    // whichever of them are filled to the finder.
                    case "GALDARIO":
                        formFinder.DocumentID = int.Parse(acImportExport.valueID);
                        if (Request.QueryString["IdImportExportForm"] != null)
                        {
                            formFinder.DocumentID = int.Parse(Request.QueryString["IdImportExportForm"]);
                        }
                        objAttFile.DocumentID = int.Parse(acImportExport.valueID);
                        objAttFile.DocumentNumber = acImportExport.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));

                        muestraFiltros(true);
                        // Gives the form id to aInvPed, which is the invoice filter muestraFiltros
                        // shows when acImportExport has text.
                        aInvPed.IdPrepedimento = objAttFile.DocumentID.ToString();

                        // Convert.ToDateTime throws on text it cannot parse, and the catch below
                        // turns that into UnknownError.
                        if (txtFechaInicial.Text != string.Empty)
                            formFinder.FechaFactura = Convert.ToDateTime(txtFechaInicial.Text);

                        // After muestraFiltros(true) only one of aInvAFI and aInvPed is visible,
                        // so at most one of them sets IdFactura. If both were visible and filled,
                        // aInvPed, which is checked second, would win.
                        if (aInvAFI.Text != string.Empty && aInvAFI.Visible)
                            formFinder.IdFactura = int.Parse(aInvAFI.valueID);

                        if (aInvPed.Text != string.Empty && aInvPed.Visible)
                            formFinder.IdFactura = int.Parse(aInvPed.valueID);

                        if (aContainers.Text != string.Empty)
                            formFinder.Contenedor = aContainers.Text;
                        break;
                    case "COR":
                        formFinder.DocumentID = int.Parse(acOriginCertificate.valueID);
                        objAttFile.DocumentID = int.Parse(acOriginCertificate.valueID);
                        objAttFile.DocumentNumber = acOriginCertificate.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "SOR":
                        formFinder.DocumentID = int.Parse(acSaleOrder.valueID);
                        objAttFile.DocumentID = int.Parse(acSaleOrder.valueID);
                        objAttFile.DocumentNumber = acSaleOrder.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "SEI":
                        formFinder.DocumentID = int.Parse(acSaleInvoice.valueID);
                        objAttFile.DocumentID = int.Parse(acSaleInvoice.valueID);
                        objAttFile.DocumentNumber = acSaleInvoice.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "AOR":
                        formFinder.DocumentID = int.Parse(acAffidavitOrigin.valueID);
                        objAttFile.DocumentID = int.Parse(acAffidavitOrigin.valueID);
                        objAttFile.DocumentNumber = acAffidavitOrigin.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "LBE":
                        formFinder.DocumentID = int.Parse(acExtraCharges.valueID);
                        objAttFile.DocumentID = int.Parse(acExtraCharges.valueID);
                        objAttFile.DocumentNumber = acExtraCharges.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                    case "MOV":
                        formFinder.DocumentID = int.Parse(acValueManifest.valueID);
                        objAttFile.DocumentID = int.Parse(acValueManifest.valueID);
                        objAttFile.DocumentNumber = acValueManifest.Text.Split('/').First();
                        objAttFile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                        break;
                }

                #region Fill LstAllDocuments

                // exists stays true while no entry with the same DocumentID and type code has been
                // found; true means the document may be added. It is also set to false for ids of
                // 0 or less, so an empty selection adds nothing. Example: the list holds (5, POR);
                // selecting POR 5 again adds nothing, while PIN 5 is added.
                bool exists = true;

                foreach (AttachedFile item in LstAllDocuments)
                {
                    if (item.DocumentID == objAttFile.DocumentID && item.DocumentType_String == objAttFile.DocumentType_String)
                    {
                        exists = false;
                        break;
                    }
                }

                if (objAttFile.DocumentID <= 0)
                {
                    exists = false;
                }

                if (exists)
                    LstAllDocuments.Add(objAttFile);

                #endregion Fill LstAllDocuments

                // The file queries need both the enum form of the type and its raw code;
                // Document.GetEnum converts the code.
                DocumentGeneralType dgt = Document.GetEnum(ddlDocType.SelectedValue);
                formFinder.DocumentType = dgt;
                formFinder.documentType_String = ddlDocType.SelectedValue;

                // GALDARIO can be searched in two ways. With a form id, that form's files are
                // loaded. Without one, the invoice, container and date filters return files from
                // several forms, and each form not yet in LstAllDocuments (compared by DocumentID
                // only) is added, using the file's NumeroDocumento as its number. With neither a
                // form nor a filter, no files are loaded.
                if (ddlDocType.SelectedValue == "GALDARIO")
                {
                    NumeroDocumento.Visible = true;
                    if (formFinder.DocumentID > 0)
                        lstAttachedFieles = attachedFileBLL.SelectAttachedFilesDocument(formFinder);
                    else if (aInvAFI.Text != string.Empty || aInvPed.Text != string.Empty || aContainers.Text != string.Empty || txtFechaInicial.Text != string.Empty)
                    {
                        lstAttachedFieles = attachedFileBLL.SelectAttachedFilesDocumentByInvoice(formFinder);
                        foreach (AttachedFile x in lstAttachedFieles)
                        {
                            if (!LstAllDocuments.Exists(
                                delegate(AttachedFile a)
                                {
                                    return a.DocumentID == x.DocumentID;
                                }
                                ))
                            {
                                x.DocumentNumber = x.NumeroDocumento;
                                x.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(objAttFile.DocumentType_String));
                                LstAllDocuments.Add(x);
                            }
                        }
                    }
                }
                else
                    lstAttachedFieles = attachedFileBLL.SelectAttachedFilesDocument(formFinder);


                // With rblAllDocs at "N", only the chosen document's files are shown. Any other
                // value calls GetAllRelated, which also adds the documents linked through event
                // records and their files before filling both grids.
                if (rblAllDocs.SelectedValue == "N")
                {
                    DocumentList();
                    fillGridView(lstAttachedFieles);
                }
                else
                    GetAllRelated(lstAttachedFieles, formFinder.DocumentID.Value, objAttFile.DocumentType_String);

                // Remove and Generate are shown only when the document grid has rows and
                // LstAllDocuments is not empty. The not-related label is hidden once files exist.
                if (obgDocuments.Rows != null)
                {
                    if (obgDocuments.Rows.Count > 0 && LstAllDocuments.Count > 0)
                    {
                        btnRemoveDocuments.Visible = true;
                        btnGenerateDocuments.Visible = true;
                        if (LstAllFiles.Count > 0)
                            lblNotRelatedDocuments.Visible = false;
                    }
                    else
                    {
                        btnRemoveDocuments.Visible = false;
                        btnGenerateDocuments.Visible = false;
                    }
                }
            }
            catch (Exception)
            {
                lblMessage.Text = Resources.Errors.UnknownError;
            }
        }

        /// <summary>
        /// Binds obgDocuments from LstAllDocuments and records the page size for the rebind check
        /// in Page_Load. With an empty list, the grid, the not-related label and the buttons that
        /// act on its rows are hidden.
        /// </summary>
        private void DocumentList()
        {
            if (LstAllDocuments.Count > 0)
            {
                FillObjects.FillOboutGrid(obgDocuments, LstAllDocuments, Session["culture"].ToString());
                obgDocuments.Visible = true;
                iPagination = obgDocuments.PageSize;
            }
            else
            {
                obgDocuments.Visible = false;
                lblNotRelatedDocuments.Visible = false;
                btnRemoveDocuments.Visible = false;
                btnGenerateDocuments.Visible = false;
            }
        }

        /// <summary>
        /// Delete the row of the grid LstAllDocuments
        /// </summary>
        /// <param name="idDocument">Reference number of the row to delete</param>
        /// <param name="docType">Document type refered to the row to delete</param>
        protected void DeleteRowDocumentFiles(int idDocument, string docType)
        {
            // Drops every file of the removed document from LstAllFiles and redraws the files grid
            // and the filter checkboxes. The paid check reads the id in the first row of
            // obgDocuments, so the grid must still have rows. That holds because
            // btnRemoveDocuments_Click calls DocumentList only after this method.
            IList<AttachedFile> temp = new List<AttachedFile>();

            SecurityBLL security = new SecurityBLL(li);

            PedimentoFinder finder = new PedimentoFinder();
            finder.IdCompania = li.IdCompany;
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            finder.EntidadDespacho = pedimentoBLL.GetNumeroEntidad(IdPrepedimento);
            bool validateAduana = pedimentoBLL.SelectValidateAduana(finder);

            HiddenField hdnIdDoc = ((HiddenField)((TableRow)obgDocuments.Rows[0]).Cells[2].FindControl("hdnIdDoc"));
            int iIdDoc = int.Parse(hdnIdDoc.Value);
            finder.IdPrepedimento = iIdDoc;
            bool identificadorstatus = pedimentoBLL.SelectValidacionPedimentoPagado(finder);

            // Both halves of the condition require item.DocumentID != idDocument, and their type
            // tests cover both outcomes. A file is therefore kept exactly when its DocumentID
            // differs from idDocument, whatever its type. Example: removing 7 drops the files of
            // document 7 under any type code and keeps the files of 8.
            foreach (AttachedFile item in LstAllFiles)
                if ((item.DocumentType_String != docType && item.DocumentID != idDocument) || (item.DocumentType_String == docType && item.DocumentID != idDocument))
                {
                    temp.Add(item);
                }

            // Assigning null first stores an empty list, and the next line then stores temp. The
            // as-cast always succeeds, because temp was created as a List.
            LstAllFiles = null;
            LstAllFiles = temp as List<AttachedFile>;

            FillObjects.FillOboutGrid(grdDocFiles, LstAllFiles, Session["culture"].ToString());
            loadDynamicCheckbox(LstAllFiles);

            // The action buttons follow the remaining file count. btnZipandSend also requires role
            // "1661", a true validateAduana and a true result from
            // SelectValidacionPedimentoPagado.
            if (LstAllFiles.Count > 0)
            {
                btnDigitalizar.Visible = true;
                btnDigitalizarFielPedimento.Visible = true;
                btnActualizarEstatus.Visible = true;
                btnZip.Visible = true;
                grdDocFiles.Visible = true;
                if (security.IsInRole("1661") && validateAduana != false && identificadorstatus)
                    btnZipandSend.Visible = true;
            }
            else
            {
                btnDigitalizar.Visible = false;
                btnDigitalizarFielPedimento.Visible = false;
                btnActualizarEstatus.Visible = false;
                btnZip.Visible = false;
                grdDocFiles.Visible = false;
                btnZipandSend.Visible = false;
            }
        }

        /// <summary>
        /// Calls when the grid grdDoc is populate with information, handle the events of the controls that are contain in the grid grdDoc
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void grdDoc_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Gives each remove button a 1-based row number as its CommandArgument; for example,
            // the first data row gets "1".
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button btnRemove = (Button)e.Row.Cells[1].FindControl("btnRemove");
                Label lblID = (Label)e.Row.Cells[2].FindControl("lblId");

                int argument = e.Row.RowIndex + 1;

                btnRemove.CommandArgument = argument.ToString();
            }
        }

        /// <summary>
        /// Fills de grid with the files related to the document type selected
        /// </summary>
        /// <param name="lstFiles">List of files attached to a document</param>
        protected void fillGridView(IList<AttachedFile> lstFiles)
        {
            // Loads files into LstAllFiles and grdDocFiles. When LstAllFiles is empty, as it is
            // after Document_Select, it rebuilds the list, marks files that have no digitalization
            // record and, if the first listed document is a GALDARIO form, applies the
            // virtual-invoice rule. Otherwise it merges lstFiles into the existing list without
            // those checks.
            bool identificadorstatus = false;
            PedimentoFinder finder = new PedimentoFinder();
            finder.IdCompania = li.IdCompany;
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            finder.EntidadDespacho = pedimentoBLL.GetNumeroEntidad(IdPrepedimento);
            bool validateAduana = pedimentoBLL.SelectValidateAduana(finder);

            SecurityBLL security = new SecurityBLL(li);

            int iIdDoc = -1;
            string iDocType = string.Empty;

            // The first row of obgDocuments supplies the document id and type used for the paid
            // check and for the GALDARIO filter below. When Rows is null they stay -1 and empty,
            // so no file is filtered out.
            if (obgDocuments.Rows != null)
            {
                HiddenField hdnIdDoc = ((HiddenField)((TableRow)obgDocuments.Rows[0]).Cells[2].FindControl("hdnIdDoc"));
                HiddenField hdnDocType = ((HiddenField)((TableRow)obgDocuments.Rows[0]).Cells[2].FindControl("hdnDocType"));
                iIdDoc = int.Parse(hdnIdDoc.Value);
                iDocType = hdnDocType.Value;
                finder.IdPrepedimento = iIdDoc;
                identificadorstatus = pedimentoBLL.SelectValidacionPedimentoPagado(finder);
            }

            if (LstAllFiles.Count == 0)
            {
                // Stores a fresh empty list in ViewState, so the AddToLstAllFiles calls below
                // append to the stored instance.
                LstAllFiles = null;
                DigitalizationFilesBLL digBLL = new DigitalizationFilesBLL(li);
                DigitalizationFiles digFile = new DigitalizationFiles();
                foreach (AttachedFile item in lstFiles)
                {
                    AttachedFile file = item;
                    string keyVUCEM = string.Empty;
                    keyVUCEM = digBLL.SelectDigitalizationFilesXpedimento(file.IdAttachedFile);
                    // A null key means the file has no digitalization record, so HasDigitalization
                    // is set to 0. A non-null key leaves the value that came from the query.
                    if (keyVUCEM == null)
                    {
                        file.HasDigitalization = 0;
                    }
                    // Example: for a form that is not virtual, files with EnumeratedKey
                    // "VirtualInvoice" are skipped and all others are added; for a virtual form,
                    // every file is added. IsVirtual is asked once per file, always with the same
                    // id. When the first row is not a GALDARIO form, every file is added.
                    if (iIdDoc > 0 && !string.IsNullOrEmpty(iDocType) && iDocType == "GALDARIO") // Solo en caso de que se este en el capturador de tipos de documentos, hara la validación, de lo contrario mostrará todos
                    {
                        bool isVirtual = pedimentoBLL.IsVirtual(iIdDoc);
                        if (isVirtual) // Si es Virtual todos los archivos aparecen
                        {
                            AddToLstAllFiles(file);
                        }
                        if (isVirtual == false && file.EnumeratedKey != "VirtualInvoice") // Si no es virtual omitira la factura virtual
                        {
                            AddToLstAllFiles(file);
                        }
                    }
                    else
                    {
                        AddToLstAllFiles(file);
                    }
                }


                // Buttons are shown only when files exist. btnZipandSend again requires role
                // "1661" and both form checks.
                if (LstAllFiles.Count > 0)
                {
                    FillObjects.FillOboutGrid(grdDocFiles, LstAllFiles, Session["culture"].ToString());
                    grdDocFiles.Visible = true;
                    btnDigitalizar.Visible = true;
                    btnDigitalizarFielPedimento.Visible = true;
                    btnActualizarEstatus.Visible = true;
                    btnZip.Visible = true;
                    if (security.IsInRole("1661") && validateAduana != false && identificadorstatus)
                        btnZipandSend.Visible = true;
                }
                else
                {
                    grdDocFiles.Visible = false;
                    btnDigitalizar.Visible = false;
                    btnDigitalizarFielPedimento.Visible = false;
                    btnActualizarEstatus.Visible = true;
                    btnZip.Visible = false;
                    btnZipandSend.Visible = false;
                }

                // The filter checkboxes are rebuilt from the final list, so each document type
                // appears and the types that have files come out checked.
                loadDynamicCheckbox(LstAllFiles);
            }
            else
            {
                // Merge path: new files are appended unless their FileGUID is already listed,
                // without the digitalization or virtual-invoice checks.
                foreach (AttachedFile item in lstFiles)
                {
                    AttachedFile file = item;
                    AddToLstAllFiles(file);
                }

                FillObjects.FillOboutGrid(grdDocFiles, LstAllFiles, Session["culture"].ToString());
                loadDynamicCheckbox(LstAllFiles);
                if (LstAllFiles.Count > 0)
                {
                    grdDocFiles.Visible = true;
                    btnDigitalizar.Visible = true;
                    btnDigitalizarFielPedimento.Visible = true;
                    btnActualizarEstatus.Visible = true;
                    btnZip.Visible = true;
                    if (security.IsInRole("1661") && validateAduana != false && identificadorstatus)
                        btnZipandSend.Visible = true;
                }
            }

            hdnAux.Value = LstAllFiles.Count.ToString();
        }

        /// <summary>
        /// Calls when the grid grdDocumentsFiles is populate with information, handle the events of the controls that are contain in the grid grdDocumentsFiles
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void grdDocumentsFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Wires each file's button to open the download page in a new window, passing the GUID
            // read from the label in the sixth cell.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button btnFile = (Button)e.Row.Cells[2].FindControl("btnFile");
                Label lblFileGUID = (Label)e.Row.Cells[5].FindControl("lblFileGUID");

                btnFile.Attributes.Add("onclick", "window.open('Pag_DownloadFile.aspx?GUID=" + lblFileGUID.Text + "','DownloadFile','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
            }
        }

        /// <summary>
        /// Makes a folder with the files that the user download 
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void btnZip_Click(object sender, EventArgs e)
        {
            // Writes the checked files into a folder under the drive root named after the current
            // time (format yyyyMMdd_HHmmss). It then streams that folder as "<timestamp>.zip" into
            // the response, deletes the folder and ends the response. Each stored file is itself a
            // zip archive and is unpacked on the way.
            string DiscoLocal = "C:\\";
            IList<string> FinalFileName = new List<string>();

            string dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string path = DiscoLocal + dateTime.Trim();

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            BinaryFile binFile;
            BinaryFileDAL dal = new BinaryFileDAL();

            for (int i = 0; i < grdDocFiles.Rows.Count; i++)
            {
                // The tenth cell of each files-grid row holds the selection checkbox and the file
                // GUID. Digitalizar and btnZipandSend_Click read the same cell index.
                GridDataControlFieldCell cell = grdDocFiles.Rows[i].Cells[9] as GridDataControlFieldCell;
                CheckBox cb = cell.FindControl("cbSelect") as CheckBox;
                if (cb.Checked)
                {
                    binFile = new BinaryFile();
                    HiddenField hdnGUID = cell.FindControl("hdnGUID") as HiddenField;
                    binFile.FileGUID = hdnGUID.Value;

                    // Records the download before fetching the data. The binary content is then
                    // read from the database whose name AppSettingsBLL supplies.
                    dal.UpdateDownloadDataByGUID(binFile);

                    //Download from the other database
                    AppSettingsBLL appBLL = new AppSettingsBLL(li);
                    binFile.DatabaseName = appBLL.GetDatabaseName();

                    binFile = dal.SelectBinaryFileByGUID(binFile);

                    string fileName = binFile.FileName;

                    // The stored bytes are read as a zip archive. Every entry is renamed to the
                    // stored file name and extracted into the same output stream, so for a
                    // one-entry archive the output is just that file's bytes.
                    MemoryStream memStream = new MemoryStream(binFile.FileData);
                    MemoryStream outputMemStream = new MemoryStream();

                    using (var zipStream = Ionic.Zip.ZipFile.Read(memStream))
                    {
                        foreach (var zipEntry in zipStream.Entries.ToList())
                        {
                            zipEntry.FileName = fileName;
                            zipEntry.Extract(outputMemStream);
                        }
                    }
                    byte[] file = outputMemStream.ToArray();
                    // The first file with a given name is written under that name unchanged.
                    if (!FinalFileName.Contains(binFile.FileName))
                    {
                        FinalFileName.Add(binFile.FileName);
                        using (FileStream fileStream = File.Create(path + "/" + binFile.FileName))
                        {
                            foreach (var item in file)
                            {
                                fileStream.WriteByte(item);
                            }
                            fileStream.Flush();
                            fileStream.Close();
                        }
                    }
                    else
                    {
                        // A repeated name gets a counter. The base name, the text before the first
                        // '.' and then before any '(', is counted among the names already written,
                        // and count + 1 is appended. Example: with "Invoice.pdf" written, a second
                        // file becomes "Invoice(2).pdf"; a third finds two names starting with
                        // "Invoice" and becomes "Invoice(3).pdf".
                        string[] tempfileName = binFile.FileName.Split('.');
                        string[] nameFileWithot = tempfileName[0].Split('(');
                        List<string> tempFileName = new List<string>();
                        foreach (var item in FinalFileName)
                        {
                            if (item.StartsWith(nameFileWithot[0]))
                            {
                                tempFileName.Add(item);
                            }
                        }
                        string[] tempFinal = (binFile.FileName).Split('.');
                        FinalFileName.Add(nameFileWithot[0] + "(" + (tempFileName.Count + 1).ToString() + ")." + tempFinal[1]);

                        using (FileStream fileStream = File.Create(path + "/" + nameFileWithot[0] + "(" + (tempFileName.Count + 1).ToString() + ")." + tempFinal[1]))
                        {
                            foreach (var item in file)
                            {
                                fileStream.WriteByte(item);
                            }
                            fileStream.Flush();
                            fileStream.Close();
                        }
                    }
                }
            }

            // The download headers are set before anything is written. AddSelectedFiles picks
            // every file in the folder, with the true argument including subfolders, and Save
            // writes the archive straight to the response stream.
            Response.ContentType = "application/zip";
            Response.AddHeader("content-disposition",
                 "attachment; filename=" + dateTime + ".zip");
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddSelectedFiles(@"*.*", path, true);
                zip.Save(Response.OutputStream);
            }

            // The temporary folder is deleted only after Save, which reads the files from it.
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }

            // Response.End stops page processing here, so no page markup follows the zip bytes.
            Response.Flush();
            Response.Clear();
            Response.End();
        }

        /// <summary>
        /// Load checkboxlist cblFilters
        /// </summary>
        /// <param name="lst">List of AttachedFile</param>
        protected void loadDynamicCheckbox(IList<AttachedFile> lst)
        {
            // Builds one checkbox per distinct document type in LstAllDocuments, labelled with its
            // document name. It checks the types whose code appears among the Code values of lst,
            // so lst decides only what is checked. Example: documents of types POR and PIN with
            // files coded only PIN give two boxes, PIN checked and POR unchecked.
            IList<string> codeAttachedFile = new List<string>();

            foreach (AttachedFile item in lst)
            {
                AttachedFile file = item;
                string code = file.Code;
                codeAttachedFile.Add(code);
            }

            IList<string> codeDocuments = new List<string>();

            foreach (AttachedFile item in LstAllDocuments)
            {
                AttachedFile file = item;
                string code = file.DocumentType_String;
                codeDocuments.Add(code);
            }

            IList<string> finalCodeAttached = codeAttachedFile.Distinct().ToList();
            IList<string> finalCodeDocuments = codeDocuments.Distinct().ToList();

            IList<AttachedFile> tempList = new List<AttachedFile>();

            foreach (var item in finalCodeDocuments)
            {
                AttachedFile temp = new AttachedFile();
                string descriptionValue = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(item));
                temp.Code = item;
                temp.DocumentString = descriptionValue;
                tempList.Add(temp);
            }

            cblFilters.DataSource = tempList;
            cblFilters.DataTextField = "DocumentString";
            cblFilters.DataValueField = "Code";
            cblFilters.DataBind();

            // The caption is shown only when at least one checkbox exists.
            if (tempList.Count > 0)
                lblGetAttachments.Visible = true;
            else
                lblGetAttachments.Visible = false;

            //style

            for (int g = 0; g < cblFilters.Items.Count; g++)
            {
                cblFilters.Items[g].Attributes.CssStyle.Add("margin-right", "10px");
            }

            //checked values

            for (int h = 0; h < cblFilters.Items.Count; h++)
            {
                foreach (var item in finalCodeAttached)
                {
                    if (item == cblFilters.Items[h].Value)
                    {
                        cblFilters.Items[h].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Filters the files grid by the document types checked in cblFilters
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void cblFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows in grdDocFiles only those files of LstAllFiles whose Code is checked, grouped
            // in checkbox order. LstAllFiles itself is left unchanged, so rechecking a type brings
            // its files back. The paid check reads the first document row, so obgDocuments must
            // have rows.
            SecurityBLL security = new SecurityBLL(li);
            IList<string> selectedValues = new List<string>();
            IList<AttachedFile> list = new List<AttachedFile>();

            PedimentoFinder finder = new PedimentoFinder();
            finder.IdCompania = li.IdCompany;
            HiddenField hdnIdDoc = ((HiddenField)((TableRow)obgDocuments.Rows[0]).Cells[2].FindControl("hdnIdDoc"));
            int iIdDoc = int.Parse(hdnIdDoc.Value);
            finder.IdPrepedimento = iIdDoc;
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            finder.EntidadDespacho = pedimentoBLL.GetNumeroEntidad(IdPrepedimento);
            bool validateAduana = pedimentoBLL.SelectValidateAduana(finder);
            bool identificadorstatus = pedimentoBLL.SelectValidacionPedimentoPagado(finder);

            for (int i = 0; i < cblFilters.Items.Count; i++)
            {
                if (cblFilters.Items[i].Selected)
                {
                    string someString = cblFilters.Items[i].Value;
                    selectedValues.Add(someString);
                }
            }

            foreach (var item in selectedValues)
            {
                foreach (var item2 in LstAllFiles)
                {
                    if (item == item2.Code)
                        list.Add(item2);
                }
            }


            FillObjects.FillOboutGrid(grdDocFiles, list, Session["culture"].ToString());
            if (list.Count > 0)
            {
                btnDigitalizar.Visible = true;
                btnDigitalizarFielPedimento.Visible = true;
                btnZip.Visible = true;
                if (security.IsInRole("1661") && validateAduana != false && identificadorstatus)
                    btnZipandSend.Visible = true;
            }
            else
            {
                btnDigitalizar.Visible = false;
                btnDigitalizarFielPedimento.Visible = false;
                btnZip.Visible = false;
                btnZipandSend.Visible = false;
            }
        }

        /// <summary>
        /// Makes each document-number link open that document's edit page in a popup. The URL
        /// depends on the type code in the fifth cell and the id in the fourth. Returning false
        /// from the client script stops the postback.
        /// </summary>
        protected void obgDocuments_RowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            if (e.Row.RowType == Obout.Grid.GridRowType.DataRow)
            {
                LinkButton lkbDocument = (LinkButton)((TableRow)e.Row).Cells[0].FindControl("lkbDocument");
                Label lblIdDocument = (Label)((TableRow)e.Row).Cells[3].FindControl("lblIdDocument");
                Label lblDocTypeCode = (Label)((TableRow)e.Row).Cells[4].FindControl("lblDocTypeCode");
                Label lblDocType = (Label)((TableRow)e.Row).Cells[1].FindControl("lblDocType");

                string urlForm = string.Empty;

                switch (lblDocTypeCode.Text)
                {
                    case "PQU":
                        urlForm = "Pag_Quote.aspx?&IdQuote=" + lblIdDocument.Text;
                        break;
                    case "POR":
                        urlForm = "../../Formas/OrdenesCompra.aspx?TipoOrden=C&TypeMenu=774&IdOrden=" + lblIdDocument.Text;
                        break;
                    case "LPO":
                        urlForm = "../../Formas/OrdenesCompra.aspx?TipoOrden=C&TypeMenu=1252&IdOrden=" + lblIdDocument.Text;
                        break;
                    case "PIN":
                        urlForm = "Pag_AddPurchaseInvoice.aspx?IdInvoice=" + lblIdDocument.Text;
                        break;
                    case "LBI":
                        urlForm = "Pag_AddPurchaseInvoice.aspx?SCM=1&IdInvoice=" + lblIdDocument.Text;
                        break;
                    // Transport documents and GALDARIO forms need a second URL parameter, the
                    // transport type or the operation type, read from the record. -1 is sent when
                    // the record cannot be found.
                    case "TDO":
                        DocumentoTransporteBLL documentoBLL = new DocumentoTransporteBLL(getLoginInfo());
                        DocumentoTransporte document = documentoBLL.Select(int.Parse(lblIdDocument.Text));
                        int tipoTransporte = -1;
                        if (document != null)
                            tipoTransporte = document.IdTipoTransporte;

                        urlForm = "../../Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + lblIdDocument.Text + "&IdTipoTransporte=" + tipoTransporte.ToString();
                        break;
                    case "CRE":
                        urlForm = "Pag_AddCargoRelease.aspx?idCargoRelease=" + lblIdDocument.Text;
                        break;
                    case "YRE":
                        urlForm = "Pag_AddYMSReception.aspx?idreception=" + lblIdDocument.Text;
                        break;
                    case "WRE":
                        urlForm = "Pag_WMSReception.aspx?idReception=" + lblIdDocument.Text;
                        break;
                    case "GALDARIO":
                        PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                        Pedimento pedimento = pedimentoBLL.Select(int.Parse(lblIdDocument.Text));
                        int idTipoOperacion = -1;
                        if (pedimento != null)
                            idTipoOperacion = pedimento.TipoOperacion;

                        urlForm = "../../Formas/Prepedimento.aspx?IdPrepedimento=" + lblIdDocument.Text + "&IdTipoOperacion=" + idTipoOperacion.ToString();
                        break;
                    case "COR":
                        urlForm = "../../Formas/CertificadOrigen.aspx?IdCertificadoOrigen=" + lblIdDocument.Text;
                        break;
                    case "SEI":
                        urlForm = "Pag_AddSaleInvoice.aspx?MasterType=pop&IdInvoice=" + lblIdDocument.Text;
                        break;
                    case "SOR":
                        urlForm = "../../Formas/OrdenesCompra.aspx?TipoOrden=V&IdOrden=" + lblIdDocument.Text;
                        break;
                    case "AOR":
                        urlForm = "../../Formas/AffidavitOrigen.aspx?IdAffidavitOrigen=" + lblIdDocument.Text;
                        break;
                    case "LBE":
                        urlForm = "Pag_AddPurchaseInvoice.aspx?SCM=2&IdInvoice=" + lblIdDocument.Text;
                        break;
                }

                // A type code without a case leaves urlForm empty, so window.open is called with
                // an empty address.
                lkbDocument.OnClientClick = "window.open('" + urlForm + "', 'ReleaseCharts', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=530'); return false;";
            }
        }

        /// <summary>
        /// Calls whe we want to remove one or several documents
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void btnRemoveDocuments_Click(object sender, EventArgs e)
        {
            // For each checked row, removes the document from LstAllDocuments and its files from
            // LstAllFiles, using the ids in the hidden fields of the third cell. DocumentList then
            // redraws the grid once, at the end.
            for (int i = 0; i < obgDocuments.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)((TableRow)obgDocuments.Rows[i]).Cells[2].FindControl("cbRemove");
                if (cb.Checked)
                {
                    HiddenField hdnIdDoc = (HiddenField)((TableRow)obgDocuments.Rows[i]).Cells[2].FindControl("hdnIdDoc");
                    HiddenField hdnDocType = (HiddenField)((TableRow)obgDocuments.Rows[i]).Cells[2].FindControl("hdnDocType");
                    int iIdDoc = int.Parse(hdnIdDoc.Value);
                    string iDocType = hdnDocType.Value;

                    RemoveDocumentSelected(iIdDoc, iDocType);
                    DeleteRowDocumentFiles(iIdDoc, iDocType);
                }
            }

            DocumentList();
        }

        /// <summary>
        /// Calls when wee want to generate one or several documents
        /// </summary>
        /// <param name="sender">Object that rises the event</param>
        /// <param name="e">Event description</param>
        protected void btnGenerateDocuments_Click(object sender, EventArgs e)
        {
            // For each row checked in the Generate column, creates PDF attachments for that
            // document according to its type code and attaches only those not already on file.
            // Types whose case is empty get nothing. After the loop both lists are cleared and the
            // documents are reloaded, so the new files appear.
            for (int i = 0; i < obgDocuments.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)((TableRow)obgDocuments.Rows[i]).Cells[5].FindControl("cbGenerate");
                if (cb.Checked)
                {
                    HiddenField hdnIdDoc = (HiddenField)((TableRow)obgDocuments.Rows[i]).Cells[5].FindControl("hdnIdDoc2");
                    HiddenField hdnDocType = (HiddenField)((TableRow)obgDocuments.Rows[i]).Cells[5].FindControl("hdnDocType2");

                    AttachedFileBLL attachedFileBLL = new AttachedFileBLL(getLoginInfo());
                    DocumentGeneralType dgt = Document.GetEnum(hdnDocType.Value);
                    AttachmentTypeBLL attTypeBLL = new AttachmentTypeBLL(getLoginInfo());

                    #region FACTURA, VIRTUAL, LISTA DE EMPAQUE

                    // Used by the PIN and SEI cases to ask, through
                    // InvoiceRelatedVirtualPedimento, whether the invoice's VirtualInvoice PDF
                    // should be generated.
                    FacturaBLL fBLL = new FacturaBLL(li);

                    #endregion FACTURA, VIRTUAL, LISTA DE EMPAQUE

                    int iIdDoc = int.Parse(hdnIdDoc.Value);
                    byte[] attachment = null;
                    // One timestamp per row. Several steps below refresh it just before naming
                    // their file, while others reuse the current value.
                    string dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    string fileName = string.Empty;
                    string prefix = string.Empty;

                    bool virtualPedimento = false;

                    switch (hdnDocType.Value)
                    {
                        #region ORDEN COMPRA

                        case "POR":
                            OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(li);
                            OrdenCompra ordenCompra = new OrdenCompra();
                            ordenCompra = ordenCompraBLL.Select(iIdDoc);
                            // Prefix for the attachment key "Order". The file name is prefix +
                            // order number + "PurchaseOrder" + timestamp + ".pdf", and nothing is
                            // attached when the order is not found.
                            prefix = attTypeBLL.IsNUllorEmptyPrex("Order");
                            if (ordenCompra != null)
                            {
                                attachment = attachedFileBLL.GetOrden(iIdDoc);
                                fileName = prefix + ordenCompra.NumeroOrden + "PurchaseOrder" + dateTime + ".pdf";
                                AttachFiles(dgt, iIdDoc, "Order", attachment, fileName);
                            }
                            break;

                        #endregion ORDEN COMPRA

                        #region Factura Compra

                        case "PIN":
                            {
                            FacturaCompraBLL cBLL = new FacturaCompraBLL(li);
                            FacturaCompra cFactura = new FacturaCompra();
                            cFactura = cBLL.Select(iIdDoc);
                            prefix = attTypeBLL.IsNUllorEmptyPrex("Invoice");

                            if (cFactura != null)
                            {
                                // Invoice PDFs are generated only when Status is '1' and
                                // IndicadorEstado is "F". Invoice, InvoiceUS and PackingList are
                                // each looked up by document id, code and enumerated key, and
                                // generated only when no such attachment exists, so running
                                // Generate twice does not duplicate them.
                                if (cFactura.Status == '1' && cFactura.IndicadorEstado == "F")
                                {
                                    #region Validacion de Factura MX
                                    AttachedFileBLL riMX = new AttachedFileBLL(li);
                                    AttachedFile fileMX = new AttachedFile() { DocumentType_String = "PIN" };
                                    AttachedFile file2MX = new AttachedFile() { DocumentType_String = "PIN" };
                                    fileMX.DocumentID = iIdDoc;
                                    fileMX.Code = "PIN";
                                    fileMX.EnumeratedKey = "Invoice";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);

                                    if (file2MX == null)
                                    {
                                        attachment = attachedFileBLL.GetInvoiceMX(iIdDoc);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefix + cFactura.NumeroFactura + "PurchaseInvoice" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "Invoice", attachment, fileName);
                                    }
                                    #endregion

                                    #region Validacion de Factura US
                                    fileMX.EnumeratedKey = "InvoiceUS";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        attachment = attachedFileBLL.GetInvoiceUS(iIdDoc);
                                        fileName = prefix + cFactura.NumeroFactura + "PurchaseInvoiceUS" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "InvoiceUS", attachment, fileName);
                                    }
                                    #endregion

                                    #region Validacion de Lista Empaque
                                    fileMX.EnumeratedKey = "PackingList";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        attachment = attachedFileBLL.GetListaEmpaque(iIdDoc);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefix + cFactura.NumeroFactura + "PackingList" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "PackingList", attachment, fileName);
                                    }
                                    #endregion

                                    #region Validacion de Factura Virtual
                                    // The VirtualInvoice PDF is added only when
                                    // InvoiceRelatedVirtualPedimento returns true, and again only
                                    // when it is missing.
                                    virtualPedimento = fBLL.InvoiceRelatedVirtualPedimento(iIdDoc);
                                    if (virtualPedimento == true) // Si fue usando para un virtualPedimento, entonces genera PDF factura virtual
                                    {
                                        fileMX.EnumeratedKey = "VirtualInvoice";
                                        file2MX = null;
                                        file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);

                                        if (file2MX == null)
                                        {
                                            attachment = attachedFileBLL.GetFacturaVirtual(iIdDoc);
                                            dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                            fileName = prefix + cFactura.NumeroFactura + "VirtualInvoice" + dateTime + ".pdf";
                                            AttachFiles(dgt, iIdDoc, "VirtualInvoice", attachment, fileName);
                                        }
                                    }
                                    #endregion
                                }
                            }
                            }
                            break;
                        #endregion

                        #region Documento de Transporte
                        case "TDO":
                            DocumentoTransporteBLL dtBLL = new DocumentoTransporteBLL(li);
                            DocumentoTransporte dtDocumento = new DocumentoTransporte();
                            prefix = attTypeBLL.IsNUllorEmptyPrex("TransportDocument");
                            dtDocumento = dtBLL.Select(iIdDoc);
                            // The transport document file is named after its Guia1 value, and
                            // nothing is attached when the record is not found.
                            if (dtDocumento != null)
                            {
                                attachment = attachedFileBLL.GetDocumentoTransporte(iIdDoc);
                                fileName = prefix + dtDocumento.Guia1 + "TransportDocument" + dateTime + ".pdf";
                                AttachFiles(dgt, iIdDoc, "TransportDocument", attachment, fileName);
                            }
                            break;
                        #endregion

                        #region Recepcion YMS
                        // YRE, WRE, PQU, LPO, LBI, COR, AOR, LBE and MOV have no generation step;
                        // checking them only leads to the reload after the loop.
                        case "YRE":

                            break;
                        #endregion

                        #region Recepcion WMS
                        case "WRE":

                            break;
                        #endregion

                        #region Cotizaciones
                        case "PQU":

                            break;
                        #endregion

                        #region Orden de Compra Logística
                        case "LPO":

                            break;
                        #endregion

                        #region Cross Docks
                        case "CRE":
                            CargoReleaseBLL crBLL = new CargoReleaseBLL(li);
                            CargoRelease claseCR = new CargoRelease();
                            claseCR = crBLL.Select(iIdDoc);
                            prefix = attTypeBLL.IsNUllorEmptyPrex("CrossDockDocument");
                            // Cargo release files are named after claseCR.Number and attached
                            // under the key "CrossDockDocument".
                            if (claseCR != null)
                            {
                                attachment = attachedFileBLL.GetCargoRelease(iIdDoc);
                                fileName = prefix + claseCR.Number + "CrossDock" + dateTime + ".pdf";
                                AttachFiles(dgt, iIdDoc, "CrossDockDocument", attachment, fileName);
                            }
                            break;
                        #endregion

                        #region Factura Logística
                        case "LBI":

                            break;
                        #endregion

                        #region PrepedimentoCompleto
                        case "GALDARIO":
                            {
                            PedimentoBLL ppBLL = new PedimentoBLL(li);
                            Pedimento ppPedi = new Pedimento();
                            ppPedi = ppBLL.Select(iIdDoc);
                            // Generates only for forms with Estatus 'C' that have partidas. The
                            // complete and simplified PDFs, the spreadsheet and the value manifest
                            // are each looked up by enumerated key and created only when missing.
                            if (ppPedi.Estatus == 'C')
                            {
                                if (ppBLL.HasPartidas(iIdDoc))
                                {
                                    //Validacion Completo
                                    AttachedFileBLL riMX = new AttachedFileBLL(li);
                                    AttachedFile fileMX = new AttachedFile() { DocumentType_String = "GALDARIO" };
                                    AttachedFile file2MX = new AttachedFile() { DocumentType_String = "GALDARIO" };
                                    fileMX.DocumentID = iIdDoc;
                                    fileMX.Code = "GALDARIO";
                                    fileMX.EnumeratedKey = "ImportExportForm";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        prefix = attTypeBLL.IsNUllorEmptyPrex("ImportExportForm");
                                        attachment = attachedFileBLL.GetPedimentoComplete(iIdDoc);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefix + ppPedi.NumeroPedimento + "Complete" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "ImportExportForm", attachment, fileName);
                                    }

                                    //Validacion Simplificado
                                    fileMX.EnumeratedKey = "ImportExportFormSimplified";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        string prefixSimplificado = attTypeBLL.IsNUllorEmptyPrex("ImportExportFormSimplified");
                                        attachment = attachedFileBLL.GetPedimentoSimplified(iIdDoc);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefixSimplificado + ppPedi.NumeroPedimento + "Simplified" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "ImportExportFormSimplified", attachment, fileName);
                                    }

                                    //Validacion COVE
                                    if (ppPedi.Consolidated)
                                    {
                                        // A consolidated form gets one COVE PDF per remesa. Each
                                        // one is tied back to its remesa through
                                        // InsertObjectAttachedFileRemesa, and a remesa that
                                        // already has a link is skipped. The same finder object is
                                        // reused across the loop, with only IdRemesa and
                                        // IdAttachedFile changing.
                                        RemesaBLL rBLL = new RemesaBLL(li);
                                        IList<Remesa> lstRemesas = new List<Remesa>();
                                        lstRemesas = rBLL.SelectRemesasXIdPrepedimento(iIdDoc);
                                        if (lstRemesas.Count > 0)
                                        {
                                            AttachedFileRemesaBLL bll = new AttachedFileRemesaBLL();
                                            AttachedFileRemesaFinder finder = new AttachedFileRemesaFinder();
                                            AttachedFileRemesa afr = new AttachedFileRemesa();
                                            prefix = attTypeBLL.IsNUllorEmptyPrex("COVE");
                                            finder.IdPrepedimento = iIdDoc;
                                            foreach (Remesa item in lstRemesas)
                                            {
                                                finder.IdRemesa = item.IdRemesa;
                                                afr = null;
                                                afr = bll.SelectObjectAttachedFileRemesa(finder);

                                                if (afr == null)
                                                {
                                                    attachment = attachedFileBLL.GetAvisoConsolidado(item.IdRemesa);
                                                    dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                    fileName = prefix + "Remesa" + item.Number + dateTime + ".pdf";
                                                    // AttachedFiles returns the GUID of the stored file,
                                                    // which is used to look up the attached-file id for
                                                    // the link row.
                                                    Guid? fileGUID = AttachedFiles(dgt, iIdDoc, "COVE", attachment, fileName);
                                                    AttachedFile objAttachedFile = attachedFileBLL.SelectAttachedFileByFileGUID(fileGUID.Value);
                                                    finder.IdAttachedFile = objAttachedFile.IdAttachedFile;
                                                    bll.InsertObjectAttachedFileRemesa(finder);
                                                }
                                            }
                                        }
                                    }

                                    //Validacion Hoja Cálculo
                                    fileMX.EnumeratedKey = "SpreadSheet";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        prefix = attTypeBLL.IsNUllorEmptyPrex("SpreadSheet");
                                        attachment = attachedFileBLL.GetHojaCalculo(ppPedi);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefix + ppPedi.NumeroPedimento + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "SpreadSheet", attachment, fileName);
                                    }

                                    fileMX.EnumeratedKey = "ValueManifest";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        prefix = attTypeBLL.IsNUllorEmptyPrex("ValueManifest");
                                        attachment = attachedFileBLL.GetManifestacionValor(iIdDoc);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefix + ppPedi.NumeroPedimento + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "ValueManifest", attachment, fileName);
                                    }


                                    #region MOV'S

                                    //Busca los idsNM del idPedimento a digitalizar
                                    NManifestacionValorBLL mvBLL = new NManifestacionValorBLL(li);
                                    // Value manifests are found through the page's IdPrepedimento
                                    // property rather than the row's iIdDoc, and their files are
                                    // attached to that same id. Each manifest with no linked file
                                    // and with an eDocument gets two PDFs, an acknowledgment and
                                    // the manifest itself. Each is linked through
                                    // InsertObjectAttachedFileMV when the stored file can be read
                                    // back.
                                    IList<int> lstMVs = new List<int>();
                                    lstMVs = mvBLL.SelectNMVbyidPedimento(IdPrepedimento);

                                    //Si hay arreglo de Ids
                                    if (lstMVs.Count > 0)
                                    {
                                        AttachedFileMV finderMV = new AttachedFileMV();
                                        AttachedFileMV afrMV = new AttachedFileMV();
                                        AttachedFileMVBLL bllMV = new AttachedFileMVBLL(li);
                                        NManifestacionValor finderNM = new NManifestacionValor();
                                        NManifestacionValorBLL bllNM = new NManifestacionValorBLL(li);
                                        //Valida por cada MOv del prepedimento
                                        foreach (int item in lstMVs)
                                        {
                                            finderMV.IdNManifestacionValor = item;
                                            finderMV.IdPrepedimento = IdPrepedimento;

                                            afrMV = null;
                                            afrMV = bllMV.SelectObjectAttachedFileMV(finderMV);
                                            //Si no esta adjuntado el archivo lo pasa al finder
                                            if (afrMV == null)
                                            {
                                                finderNM = bllNM.SelectObjNManifestacionValorById(item);
                                                //Si el MOV tiene EDocument entra
                                                if (!string.IsNullOrEmpty(finderNM.eDocument))
                                                {
                                                    #region Acuse

                                                    prefix = attTypeBLL.IsNUllorEmptyPrex("MOVAcknowledgment");
                                                    attachment = attachedFileBLL.GetMVA(item);
                                                    dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                    fileName = prefix + finderNM.eDocument + dateTime + ".pdf";
                                                    Guid? fileGUID = AttachedFiles(dgt, IdPrepedimento, "MOVAcknowledgment", attachment, fileName);
                                                    AttachedFile objAttachedFile = attachedFileBLL.SelectAttachedFileByFileGUID(fileGUID.Value);
                                                    if (objAttachedFile != null)
                                                    {
                                                        finderMV.IdAttachedFile = objAttachedFile.IdAttachedFile;
                                                        bllMV.InsertObjectAttachedFileMV(finderMV);
                                                    }
                                                    #endregion
                                                    #region MOV

                                                    prefix = attTypeBLL.IsNUllorEmptyPrex("ValueManifest");
                                                    attachment = attachedFileBLL.GetMVD(item);
                                                    dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                    fileName = prefix + finderNM.eDocument + dateTime + ".pdf";
                                                    Guid? fileGUID2 = AttachedFiles(dgt, IdPrepedimento, "ValueManifest", attachment, fileName);
                                                    AttachedFile objAttachedFile2 = attachedFileBLL.SelectAttachedFileByFileGUID(fileGUID2.Value);
                                                    if (objAttachedFile2 != null)
                                                    {
                                                        finderMV.IdAttachedFile = objAttachedFile2.IdAttachedFile;
                                                        bllMV.InsertObjectAttachedFileMV(finderMV);
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }
                                    }

                                    #endregion MOV'S


                                    #region DODA

                                    // For each DODA detail not yet linked, a PDF is generated only
                                    // when the DODA has an IntegrationNumber. It is named after
                                    // TransactionNumber and linked through
                                    // InsertObjectAttachedFileDODA.
                                    DODADetailBLL bllDODA = new DODADetailBLL(li);
                                    IList<DODADetail> listDODA = new List<DODADetail>();
                                    listDODA = bllDODA.SelectDodaByPedimento(iIdDoc);
                                    if (listDODA.Count > 0)
                                    {
                                        AttachedFileDODA fileDODA = new AttachedFileDODA();
                                        AttachedFileDODA file2DODA = new AttachedFileDODA();
                                        AttachedFileDODABLL bFileDODA = new AttachedFileDODABLL(li);
                                        DODA dda = new DODA();
                                        DODABLL dist = new DODABLL(li);
                                        foreach (var item in listDODA)
                                        {
                                            fileDODA.IdDoda = item.IdDODA;
                                            fileDODA.IdPrepedimento = item.IdPrepedimento;

                                            file2DODA = null;
                                            file2DODA = bFileDODA.SelectObjectAttachedFileDODA(fileDODA);

                                            if (file2DODA == null)
                                            {
                                                dda = dist.Select(item.IdDODA);
                                                if (!string.IsNullOrEmpty(dda.IntegrationNumber))
                                                {

                                                    prefix = attTypeBLL.IsNUllorEmptyPrex("DODA");
                                                    attachment = attachedFileBLL.GetDODA(item.IdDODA);
                                                    dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                    fileName = prefix + dda.TransactionNumber + dateTime + ".pdf";
                                                    Guid? fileGUID2 = AttachedFiles(dgt, iIdDoc, "DODA", attachment, fileName);
                                                    AttachedFile objAttachedFile2 = attachedFileBLL.SelectAttachedFileByFileGUID(fileGUID2.Value);
                                                    if (objAttachedFile2 != null)
                                                    {
                                                        fileDODA.IdAttachedFile = objAttachedFile2.IdAttachedFile;
                                                        bFileDODA.InsertObjectAttachedFileDODA(fileDODA);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    #endregion DODA

                                    #region LISTA DOCUMENTO

                                    // Each document list of the form that is not yet linked gets a
                                    // PDF named after its Folio, linked through
                                    // InsertObjectAttachedFileListDocument.
                                    ListDocumentDetailBLL bllLDetail = new ListDocumentDetailBLL(li);
                                    IList<ListDocumentDetail> listLDetail = new List<ListDocumentDetail>();
                                    listLDetail = bllLDetail.GetIdListDocumentByPedimento(iIdDoc);
                                    if (listLDetail.Count > 0)
                                    {
                                        AttachedFileListDocument fileLD = new AttachedFileListDocument();
                                        AttachedFileListDocument file2LD = new AttachedFileListDocument();
                                        AttachedFileListDocumentBLL bFileLD = new AttachedFileListDocumentBLL(li);
                                        ListDocument ld = new ListDocument();
                                        ListDocumentBLL ldBLL = new ListDocumentBLL(li);
                                        foreach (var item in listLDetail)
                                        {
                                            fileLD.IdListDocument = item.IdListDocument;
                                            fileLD.IdPrepedimento = item.IdPrepedimento;
                                            file2LD = null;
                                            file2LD = bFileLD.SelectObjectAttachedFileListDocument(fileLD);

                                            if (file2LD == null)
                                            {
                                                prefix = attTypeBLL.IsNUllorEmptyPrex("ListOfDocuments");
                                                attachment = attachedFileBLL.GetRelacionDocumentos(item.IdPrepedimento, item.IdListDocument);
                                                ld = ldBLL.SelectListDocumentByIdListDocument(item.IdListDocument);
                                                dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                fileName = prefix + ld.Folio + dateTime + ".pdf";
                                                Guid? fileGUID2 = AttachedFiles(dgt, iIdDoc, "ListOfDocuments", attachment, fileName);
                                                AttachedFile objAttachedFile2 = attachedFileBLL.SelectAttachedFileByFileGUID(fileGUID2.Value);
                                                if (objAttachedFile2 != null)
                                                {
                                                    fileLD.IdAttachedFile = objAttachedFile2.IdAttachedFile;
                                                    bFileLD.InsertObjectAttachedFileListDocument(fileLD);
                                                }
                                            }
                                        }
                                    }

                                    #endregion LISTA DOCUMENTO

                                }
                            }
                            }
                            break;
                        #endregion

                        #region CO
                        case "COR":

                            break;
                        #endregion

                        #region ORDEN VENTA
                        case "SOR":
                            // Same as POR, also using GetOrden and the "Order" key, but the file
                            // name uses "SalesOrder".
                            OrdenVentaBLL ovBLL = new OrdenVentaBLL(li);
                            OrdenVenta ovOrden = new OrdenVenta();
                            ovOrden = ovBLL.Select(iIdDoc);
                            prefix = attTypeBLL.IsNUllorEmptyPrex("Order");
                            if (ovOrden != null)
                            {
                                attachment = attachedFileBLL.GetOrden(iIdDoc);
                                fileName = prefix + ovOrden.NumeroOrden + "SalesOrder" + dateTime + ".pdf";
                                AttachFiles(dgt, iIdDoc, "Order", attachment, fileName);
                            }
                            break;
                        #endregion


                        #region SALE INVOICE, US, PACKINGLIST
                        case "SEI":
                            {
                            // Mirrors the PIN case with sales-invoice file names: the same Status
                            // and IndicadorEstado gate, the same missing-only checks per key, and
                            // the same virtual-invoice step.
                            FacturaVentaBLL fvBLL = new FacturaVentaBLL(li);
                            FacturaVenta visFactura = new FacturaVenta();
                            visFactura = fvBLL.Select(iIdDoc);
                            prefix = attTypeBLL.IsNUllorEmptyPrex("Invoice");

                            if (visFactura != null)
                            {
                                if (visFactura.Status == '1' && visFactura.IndicadorEstado == "F")
                                {
                                    #region Validacion de Factura
                                    AttachedFileBLL riMX = new AttachedFileBLL(li);
                                    AttachedFile fileMX = new AttachedFile() { DocumentType_String = "SEI" };
                                    AttachedFile file2MX = new AttachedFile() { DocumentType_String = "SEI" };
                                    fileMX.DocumentID = iIdDoc;
                                    fileMX.Code = "SEI";
                                    fileMX.EnumeratedKey = "Invoice";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);

                                    if (file2MX == null)
                                    {
                                        attachment = attachedFileBLL.GetInvoiceMX(iIdDoc);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefix + visFactura.NumeroFactura + "SalesInvoice" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "Invoice", attachment, fileName);
                                    }
                                    #endregion

                                    #region Validacion de Factura US
                                    fileMX.EnumeratedKey = "InvoiceUS";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        attachment = attachedFileBLL.GetInvoiceUS(iIdDoc);
                                        fileName = prefix + visFactura.NumeroFactura + "SalesInvoiceUS" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "InvoiceUS", attachment, fileName);
                                    }
                                    #endregion

                                    #region Validacion de Lista Empaque
                                    fileMX.EnumeratedKey = "PackingList";
                                    file2MX = null;
                                    file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);
                                    if (file2MX == null)
                                    {
                                        attachment = attachedFileBLL.GetListaEmpaque(iIdDoc);
                                        dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        fileName = prefix + visFactura.NumeroFactura + "PackingList" + dateTime + ".pdf";
                                        AttachFiles(dgt, iIdDoc, "PackingList", attachment, fileName);
                                    }
                                    #endregion

                                    #region Validacion de Factura Virtual
                                    virtualPedimento = fBLL.InvoiceRelatedVirtualPedimento(iIdDoc);
                                    if (virtualPedimento == true) // Si fue usando para un virtualPedimento, entonces genera PDF factura virtual
                                    {
                                        fileMX.EnumeratedKey = "VirtualInvoice";
                                        file2MX = null;
                                        file2MX = riMX.SelectAttachedFileByIdFacturaCodeEnumeratedKey(fileMX);

                                        if (file2MX == null)
                                        {
                                            attachment = attachedFileBLL.GetFacturaVirtual(iIdDoc);
                                            dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                            fileName = prefix + visFactura.NumeroFactura + "VirtualInvoice" + dateTime + ".pdf";
                                            AttachFiles(dgt, iIdDoc, "VirtualInvoice", attachment, fileName);
                                        }
                                    }
                                    #endregion
                                }
                            }
                            }
                            break;
                        #endregion

                        #region AFFIDAVIT

                        case "AOR":

                            break;
                        #endregion

                        #region Logistica Extra Charges
                        case "LBE":

                            break;
                        #endregion

                        #region MOV
                        case "MOV":

                            break;
                        #endregion MOV

                    }
                }
            }

            // Clears both stored lists so the reload starts empty, then reloads the same way a
            // type change does; Document_Select re-adds the document from the autocomplete.
            LstAllDocuments.Clear();
            LstAllFiles.Clear();

            if (!string.IsNullOrEmpty(Request.QueryString["IdImportExportForm"]))
            {
                LoadImportExportAttachments();
            }
            else
            {
                Document_Select(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Removes a document from the grid LstAllDocuments
        /// </summary>
        /// <param name="idDocument">Id of document</param>
        /// <param name="documentType">Type of document</param>
        protected void RemoveDocumentSelected(int idDocument, string documentType)
        {
            // Removes the first entry that matches both id and type code. The break right after
            // RemoveAt is required, because continuing a foreach over a list that was just changed
            // throws InvalidOperationException.
            int listIndex = 0;
            foreach (AttachedFile item in LstAllDocuments)
            {
                if (idDocument == item.DocumentID && documentType == item.DocumentType_String)
                {
                    LstAllDocuments.RemoveAt(listIndex);
                    break;
                }

                listIndex++;
            }
        }

        /// <summary>
        /// Lógica de detección de eventos para poder visualizar los documentos
        /// relacionados a un documento seleccionado.
        /// </summary>
        /// <param name="lstDocSelected">Archivos del documento seleccionado</param>
        /// <param name="idDocument">Id del documento</param>
        /// <param name="docType">Tipo de documento</param>
        protected void GetAllRelated(IList<AttachedFile> lstDocSelected, int idDocument, string docType)
        {
            // Looks up the event records linked to the selected document and adds each linked
            // document to LstAllDocuments. It then appends the files found through those events to
            // lstDocSelected and fills both grids.
            EventManagementBLL eventManagementBLL = new EventManagementBLL(getLoginInfo());
            IList<EventManagement> lstEventManagement = new List<EventManagement>();
            AttachedFileBLL attachedFileBLL = new AttachedFileBLL(getLoginInfo());
            IList<AttachedFile> lstAttachedFiles = new List<AttachedFile>();
            AttachedFile afile;

            DocumentGeneralType dgt = Document.GetEnum(docType);
            EventManagementFinder em = eventManagementBLL.GetFinder(dgt, idDocument);
            lstEventManagement = eventManagementBLL.Select(em);

            if (lstEventManagement.Count > 0)
            {
                foreach (EventManagement item in lstEventManagement)
                {
                    // Blanks the field that refers to the selected document's own kind, so the
                    // document is not added again as its own relative. For example, selecting an
                    // Order clears IdOrder and OrderNumber on every record. Types with no case
                    // clear nothing.
                    switch (dgt)
                    {
                        case DocumentGeneralType.Order:
                        case DocumentGeneralType.CargoRelease:
                        case DocumentGeneralType.LogisticBilling:
                            item.IdOrder = -1;
                            item.OrderNumber = string.Empty;
                            break;
                        case DocumentGeneralType.Invoice:
                        case DocumentGeneralType.QuoteSale:
                        case DocumentGeneralType.QuotePurchase:
                        case DocumentGeneralType.OriginalCertificate:
                            item.IdInvoice = -1;
                            item.InvoiceNumber = string.Empty;
                            break;
                        case DocumentGeneralType.BL:
                            item.IdBL = -1;
                            item.BLNumber = string.Empty;
                            break;
                        case DocumentGeneralType.YMS:
                            item.IdCargoRelease = -1;
                            item.CargoReleaseNumber = string.Empty;
                            break;
                        case DocumentGeneralType.YardVehicleExit:
                            item.IdYMS = -1;
                            item.YMSNumber = string.Empty;
                            break;
                        case DocumentGeneralType.WMS:
                            item.IdWMS = -1;
                            item.WMSNumber = string.Empty;
                            break;
                        case DocumentGeneralType.Pedimento:
                            item.IdPrepediment = -1;
                            item.PrepedimentNumber = string.Empty;
                            break;
                    }

                    string typeOrderInvoice = string.Empty;
                    // Every id that is still positive becomes a related-document row, and
                    // AddToLstAllDocuments skips id/type pairs already listed.
                    if (item.IdOrder > 0)
                    {
                        afile = new AttachedFile();

                        //Define if is invoice or order
                        typeOrderInvoice = attachedFileBLL.typeOrderInvoice(item.IdOrder, "Order");

                        // The type code comes from typeOrderInvoice rather than a fixed value, and
                        // the displayed document name is then derived from that code.
                        afile.DocumentType_String = typeOrderInvoice;
                        afile.DocumentID = item.IdOrder;
                        afile.DocumentNumber = item.OrderNumber;
                        afile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(afile.DocumentType_String));

                        AddToLstAllDocuments(afile);
                    }

                    if (item.IdInvoice > 0)
                    {
                        afile = new AttachedFile();

                        //Define if is invoice or order
                        typeOrderInvoice = attachedFileBLL.typeOrderInvoice(item.IdInvoice, "Invoice");

                        afile.DocumentType_String = typeOrderInvoice;
                        afile.DocumentID = item.IdInvoice;
                        afile.DocumentNumber = item.InvoiceNumber;
                        afile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(afile.DocumentType_String));

                        AddToLstAllDocuments(afile);
                    }

                    if (item.IdBL > 0)
                    {
                        afile = new AttachedFile();
                        // The BL, YMS, YardVehicleExit, WMS and Pedimento rows use the enum name
                        // as their type code. An empty BL number is shown as the localized
                        // transport-document label.
                        afile.DocumentType_String = DocumentGeneralType.BL.ToString();
                        afile.DocumentID = item.IdBL;
                        afile.DocumentNumber = string.IsNullOrEmpty(item.BLNumber) ? Resources.SupplyTrack.TransportDocument : item.BLNumber;
                        afile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(afile.DocumentType_String));

                        AddToLstAllDocuments(afile);
                    }

                    if (item.IdCargoRelease > 0)
                    {
                        afile = new AttachedFile();
                        // The cargo-release id is stored under the YMS type code.
                        afile.DocumentType_String = DocumentGeneralType.YMS.ToString();
                        afile.DocumentID = item.IdCargoRelease;
                        afile.DocumentNumber = item.CargoReleaseNumber;
                        afile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(afile.DocumentType_String));

                        AddToLstAllDocuments(afile);
                    }

                    if (item.IdYMS > 0)
                    {
                        afile = new AttachedFile();
                        afile.DocumentType_String = DocumentGeneralType.YardVehicleExit.ToString();
                        afile.DocumentID = item.IdYMS;
                        afile.DocumentNumber = item.YMSNumber;
                        afile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(afile.DocumentType_String));

                        AddToLstAllDocuments(afile);
                    }

                    if (item.IdWMS > 0)
                    {
                        afile = new AttachedFile();
                        afile.DocumentType_String = DocumentGeneralType.WMS.ToString();
                        afile.DocumentID = item.IdWMS;
                        afile.DocumentNumber = item.WMSNumber;
                        afile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(afile.DocumentType_String));

                        AddToLstAllDocuments(afile);
                    }

                    if (item.IdPrepediment > 0)
                    {
                        afile = new AttachedFile();
                        afile.DocumentType_String = DocumentGeneralType.Pedimento.ToString();
                        afile.DocumentID = item.IdPrepediment;
                        afile.DocumentNumber = item.PrepedimentNumber;
                        afile.DocumentString = SupplyTrack.Objects.Document.GetDocumentName(SupplyTrack.Objects.Document.GetEnum(afile.DocumentType_String));

                        AddToLstAllDocuments(afile);
                    }
                }

                // The file lookup runs only when event records exist; otherwise lstDocSelected
                // keeps just the selected document's files.
                lstAttachedFiles = attachedFileBLL.SelectDocsFromEvents(lstEventManagement);
            }

            foreach (AttachedFile item in lstAttachedFiles)
            {
                lstDocSelected.Add(item);
            }

            // The documents are shown before the files grid is filled, because fillGridView reads
            // the first document row.
            DocumentList();
            fillGridView(lstDocSelected);
        }

        /// <summary>
        /// Adds a document to the LstAllDocuments
        /// </summary>
        /// <param name="obj">Document to be added to the list</param>
        private void AddToLstAllDocuments(AttachedFile obj)
        {
            // Adds the document only when no entry has the same DocumentID and type code; exists
            // stays true while no match is found.
            bool exists = true;

            foreach (AttachedFile item in LstAllDocuments)
            {
                if (item.DocumentID == obj.DocumentID && item.DocumentType_String == obj.DocumentType_String)
                {
                    exists = false;
                    break;
                }
            }

            if (exists)
                LstAllDocuments.Add(obj);
        }

        /// <summary>
        /// Verifies if the object already exists in the list before adding it
        /// </summary>
        /// <param name="obj">AttachedFile object</param>
        private void AddToLstAllFiles(AttachedFile obj)
        {
            // Deduplicates by FileGUID alone, so the same file reached through two documents
            // appears only once.
            bool exists = true;

            foreach (AttachedFile item in LstAllFiles)
            {
                if (obj.FileGUID == item.FileGUID)
                {
                    exists = false;
                    break;
                }
            }
            if (exists)
                LstAllFiles.Add(obj);
        }

        /// <summary>
        /// Import export form Attachments
        /// </summary>
        protected void LoadImportExportAttachments()
        {
            // Parses the form id from the query string; int.Parse throws on non-numeric text, and
            // callers reach this only when the value is not empty. A found form fills the
            // import/export autocomplete, selects GALDARIO with related documents set to "Y" and
            // loads the grids. If the form is not found, nothing changes.
            Pedimento objPedi = new Pedimento();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
            int id = int.Parse(Request.QueryString["IdImportExportForm"]);
            objPedi = pedimentoBLL.Select(id);
            if (objPedi != null)
            {
                acImportExport.valueID = id.ToString();
                acImportExport.Text = objPedi.NumeroPedimento;
                ddlDocType.SelectedValue = "GALDARIO";
                rblAllDocs.SelectedValue = "Y";
                ShowAutocompleteControl();
                LoadAttachments();
                Document_Select(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Digitaliza documentos al VUCEM.
        /// </summary>
        /// <param name="sender">Objeto que genera el evento.</param>
        /// <param name="e">Recurso para el evento.</param>
        protected void btnDigitalizar_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the first company key of the user's company, with Tipo set to "C". With a
                // numeric form id in the query string, RFCsConsulta is first set from GetRFCAA for
                // that form; otherwise the key is used as read. Any error is shown in red in
                // lblVUCEMMessages.
                CompanyKeyDAL daoCompanyKey = new CompanyKeyDAL();
                IList<CompanyKey> companyKeys = daoCompanyKey.SelectAllCompanyKey(new CompanyKeyFinder { IdCompany = li.IdCompany });
                companyKeys[0].Tipo = "C";
                int iIdPrepedimento;
                if (int.TryParse(Request.QueryString["IdImportExportForm"], out iIdPrepedimento))
                {
                    CompanyKeyBLL bllCompanyKey = new CompanyKeyBLL();
                    if (companyKeys != null && companyKeys.Count > 0)
                    {
                        companyKeys[0].RFCsConsulta = bllCompanyKey.GetRFCAA(iIdPrepedimento);
                        Digitalizar(companyKeys[0]);
                    }
                }
                else
                {
                    CompanyKeyBLL bllCompanyKey = new CompanyKeyBLL();
                    if (companyKeys != null && companyKeys.Count > 0)
                    {
                        Digitalizar(companyKeys[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                lblVUCEMMessages.Text = ex.Message;
                lblVUCEMMessages.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Consume el WS para digitalización de fiel
        /// </summary>
        /// <param name="sender">Objeto que genera el evento.</param>
        /// <param name="e">Recurso para el evento.</param>
        protected void btnDigitalizarFielPedimento_Click(object sender, EventArgs e)
        {
            // Digitalizes with the key that SelectFielFromAALikeCompanyKey returns for the form
            // when the page has a form id. For MOV with a positive Id it uses the key from
            // SelectFielFromMOVLikeCompanyKey instead, and both paths run if both conditions hold.
            // A choice in rblRFC overrides the consulted RFC and sets Tipo to "A".
            try
            {
                int iIdPrepedimento;
                if (int.TryParse(Request.QueryString["IdImportExportForm"], out iIdPrepedimento))
                {
                    CompanyKeyBLL bllCompanyKey = new CompanyKeyBLL();
                    IList<CompanyKey> companyKeys = bllCompanyKey.SelectFielFromAALikeCompanyKey(iIdPrepedimento);
                    if (companyKeys != null && companyKeys.Count > 0)
                    {
                        if (rblRFC.SelectedIndex >= 0)
                        {
                            companyKeys[0].RFCsConsulta = rblRFC.SelectedValue;
                            companyKeys[0].Tipo = "A";
                        }
                        Digitalizar(companyKeys[0]);
                    }
                }
                if (Id > 0 && DT == "MOV")
                {
                    CompanyKeyBLL bllCompanyKey = new CompanyKeyBLL();
                    IList<CompanyKey> companyKeys = bllCompanyKey.SelectFielFromMOVLikeCompanyKey(Id);
                    if (companyKeys != null && companyKeys.Count > 0)
                    {
                        if (rblRFC.SelectedIndex >= 0)
                        {
                            companyKeys[0].RFCsConsulta = rblRFC.SelectedValue;
                            companyKeys[0].Tipo = "A";
                        }
                        Digitalizar(companyKeys[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                lblVUCEMMessages.Text = ex.Message;
                lblVUCEMMessages.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Digitaliza al VUCEM
        /// </summary>
        /// <param name="key">Objeto con la llave</param>
        private void Digitalizar(CompanyKey key)
        {
            // Sends each checked file of grdDocFiles to VUCEM with the given key and collects one
            // HTML paragraph per message, red for errors and rejected files and black for other
            // messages. A file is sent only if its name contains ".pdf", its size is above 0 and
            // below 104857600 bytes (100 × 1024 × 1024), and its attachment type maps to a
            // positive VUCEM type.
            string mensaje = "";
            for (int i = 0; i < grdDocFiles.Rows.Count; i++)
            {
                // A fresh message set per row keeps one file's results from repeating under the
                // next; rows that are not sent leave it empty.
                Brimelor.Shared.Tools.ResultMessages msg = new ResultMessages();
                CheckBox chk = (CheckBox)((TableRow)grdDocFiles.Rows[i]).Cells[9].FindControl("cbSelect");
                if (chk.Checked)
                {
                    HiddenField hdnIdAttachedFile = (HiddenField)((TableRow)grdDocFiles.Rows[i]).Cells[10].FindControl("hdnIdAttachedFile");
                    int iiAtachedFile = int.Parse(hdnIdAttachedFile.Value);
                    AttachedFileBLL bllAttachedFile = new AttachedFileBLL(li);
                    AttachedFile f = new AttachedFile();
                    f = bllAttachedFile.Select(iiAtachedFile);
                    AttachmentTypeBLL bllAttachmentTypeVUCEM = new AttachmentTypeBLL(li);
                    int? idAttachmentTypeVUCEM = bllAttachmentTypeVUCEM.SelectAttachmentTypeVUCEM(f.IdAttachmentType);
                    BinaryFileBLL bllBinaryFile = new BinaryFileBLL(li);
                    BinaryFile BF = new BinaryFile();
                    BinaryFile Finder = new BinaryFile();
                    Finder.FileGUID = f.FileGUID;
                    BF = bllBinaryFile.SelectBinaryFileByGUID(Finder);

                    if (BF != null && BF.FileName.ToLower().Contains(".pdf") && BF.FileLength > 0 && BF.FileLength < 104857600)
                    {
                        if (idAttachmentTypeVUCEM != null && idAttachmentTypeVUCEM > 0)
                        {
                            VucemBLL vucemBLL = new VucemBLL(li);
                            msg = vucemBLL.DigitalizarDocumentoVUCEM(idAttachmentTypeVUCEM.Value, f, key);
                        }
                        else
                        {
                            mensaje = mensaje + "<p><font color='red'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + Resources.SupplyTrack.InvalidDocumentType + "\n</font></p>";
                        }
                    }
                    else
                    {
                        mensaje = mensaje + "<p><font color='red'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + Resources.SupplyTrack.InvalidVucemFile + "\n</font></p>";
                    }

                    if (!string.IsNullOrEmpty(msg.ToSimpleList(@"", Brimelor.Shared.Tools.ResultType.Error)))
                        mensaje = mensaje + "<p><font color='red'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + msg.ToSimpleList(@"", Brimelor.Shared.Tools.ResultType.Error) + "\n</font></p>";

                    if (!string.IsNullOrEmpty(msg.ToSimpleList(@"", default(Brimelor.Shared.Tools.ResultType))))
                        mensaje = mensaje + "<p><font color='black'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + msg.ToSimpleList(@"", default(Brimelor.Shared.Tools.ResultType)) + "\n</font></p>";
                }
            }
            // Resetting LstAllFiles makes fillGridView take its reload path and re-read the
            // digitalization data, so the new statuses show. The collected messages are written
            // after the reload.
            LstAllFiles = new List<AttachedFile>();
            Document_Select(new object(), new EventArgs());

            lblVUCEMMessages.Text = mensaje;
        }

        /// <summary>
        /// Adjunta los archivos al documento
        /// </summary>
        /// <param name="doc">Tipo de documento al que se le adjuntara el archivo.</param>
        /// <param name="idDoc">Id del documento.</param>
        /// <param name="fileType">Key del tipo de archivo adjunto.</param>
        /// <param name="fileData">Archivo a adjuntar.</param>
        /// <param name="fileName">Nombre del archivo.</param>
        public void AttachFiles(DocumentGeneralType doc, int idDoc, string fileType, byte[] fileData, string fileName)
        {
            // Resolves the attachment type by key and attaches the bytes as application/pdf only
            // when CanAttachFile allows it and the data is at most 2097152 bytes (2 × 1024 ×
            // 1024). Otherwise nothing is stored and the caller gets no signal. AttachedFiles is
            // the variant that returns the GUID.
            AttachedFileBLL attachedFileBLL = new AttachedFileBLL(li);
            AttachmentTypeBLL attachmentTypeBLL = new AttachmentTypeBLL(li);
            AttachmentTypeFinder finder = new AttachmentTypeFinder();
            finder.Key = fileType;
            AttachmentType attachmentType = attachmentTypeBLL.SelectAttachmentTypeByKey(finder);
            bool CanAttach = true;
            CanAttach = attachedFileBLL.CanAttachFile(doc, idDoc, attachmentType.IdAttachmentType, fileName);
            if (fileData.Length <= 2097152)
            {
                if (CanAttach)
                {
                    attachedFileBLL.AttachFile(doc, idDoc, attachmentType, fileData, string.Empty, fileName, "application/pdf");
                }
            }
        }

        /// <summary>
        /// Muestra o Esconde los filtros.
        /// </summary>
        public void muestraFiltros(bool mostrar)
        {
            // Shows or hides the invoice, date and container filters together. Both invoice
            // autocompletes are hidden first and at most one is shown: aInvPed when acImportExport
            // has text, and aInvAFI otherwise. Document_Select reads only the visible one.
            aInvPed.Visible = false;
            aInvAFI.Visible = false;
            lblInvoiceNumber.Visible = mostrar;
            lblInvoiceDate.Visible = mostrar;
            txtFechaInicial.Visible = mostrar;
            CalendarFecSalidaIni.Visible = mostrar;
            lblContainer.Visible = mostrar;
            aContainers.Visible = mostrar;

            if (acImportExport.Text != string.Empty)
                aInvPed.Visible = mostrar;
            else
                aInvAFI.Visible = mostrar;

            NumeroDocumento.Visible = mostrar;
        }

        [WebMethod(EnableSession = true)]
        public static string GetExchangeRateOnSelectedPaymentDate(string DateSelected)
        {
            // Page method callable from client script, with session enabled. It parses
            // DateSelected into a calendar control's date and returns the input string as
            // received; Convert.ToDateTime throws on text it cannot parse.
            DrameTec.Calendar2.Calendar calendar = new DrameTec.Calendar2.Calendar();
            calendar.SelectedDate = System.Convert.ToDateTime(DateSelected);
            return DateSelected;
        }

        public void llamadaDocSelec()
        {
            // Lets other code reload the grids. Document_Select ignores its sender and event
            // arguments, so nulls are accepted.
            this.Document_Select(null, null);
        }
        protected void lkbXMLDownload_Click(object sender, EventArgs e)
        {
            // int.Parse makes sure only a number is placed into the startup script, which opens
            // the download page for the XML response of that id.
            LinkButton lkbXMLDownload = (LinkButton)sender;

            int Id = int.Parse(lkbXMLDownload.CommandArgument);
            ScriptManager.RegisterStartupScript(this, GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=DigitalXMLResponse&Id=" + Id + "','DigitalXMLResponse','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        protected void lkbXMLDownloadRequest_Click(object sender, EventArgs e)
        {
            // Same as the response download, but with Tipo DigitalXMLRequest and its own window
            // name.
            LinkButton lkbXMLDownloadRequest = (LinkButton)sender;

            int Id = int.Parse(lkbXMLDownloadRequest.CommandArgument);
            ScriptManager.RegisterStartupScript(this, GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=DigitalXMLRequest&Id=" + Id + "','DigitalXMLRequest','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        protected void lkbAcuseDownload_OnClick(object sender, EventArgs e)
        {
            // Opens the digitalization acknowledgment for the file id in CommandArgument.
            LinkButton lkbAcuseDownload = (LinkButton)sender;

            int Id = int.Parse(lkbAcuseDownload.CommandArgument);
            ScriptManager.RegisterStartupScript(this, GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=AcuseDigitalizacion&Id=" + Id + "','AcuseDigitalizacion','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        protected void grdDocFiles_RowDataBound(object sender, GridRowEventArgs e)
        {
            // For rows whose hidden attached-file id parses, the acknowledgment link is shown only
            // when an acknowledgment with an eDocument exists for that file. Rows whose id does
            // not parse are left unchanged.
            HiddenField hdnIdAttachedFile = (HiddenField)((TableRow)e.Row).Cells[10].FindControl("hdnIdAttachedFile");

            int iIdAttachedFile = -1;

            if (int.TryParse(hdnIdAttachedFile.Value, out iIdAttachedFile))
            {
                AcuseDigitalizacionBLL bll = new AcuseDigitalizacionBLL(getLoginInfo());
                LinkButton lkbAcuseDownload = (LinkButton)((TableRow)e.Row).Cells[8].FindControl("lkbAcuseDownload");
                AcuseDigitalizacion obj = bll.SearchAcuseDigitalizacionByIdAttachedFile(iIdAttachedFile);

                if (obj != null && !string.IsNullOrEmpty(obj.eDocument) && lkbAcuseDownload != null)
                {
                    lkbAcuseDownload.Visible = true;
                }
                else
                {
                    lkbAcuseDownload.Visible = false;
                }
            }
        }

        protected void btnZipandSend_Click(object sender, EventArgs e)
        {
            // Collects the GUIDs of the checked files and asks RecordKeepingTransferenceBLL to
            // send them to the customs broker for the form in the first document row. The list is
            // kept in ViewState under "lista" so btnContinue_Click can resend the same selection.
            // The Status value picks the message: 10 sent, 2 or 30 not sent, 1 nothing selected,
            // and 20 opens dlgAlreadySent.
            IList<string> lista = new List<string>();

            Pedimento ppPedi = new Pedimento();
            HiddenField hdnIdDoc = ((HiddenField)((TableRow)obgDocuments.Rows[0]).Cells[2].FindControl("hdnIdDoc"));
            int iIdDoc = int.Parse(hdnIdDoc.Value);
            for (int i = 0; i < grdDocFiles.Rows.Count; i++)
            {
                GridDataControlFieldCell cell = grdDocFiles.Rows[i].Cells[9] as GridDataControlFieldCell;
                CheckBox cb = cell.FindControl("cbSelect") as CheckBox;
                if (cb.Checked)
                {
                    HiddenField hdnGUID = cell.FindControl("hdnGUID") as HiddenField;
                    lista.Add(hdnGUID.Value.ToString());
                }
            }

            this.ViewState.Add("lista", lista);

            PedimentoBLL ppBLL = new PedimentoBLL(getLoginInfo());
            ppPedi = ppBLL.Select(iIdDoc);

            RecordKeepingTransferenceBLL recordKeepingTransferenceBLL = new RecordKeepingTransferenceBLL(getLoginInfo());
            recordKeepingTransferenceBLL.SendToCustomsBrokerFTP(iIdDoc, lista, flag);
            if (recordKeepingTransferenceBLL.Status == 10)
            {
                lblTransferenceMessages.Text = Resources.SupplyTrack.SendToCustomBroker;
                lblTransferenceMessages.Visible = true;
            }

            if (recordKeepingTransferenceBLL.Status == 2 || recordKeepingTransferenceBLL.Status == 30)
            {
                lblTransferenceMessages.Text = Resources.Errors.PrepedimentoNotSendToCustomBroker;
                lblTransferenceMessages.Visible = true;
            }

            if (recordKeepingTransferenceBLL.Status == 1)
            {
                lblTransferenceMessages.Text = Resources.SupplyTrack.FileNotSelected;
                lblTransferenceMessages.Visible = true;
            }

            if (recordKeepingTransferenceBLL.Status == 20)
            {
                // Setting flag here does not carry over to the next request; btnContinue_Click
                // sets it again itself. FilesSentMsj gets the form number in place of {0}.
                flag = true;
                dlgAlreadySent.Visible = true;
                dlgAlreadySent.Title = Resources.SupplyTrack.FilesSent;
                Label2.Text = Resources.SupplyTrack.FilesSentMsj.Replace("{0}", ppPedi.NumeroPedimento.ToString());
                dlgAlreadySent.VisibleOnLoad = true;
            }
        }

        public void btnContinue_Click(object sender, EventArgs e)
        {
            // Resends the selection saved by btnZipandSend_Click with flag set to true, then hides
            // the dialog and reports the Status the same way btnZipandSend_Click does; status 20
            // has no branch here.
            IList<string> lista = new List<string>((List<string>)this.ViewState["lista"]);
            flag = true;
            HiddenField hdnIdDoc = ((HiddenField)((TableRow)obgDocuments.Rows[0]).Cells[2].FindControl("hdnIdDoc"));
            int iIdDoc = int.Parse(hdnIdDoc.Value);
            RecordKeepingTransferenceBLL recordKeepingTransferenceBLL = new RecordKeepingTransferenceBLL(getLoginInfo());
            recordKeepingTransferenceBLL.SendToCustomsBrokerFTP(iIdDoc, lista, flag);
            flag = false;
            dlgAlreadySent.Visible = false;
            dlgAlreadySent.VisibleOnLoad = false;

            if (recordKeepingTransferenceBLL.Status == 10)
            {
                lblTransferenceMessages.Text = Resources.SupplyTrack.SendToCustomBroker;
                lblTransferenceMessages.Visible = true;
            }

            if (recordKeepingTransferenceBLL.Status == 2 || recordKeepingTransferenceBLL.Status == 30)
            {
                lblTransferenceMessages.Text = Resources.Errors.PrepedimentoNotSendToCustomBroker;
                lblTransferenceMessages.Visible = true;
            }

            if (recordKeepingTransferenceBLL.Status == 1)
            {
                lblTransferenceMessages.Text = Resources.SupplyTrack.FileNotSelected;
                lblTransferenceMessages.Visible = true;
            }
        }

        /// <summary>
        /// Si el pedimento esta modulado no se puede adjunta nuevos archivos asi como consultar alguno.
        /// </summary>
        public void PedimentoModulado()
        {
            // Disables document selection, the filters and the remove and generate actions, plus
            // the remove and generate checkboxes in every document row bound at the time of the
            // call.
            ddlDocType.Enabled = false;
            ddlAttachments.Enabled = false;
            rblAllDocs.Enabled = false;
            cblFilters.Enabled = false;
            acImportExport.Enabled(false);
            btnRemoveDocuments.Enabled = false;
            btnGenerateDocuments.Enabled = false;

            for (int i = 0; i < obgDocuments.Rows.Count; i++)
            {
                CheckBox rbtnGenerate = (CheckBox)((TableRow)obgDocuments.Rows[i]).Cells[5].FindControl("cbGenerate");
                rbtnGenerate.Enabled = false;
                CheckBox rbtn = (CheckBox)((TableRow)obgDocuments.Rows[i]).Cells[2].FindControl("cbRemove");
                rbtn.Enabled = false;
            }
        }

        /// <summary>
        /// Adjunta los archivos al documento
        /// </summary>
        /// <param name="doc">Tipo de documento al que se le adjuntara el archivo.</param>
        /// <param name="idDoc">Id del documento.</param>
        /// <param name="fileType">Key del tipo de archivo adjunto.</param>
        /// <param name="fileData">Archivo a adjuntar.</param>
        /// <param name="fileName">Nombre del archivo.</param>
        public Guid? AttachedFiles(DocumentGeneralType doc, int idDoc, string fileType, byte[] fileData, string fileName)
        {
            // Runs the same checks as AttachFiles, CanAttachFile and the 2097152-byte limit, but
            // returns the GUID of the stored file, or null when it was not attached. The generate
            // step uses this GUID to link the file to a remesa, manifest, DODA or document list.
            AttachedFileBLL attachedFileBLL = new AttachedFileBLL(getLoginInfo());
            AttachmentTypeBLL attachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
            AttachmentTypeFinder finder = new AttachmentTypeFinder();
            finder.Key = fileType;
            AttachmentType attachmentType = attachmentTypeBLL.SelectAttachmentTypeByKey(finder);
            bool CanAttach = true;
            CanAttach = attachedFileBLL.CanAttachFile(doc, idDoc, attachmentType.IdAttachmentType, fileName);
            if (fileData.Length <= 2097152)
            {
                if (CanAttach)
                {
                    return attachedFileBLL.AttachFile(doc, idDoc, attachmentType, fileData, string.Empty, fileName, "application/pdf");
                }
            }
            return null;
        }

        /// <summary>
        /// Actualiza Estatus de acuse de digitalización directamente con el WS del VUCEM
        /// </summary>
        /// <param name="sender">Objeto que genera el evento.</param>
        /// <param name="e">Recurso para el evento.</param>
        protected void btnActualizarEstatus_Click(object sender, EventArgs e)
        {
            // For each checked file, picks the key that matches how the file was digitalized and
            // asks VUCEM for the result of its operation number, collecting messages as
            // Digitalizar does. Files already at status 1 only get the already-digitalized note.
            // With no row checked, a single red message asks for one document.
            string mensaje = "";
            int cont = 0;
            IList<CompanyKey> companyKeys = new List<CompanyKey>();
            for (int i = 0; i < grdDocFiles.Rows.Count; i++)
            {
                CheckBox chk = (CheckBox)((TableRow)grdDocFiles.Rows[i]).Cells[9].FindControl("cbSelect");
                if (chk.Checked)
                {
                    Brimelor.Shared.Tools.ResultMessages msg = new ResultMessages();
                    cont++;
                    HiddenField hdnIdAttachedFile = (HiddenField)((TableRow)grdDocFiles.Rows[i]).Cells[10].FindControl("hdnIdAttachedFile");
                    int iiAtachedFile = int.Parse(hdnIdAttachedFile.Value);
                    AttachedFileBLL bllAttachedFile = new AttachedFileBLL(li);
                    AttachedFile f = new AttachedFile();
                    f = bllAttachedFile.Select(iiAtachedFile);
                    // Type "C" uses the company key, with its RFC replaced by the file's RFC when
                    // a form id is in the query string. Type "A" uses the form's key or, for MOV
                    // with a positive Id, the value manifest's key. With any other type,
                    // companyKeys keeps the value from an earlier checked row or stays empty.
                    if (f.TipoDigitalizacionVUCEM == "C")
                    {
                        CompanyKeyDAL daoCompanyKey = new CompanyKeyDAL();
                        companyKeys = daoCompanyKey.SelectAllCompanyKey(new CompanyKeyFinder { IdCompany = li.IdCompany });
                        int iIdPrepedimento;
                        if (int.TryParse(Request.QueryString["IdImportExportForm"], out iIdPrepedimento))
                            if (companyKeys != null && companyKeys.Count > 0)
                            {
                                companyKeys[0].RFCsConsulta = f.RFCDigitalizacionVUCEM;
                            }
                    }
                    else if (f.TipoDigitalizacionVUCEM == "A")
                    {
                        int iIdPrepedimento;
                        if (int.TryParse(Request.QueryString["IdImportExportForm"], out iIdPrepedimento))
                        {
                            CompanyKeyBLL bllCompanyKey = new CompanyKeyBLL();
                            companyKeys = bllCompanyKey.SelectFielFromAALikeCompanyKey(iIdPrepedimento);
                            if (companyKeys != null && companyKeys.Count > 0)
                            {
                                companyKeys[0].RFCsConsulta = f.RFCDigitalizacionVUCEM;
                            }
                        }
                        if (Id > 0 && DT == "MOV")
                        {
                            CompanyKeyBLL bllCompanyKey = new CompanyKeyBLL();
                            companyKeys = bllCompanyKey.SelectFielFromMOVLikeCompanyKey(Id);
                            if (companyKeys != null && companyKeys.Count >= 0)
                            {
                                companyKeys[0].RFCsConsulta = f.RFCDigitalizacionVUCEM;
                            }
                        }
                    }

                    AttachmentTypeBLL bllAttachmentTypeVUCEM = new AttachmentTypeBLL(li);
                    int? idAttachmentTypeVUCEM = bllAttachmentTypeVUCEM.SelectAttachmentTypeVUCEM(f.IdAttachmentType);
                    BinaryFileBLL bllBinaryFile = new BinaryFileBLL(li);
                    BinaryFile BF = new BinaryFile();
                    BinaryFile Finder = new BinaryFile();
                    Finder.FileGUID = f.FileGUID;
                    BF = bllBinaryFile.SelectBinaryFileByGUID(Finder);

                    if (f.StatusDigitalization != 1)
                    {
                        if (idAttachmentTypeVUCEM != null && idAttachmentTypeVUCEM > 0)
                        {
                            // The query needs both the operation number and the RFC recorded at
                            // digitalization; when either is missing, the red NoOpNumVUCEM message
                            // is added instead.
                            if (f.NumeroOperacion != null && f.RFCDigitalizacionVUCEM != null)
                            {
                                VucemBLL vucemBLL = new VucemBLL(li);
                                vucemBLL.ConsultaDigitalizarDocumentoVUCEM(f.NumeroOperacion, companyKeys[0].RFCCompany, companyKeys[0], msg, f);
                            }
                            else
                            {
                                mensaje = mensaje + "<p><font color='red'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + Resources.SupplyTrack.NoOpNumVUCEM + "\n</font></p>";
                            }
                        }
                        else
                        {
                            mensaje = mensaje + "<p><font color='red'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + Resources.SupplyTrack.InvalidDocumentType + "\n</font></p>";
                        }
                    }
                    else
                    {
                        msg.AddMessage(Resources.SupplyTrack.DocumentAlreadyDigitalized);
                    }

                    if (!string.IsNullOrEmpty(msg.ToSimpleList(@"", Brimelor.Shared.Tools.ResultType.Error)))
                        mensaje = mensaje + "<p><font color='red'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + msg.ToSimpleList(@"", Brimelor.Shared.Tools.ResultType.Error) + "\n</font></p>";

                    if (!string.IsNullOrEmpty(msg.ToSimpleList(@"", default(Brimelor.Shared.Tools.ResultType))))
                        mensaje = mensaje + "<p><font color='black'>" + Resources.SupplyTrack.File + " " + BF.FileName + ": " + msg.ToSimpleList(@"", default(Brimelor.Shared.Tools.ResultType)) + "\n</font></p>";
                }
            }
            if (cont == 0)
            {
                mensaje = mensaje + "<p><font color='red'>" + Resources.SupplyTrack.VUCEMOneDocument + "\n</font></p>";
            }

            // Both grids are rebuilt from scratch so the updated statuses show.
            LstAllFiles = new List<AttachedFile>();
            Document_Select(new object(), new EventArgs());
            lblVUCEMMessages.Text = mensaje;
        }
        #endregion Events

    }
}
