/*
 * Backs a page for attaching files to one business document, listing its current attachments,
 * deleting them and linking them to invoices. The document id and type code come from the query
 * string on the first load and are kept in hidden fields, and every later step reads those fields.
 * The first load fills the attachment-type list and the file grid, and for some document types it
 * also loads messages from a SOAP service. After an upload or a delete, the type list and grid are
 * refreshed and the opener window can be told to post back. A dialog uses a second grid to add or
 * remove invoice links for the file chosen in the first grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using System.Xml;
using System.Transactions;
using System.Web.Configuration;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.Enums;
using SupplyTrack.WSConsultMessagesForMLD;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AttachFile : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Holds the GUID of the file whose related-invoice dialog is open. Being static, the value
        /// lives on the class rather than the page instance, so it persists across postbacks and
        /// the dialog's apply and delete handlers can read the GUID set by the row command in an
        /// earlier request.
        /// </summary>
        public static string idAttachedFile;
        /// <summary>
        /// Attachment type id that LoadDocType preselects in the drop-down: "-1" (the placeholder)
        /// unless an AType key forces one type. It is static, so btnApply_Click can reselect it
        /// after the lists are rebuilt.
        /// </summary>
        public static string sv;

        /// <summary>
        /// Full endpoint URL built by appending a fixed service path to the configured site
        /// address.
        /// </summary>
        public string URLService
        {
            get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/SendChilds"; }
        }

        /// <summary>
        /// Reads the "Id" query value as an int, so its value depends on what the request carries.
        /// </summary>
        public int idPedimento
        {
            get
            {
                // A missing Id leaves -1, but a present non-numeric Id yields 0 because
                // int.TryParse resets the out value on failure; for example "abc" gives 0 and no
                // parameter gives -1.
                int id = -1;
                if (Request.QueryString["Id"] != null)
                    int.TryParse(Request.QueryString["Id"], out id);
                return id;
            }
        }

        /// <summary>
        /// Filled by IniciarMsg with the result of the message service call.
        /// </summary>
        protected IList<MessageMLD> Messages { get; set; }

        #region "Métodos"
        
        /// <summary>
        /// Does the one-time setup on the first request and, on every request, passes the pedimento
        /// id to the invoice autocomplete in the related-invoice grid footer.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything inside runs only on the first GET, and the hidden fields set here carry
            // the id and type through view state to every later postback handler.
            if (!IsPostBack)
            {
                idAttachedFile = "";
                lblTitulo.InnerHtml = Resources.SupplyTrack.SelectAddFile;  
                lblfile.Text = Resources.SupplyTrack.SelectFile;
                lblDescription.Text = Resources.SupplyTrack.Description;
                lblDocumentType.Text = Resources.SupplyTrack.DocumentType;
                // These two hidden fields are what LoadDocType, FillListFiles, the upload and
                // delete handlers and the audit code read, so they must be set before those calls
                // below.
                hdnIdDocument.Value = Request.QueryString["Id"];
                hdnDocumentType.Value = Request.QueryString["DocType"];
                LoadDocType();
                FillListFiles();
                string IdTrafico = "-1";
                // Only traffic and pedimento types load messages. For "TRA" the document id itself
                // is the traffic id, while "PEE" and "PED" take it from the TraficoId parameter;
                // if TraficoId is missing, Convert.ToInt32 of a null string gives 0.
                if (hdnDocumentType.Value == "TRA" || hdnDocumentType.Value == "PEE" || hdnDocumentType.Value == "PED")
                {
                if (hdnDocumentType.Value == "TRA")
                {    
                IdTrafico = Request.QueryString["Id"];
                    IniciarMsg(Convert.ToInt32(IdTrafico));
                }
                else
                {
                    IdTrafico = Request.QueryString["TraficoId"];
                    IniciarMsg(Convert.ToInt32(IdTrafico));
                }
                }
                // DocType may be a comma list such as "PED,TRA"; with more than one code the page
                // only lists files, so the new-file button is hidden.
                string[] arrayDocumentTypeList = hdnDocumentType.Value.Split(',');
                if (arrayDocumentTypeList.Length > 1)
                {
                    btnNew.Visible = false;
                }
                if (!HavePermissions())
                    HiddenAddDeleteControls();
            }

            // Runs on every request because the footer control is recreated on postback and would
            // otherwise lose its pedimento id, which it needs to limit the invoice suggestions.
            if (this.grdRlatedInvoice.FooterRow != null)
            {
                SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento idFacturaByPedimento = this.grdRlatedInvoice.FooterRow.FindControl("idFacturaByPedimento") as SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento;
                if (idFacturaByPedimento != null)
                    idFacturaByPedimento.IdPrepedimento = idPedimento.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the attachment-type drop-down from one of three queries picked by the query
        /// string: image types when Image is "1", the single type matching the AType key, or
        /// otherwise the types still available for this document. It resets sv to "-1" first, so
        /// only the AType branch preselects a real type.
        /// </summary>
        protected void LoadDocType()
        {
            ddlDocumentType.Items.Clear();
            lblMessageAvailableDocuments.Text = string.Empty;
            ddlDocumentType.Enabled = true;
            sv = "-1";

            SupplyTrack.DAL.AttachmentTypeDAL attachment = new SupplyTrack.DAL.AttachmentTypeDAL();
            SupplyTrack.Objects.AttachmentTypeFinder AttachmentTypeFinder = new SupplyTrack.Objects.AttachmentTypeFinder();
            IList<AttachmentType> attachmentTypes = new List<AttachmentType>();

            // Image takes priority over AType; when both are present only this branch runs.
            if (!string.IsNullOrEmpty(Request.QueryString["Image"]) && Request.QueryString["Image"] == "1")
            {
                AttachmentTypeFinder.Culture = getLoginInfo().Culture;
                AttachmentTypeFinder.DocCode = hdnDocumentType.Value;
                attachmentTypes = attachment.SelectImageAttachmentType(AttachmentTypeFinder);
            }

            else if (!string.IsNullOrEmpty(Request.QueryString["AType"]))
            {
                // The lookup by enumerated key is expected to return at least one row, and its
                // first id becomes the preselected value.
                AttachmentTypeFinder.Culture = getLoginInfo().Culture;
                AttachmentTypeFinder.DocCode = hdnDocumentType.Value;
                AttachmentTypeFinder.Key = Request.QueryString["AType"].ToString();
                attachmentTypes = attachment.SelectAttachmentTypeByEnumeratedKey(AttachmentTypeFinder);
                sv = attachmentTypes[0].IdAttachmentType.ToString();
            }
            else
            {
                AttachmentTypeFinder.Culture = getLoginInfo().Culture;
                AttachmentTypeFinder.DocCode = hdnDocumentType.Value;
                // hdnIdDocument must hold a number here; int.Parse throws for an empty or
                // non-numeric value.
                AttachmentTypeFinder.IdDocument = int.Parse(hdnIdDocument.Value);
                attachmentTypes = attachment.SelectAttachmentsFilteredByDocument(AttachmentTypeFinder);
            }

            ddlDocumentType.DataSource = attachmentTypes;
            ddlDocumentType.DataTextField = "DisplayName";
            ddlDocumentType.DataValueField = "IdAttachmentType";
            ddlDocumentType.DataBind();
            // The placeholder with value "-1" goes in after DataBind so it stays first; the page's
            // validator and the upload handler treat "-1" as no type chosen.
            ddlDocumentType.Items.Insert(0, new ListItem("(----)", "-1"));
            ddlDocumentType.SelectedValue = sv;

            // The count is taken from the queried list and not from the drop-down items, so the
            // placeholder does not hide an empty result; with no types left, the list is disabled
            // and a message says all documents are attached.
            if (attachmentTypes.Count == 0)
            {
                lblMessageAvailableDocuments.Text = Resources.SupplyTrack.HaveBeenAttachedAllDocuments;
                ddlDocumentType.Enabled = false;
            }
        }


        /// <summary>
        /// Builds one finder from the hidden document id and type code, queries attached files once
        /// per type code, keeps only files that have a FileGUID, and binds them to the file grid.
        /// </summary>
        protected void FillListFiles()
        {            
            SupplyTrack.Objects.AttachedFileFinder attachedFileFinder = new SupplyTrack.Objects.AttachedFileFinder();
            SupplyTrack.BLL.AttachedFileBLL attachedFileBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
            IList<AttachedFile> attachedList = new List<AttachedFile>();
            IList<SupplyTrack.Objects.AttachedFile> aliasdocs = new List<SupplyTrack.Objects.AttachedFile>();
                   
            SupplyTrack.BLL.DocumentTypeBLL documentTypeBLL = new SupplyTrack.BLL.DocumentTypeBLL(getLoginInfo());
            SupplyTrack.Objects.MLDDocumentType docType = new SupplyTrack.Objects.MLDDocumentType(); 
            // Resolves the type code to its id for the finder; an unknown code leaves
            // IdDocumentType at its default.
            docType.Code = hdnDocumentType.Value;
            docType.Culture = getLoginInfo().Culture;
            SupplyTrack.Objects.MLDDocumentType documType = documentTypeBLL.SelectDocumentType(docType);
            if(documType != null)
            attachedFileFinder.IdDocumentType = documType.IdDocumentType;

            attachedFileFinder.DocumentID = int.Parse(hdnIdDocument.Value);
            attachedFileFinder.Culture = getLoginInfo().Culture;

            // A single code sets the finder's document type once here, while several codes are set
            // one by one inside the loop further down.
            string[] arrayDocumentTypeList = hdnDocumentType.Value.Split(',');
            Brimelor.Shared.Enums.DocumentGeneralType DocumentType;

            if (arrayDocumentTypeList.Length == 1)
            {
                DocumentType = Document.GetEnum(hdnDocumentType.Value);
                attachedFileFinder.DocumentType = DocumentType;
                attachedFileFinder.documentType_String = hdnDocumentType.Value;
            }

            if (Request.QueryString["YMSDetail"] != null)
                attachedFileFinder.YMSDetail = true;

            // Narrows the query to the attachment type whose key is "Image", matching
            // LoadDocType's image branch.
            if (!string.IsNullOrEmpty(Request.QueryString["Image"]) && Request.QueryString["Image"] == "1")
            {
                SupplyTrack.Objects.AttachmentTypeFinder attachmentTypeFinder = new SupplyTrack.Objects.AttachmentTypeFinder();
                SupplyTrack.BLL.AttachmentTypeBLL attachmenType = new SupplyTrack.BLL.AttachmentTypeBLL(getLoginInfo());
                attachmentTypeFinder.Key = "Image";
                attachedFileFinder.IdAttachmentType = attachmenType.SelectAttachmentTypeByKey(attachmentTypeFinder).IdAttachmentType;
            }

            // An AType key also narrows by attachment type; when both Image and AType are present,
            // this assignment runs last and wins.
            if (!string.IsNullOrEmpty(Request.QueryString["AType"]))
            {
                SupplyTrack.Objects.AttachmentTypeFinder attachmentTypeFinder = new SupplyTrack.Objects.AttachmentTypeFinder();
                SupplyTrack.BLL.AttachmentTypeBLL attachmenType = new SupplyTrack.BLL.AttachmentTypeBLL(getLoginInfo());
                attachmentTypeFinder.Key = Request.QueryString["AType"].ToString();
                attachedFileFinder.IdAttachmentType = attachmenType.SelectAttachmentTypeByKey(attachmentTypeFinder).IdAttachmentType;
            }

            // For a list such as "PED,TRA", the same finder is reused with each code in turn and
            // the results are appended in list order, so files of the first code come first.
            if (arrayDocumentTypeList.Length > 1)
            {
                foreach (string Ddoctype in arrayDocumentTypeList)
                {
                    IList<SupplyTrack.Objects.AttachedFile> typeDocs = new List<SupplyTrack.Objects.AttachedFile>();
                    DocumentType = Document.GetEnum(Ddoctype);
                    attachedFileFinder.DocumentType = DocumentType;
                    attachedFileFinder.documentType_String = Ddoctype;
                    typeDocs = attachedFileBLL.SelectAttachedFilesDocument(attachedFileFinder);
                    foreach (SupplyTrack.Objects.AttachedFile doc in typeDocs)
                    {
                        SupplyTrack.Objects.AttachedFile docs = doc;
                        attachedList.Add(docs);
                    }
                }
            }
            else
            {
                attachedList = attachedFileBLL.SelectAttachedFilesDocument(attachedFileFinder);
            }

            //Filtro de archivos de MyML
            foreach (SupplyTrack.Objects.AttachedFile aV in attachedList)
            {
                // Rows without a FileGUID are dropped because the delete handler and the row
                // binding both need the GUID to reach the stored binary.
                SupplyTrack.Objects.AttachedFile doc = aV;
                if (!string.IsNullOrEmpty(doc.FileGUID))
                {
                    aliasdocs.Add(doc);
                }
            }

            attachedList = aliasdocs; 
            
            grdFiles.DataSource = attachedList;            
            grdFiles.DataBind();

            // Column 5 appears only for traffic and pedimento types.
            if (hdnDocumentType.Value == "TRA" || hdnDocumentType.Value == "PEE" || hdnDocumentType.Value == "PED")
            {
                grdFiles.Columns[5].Visible = true;
            }
            else
            {
                grdFiles.Columns[5].Visible = false;
            }
            // The delete button is only switched on here, never off, so after the last file is
            // deleted it keeps whatever visibility it already had.
            if (attachedList.Count > 0)
                btnDelete.Visible = true;
        }

        /// <summary>
        /// Shows the upload area and picks one of two file inputs. The second input is used for
        /// "TRA" or when a TraficoId or IdShipment is present, and each missing parameter counts as
        /// "-1".
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            divLoad.Visible = true;
            btnApply.Visible = true;

            string IdTrafico = Request.QueryString["TraficoId"] != null ? Request.QueryString["TraficoId"].ToString() : "-1";
            string IdShipment = Request.QueryString["IdShipment"] != null ? Request.QueryString["IdShipment"].ToString() : "-1";
            // The two rows hold different upload controls with their own required-field
            // validators; only the visible one takes part in the postback.
            if (hdnDocumentType.Value == "TRA" || IdTrafico != "-1" || IdShipment != "-1")
            {
                File2.Visible = true;
                File1.Visible = false;
            }
            else
            {
                File2.Visible = false;
                File1.Visible = true;
            }
        }
        /// <summary>
        /// Uploads every posted file as the chosen attachment type for this document, marks it for
        /// documentary audit where that applies, then rebuilds the lists. Validation exceptions
        /// from the business layer are shown in the error label instead of propagating.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                lbMessageError.Text = string.Empty;
                string strDocumentType = ddlDocumentType.SelectedValue;
                string actual, siguiente;
                int docType = int.Parse(ddlDocumentType.SelectedValue.ToString());
                // Compares each file's extension with the one before it, so all files must share
                // one extension; for example "a.pdf" and "b.PDF" stop the upload because the
                // comparison is case-sensitive. With zero or one file the loop body never runs.
                for (int i = 1; i<Request.Files.Count; i++)
                {
                    actual = System.IO.Path.GetExtension(Request.Files[i-1].FileName);
                    siguiente = System.IO.Path.GetExtension(Request.Files[i].FileName);
                    if(actual != siguiente)
                    {
                        lbMessageError.Visible = true;
                        lbMessageError.Text = Resources.SupplyTrack.FilesSameType;
                        return;
                    }
                }
                // Each file is checked and attached on its own, so a file refused by CanAttachFile
                // only sets the max-attach message while the other files are still attached.
                for (int f = 0; f < Request.Files.Count; f++) 
                {
                    SupplyTrack.BLL.AttachedFileBLL attachedFileBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
                    Brimelor.Shared.Enums.DocumentGeneralType DocType = Document.GetEnum(hdnDocumentType.Value);
                    int iddocument = int.Parse(hdnIdDocument.Value);
                    SupplyTrack.BLL.AttachmentTypeBLL attachmentTypeBLL = new SupplyTrack.BLL.AttachmentTypeBLL(getLoginInfo());
                    AttachmentType attatchmentType = null;
                    attatchmentType = attachmentTypeBLL.SelectAttachmentTypeById(docType);
                    string fileName = System.IO.Path.GetFileName(Request.Files[f].FileName);
                    bool confirm = true;
                    // CanAttachFile gets the plain file name without any client path, so the same
                    // name decides the duplicate or limit check and the audit record below.
                    confirm = attachedFileBLL.CanAttachFile(DocType, iddocument, attatchmentType.IdAttachmentType, fileName);
                    if (confirm)
                    {
                        // MarcaAuditoriaDocumental runs after each attach call whether or not
                        // AttachFile reported success.
                        if (!attachedFileBLL.AttachFile(DocType, iddocument, attatchmentType, Request.Files[f], txtDescription.Text))
                            lblError.Visible = true;
                        else
                            lblError.Visible = false;

                        // Se marca con auditoría el archivo si es que pertenece a un pedimento con proceso de auditoría documental aplicada
                        //Pasa el nombre del archivo para la auditoria
                        MarcaAuditoriaDocumental(fileName);
                    }
                    else
                        lbMessageError.Text = Resources.SupplyTrack.MaxAttachFile;             
                }
                // Rebuilding the type list resets sv and clears the selection, so the selected
                // value is captured in strDocumentType before the loop and sv is reapplied
                // afterwards.
                LoadDocType();
                FillListFiles();
                txtDescription.Text = string.Empty;
                ddlDocumentType.SelectedValue = sv;

                // The opener posts back only for the CFDI or PDF-invoice types, image uploads or
                // "POE" documents, so its view picks up the new file.
                if (refreshParentWindows(strDocumentType))
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack();", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lbMessageError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Records an uploaded file in the documentary audit when its attachment type is set for
        /// auditing on this document type. It reuses one AuditXDocumentType object:
        /// IdDocumentReference first carries the attachment type id for the check, then the
        /// document id for finding or creating the audit header.
        /// </summary>
        private void MarcaAuditoriaDocumental(string fileName)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            SupplyTrack.Objects.AuditXDocumentType objAuditXDocumentType = new SupplyTrack.Objects.AuditXDocumentType();
            SupplyTrack.BLL.AuditXDocumentTypeBLL auditXDocumentTypeBLL = new SupplyTrack.BLL.AuditXDocumentTypeBLL(loginInfo);
            SupplyTrack.BLL.DocumentTypeBLL documentTypeBLL = new SupplyTrack.BLL.DocumentTypeBLL(loginInfo);
            SupplyTrack.BLL.DocumentAuditedBLL documentAuditedBLL = new SupplyTrack.BLL.DocumentAuditedBLL(loginInfo);

            // Reads the drop-down again, so it must run before LoadDocType rebuilds the list in
            // btnApply_Click.
            int idAttachmentType = int.Parse(ddlDocumentType.SelectedValue);
            int idDocumentTypePedimento = documentTypeBLL.SelectDocumentTypeIdByCODE(hdnDocumentType.Value);

            objAuditXDocumentType.Culture = loginInfo.Culture;
            objAuditXDocumentType.IdCompany = loginInfo.IdCompany;
            objAuditXDocumentType.IdDocumentType = idDocumentTypePedimento;
            objAuditXDocumentType.IdDocumentReference = idAttachmentType;

            // Si el archivo que se anexó tiene la opción habilitada para Documentación con auditoría
            // Se inserta en la tabla global de auditoría de documentos
            if (auditXDocumentTypeBLL.ArchivoConAuditoria(objAuditXDocumentType))
            {
                // From here the reference means the document itself, so the audit header is found
                // or created per document and not per attachment type.
                objAuditXDocumentType.IdDocumentReference = int.Parse(hdnIdDocument.Value);
                //ver ID AUditoriaXTiposdeDocumento 
                int idAuditXDocumentType = auditXDocumentTypeBLL.ExistsAuditXDocumentType(objAuditXDocumentType);

                //si no existe auditoria se inserta
                if (idAuditXDocumentType <= 0)
                {
                    objAuditXDocumentType.ReceivedBy = loginInfo.Login;
                    objAuditXDocumentType.ModifiedUser = loginInfo.Login;                    
                    objAuditXDocumentType.CreatedDate = System.DateTime.Now;
                    objAuditXDocumentType.ModifiedDate = System.DateTime.Now;
                    // A result of zero or less from the lookup means no header exists, so one is
                    // inserted and its new id is used for the detail row.
                    idAuditXDocumentType = auditXDocumentTypeBLL.InsertAuditXDocumentType(objAuditXDocumentType);
                }

                // One audited-document row is added for each uploaded file, linking the header,
                // the attachment type and the file name.
                SupplyTrack.Objects.DocumentAudited documentAudited = new SupplyTrack.Objects.DocumentAudited();
                documentAudited.IdAuditXDocumentType = idAuditXDocumentType;
                documentAudited.IdAttachmentType = idAttachmentType;
                documentAudited.ModifiedDate = System.DateTime.Now;
                documentAudited.ModifiedUser = loginInfo.Login; 
                documentAudited.DocumentName = fileName; 
                documentAuditedBLL.InsertDocumentAudited(documentAudited);
            }
        }

        /// <summary>
        /// Returns false only when all four hold: the type is neither the configured CFDI type nor
        /// the PDF-invoice type, Image is not "1", and DocType is not "POE"; any single match
        /// returns true.
        /// </summary>
        protected bool refreshParentWindows(string strDocumentType)
        {
            AttachmentTypeKey documentTypeKey = AttachmentTypeDocument.GetEnum(strDocumentType);
            AttachmentTypeKey defaultAttachmentTypeCFDI = AttachmentTypeDocument.GetEnum(ApplicationSettings.DefaultAttachedCFDIType);
            AttachmentTypeKey defaultAttachmentTypePdfInvoice = AttachmentTypeDocument.GetEnum(ApplicationSettings.DefaultAttachedPdfInvoiceType);
            if (documentTypeKey != defaultAttachmentTypeCFDI && documentTypeKey != defaultAttachmentTypePdfInvoice && (string.IsNullOrEmpty(Request.QueryString["Image"]) || !(Request.QueryString["Image"] == "1")) && 
                (string.IsNullOrEmpty(Request.QueryString["DocType"]) || !(Request.QueryString["DocType"] == "POE")))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Checks that an uploaded XML matches a purchase invoice, but only when the chosen
        /// attachment type is the configured CFDI type; any other type returns true without reading
        /// the stream.
        /// </summary>
        protected bool ValidateAttachCFDI(MemoryStream clientFile, int idInvoice)
        {
            AttachmentTypeKey documentType = AttachmentTypeDocument.GetEnum(ddlDocumentType.SelectedValue);
            AttachmentTypeKey attachmentType = AttachmentTypeDocument.GetEnum(ApplicationSettings.DefaultAttachedCFDIType);
            string resultMessage = string.Empty;
            if (documentType == attachmentType)
            {
                #region Validamos que el xml corresponda a la Factura
                SupplyTrack.Servicios.PurchaseInvoice objPurchasePurchaseInvoice = new SupplyTrack.Servicios.PurchaseInvoice();
                XmlDocument xmlFile = new XmlDocument();
                // A null XmlResolver stops XmlDocument from fetching external entities or DTDs
                // named in the uploaded file.
                xmlFile.XmlResolver = null;
                MemoryStream xmlStream = new MemoryStream();
                xmlFile.Load(clientFile);

                SupplyTrack.BLL.FacturaCompraBLL InvoiceBLL = new SupplyTrack.BLL.FacturaCompraBLL(getLoginInfo());

                SupplyTrack.Objects.FacturaCompra objInvoice = InvoiceBLL.Select(idInvoice);
                if (objInvoice != null)
                {
                    // The XML is validated against the stored invoice number, invoice id, supplier
                    // and client, and a non-empty return is an error text shown to the user.
                    resultMessage = objPurchasePurchaseInvoice.ValidatePurchaseInvoice(xmlFile, objInvoice.NumeroFactura, objInvoice.IdFactura, objInvoice.IdProveedor, objInvoice.IdCliente);

                    if (!string.IsNullOrEmpty(resultMessage))
                    {
                        lbMessageError.Text = resultMessage;
                    }
                }

                // If the invoice id is not found, resultMessage stays empty and the method returns
                // true.
                if (string.IsNullOrEmpty(resultMessage))
                    return true;
                else
                    return false;

                #endregion


            }
            else
                return true;

        }

        /// <summary>
        /// Deletes every checked row of the file grid: the stored binary, then the digitalization
        /// record and the records that reference the attached file, then the attached file itself,
        /// and logs each deletion. The lists are rebuilt and the opener refreshed only if at least
        /// one row was checked.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                SupplyTrack.BLL.BinaryFileBLL binaryFileBLL = new SupplyTrack.BLL.BinaryFileBLL(getLoginInfo());
                SupplyTrack.Objects.BinaryFile binaryFile;
                bool correcto = false;        
                SupplyTrack.BLL.LogActionBLL logactionBLL = new SupplyTrack.BLL.LogActionBLL(getLoginInfo());

                #region DELETE
                foreach (GridViewRow gr in grdFiles.Rows)
                {
                    // Cell 3 holds the delete checkbox column that HavePermissions hides, and cell
                    // 2 holds the anchor whose text is the file name used in the log.
                    CheckBox cbDelete = (CheckBox)gr.Cells[3].FindControl("cbDelete");
                    HtmlAnchor idFile = (HtmlAnchor)gr.Cells[2].FindControl("idFile");
                    if (cbDelete.Checked)
                    {
                        correcto = true;
                        binaryFile = new SupplyTrack.Objects.BinaryFile();
                        // The GUID comes from the grid's DataKeys and not from the rendered cells,
                        // so the grid markup must declare FileGUID as a data key.
                        binaryFile.FileGUID = grdFiles.DataKeys[gr.RowIndex]["FileGUID"].ToString();
                        binaryFileBLL.DeleteBinaryFile(binaryFile);

                        #region Eliminar registro de digitalizacion
                        SupplyTrack.BLL.AttachedFileRemesaBLL attachedFileRemesaBLL = new SupplyTrack.BLL.AttachedFileRemesaBLL();
                        SupplyTrack.BLL.AttachedFileBLL attachedFileBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
                        SupplyTrack.Objects.AttachedFile aliasFile = new SupplyTrack.Objects.AttachedFile();
                        SupplyTrack.Objects.AttachedFile attachedFileGet = new SupplyTrack.Objects.AttachedFile();
                        aliasFile.FileGUID = binaryFile.FileGUID;
                        SupplyTrack.BLL.DigitalizationFilesBLL dgBLL = new SupplyTrack.BLL.DigitalizationFilesBLL(getLoginInfo());
                        // A result above zero means a digitalization record exists for this GUID
                        // and is removed first.
                        int iddg = dgBLL.SelectDigitalizationXGuid(aliasFile.FileGUID);

                        if (iddg > 0)
                            dgBLL.DeleteDigitalization(iddg);
                        
                        Guid gFileID;

                        Guid.TryParse(aliasFile.FileGUID, out gFileID);
                        aliasFile.gFileGuid = gFileID;
                        attachedFileGet = attachedFileBLL.SelectAttachedFileByFileGUID(aliasFile.gFileGuid);
                        // The dependent records are keyed by IdAttachedFile, which is looked up
                        // from the attached-file row by GUID each time, so they must be removed
                        // before DeleteAttachedFileFromGUID deletes that row; if the order were
                        // reversed, the lookups would find nothing.
                        attachedFileRemesaBLL.DeleteAttachedFileRemesaByIdAttachedFile(attachedFileGet.IdAttachedFile);

                        SupplyTrack.BLL.AttachedFileListDocumentBLL attachedFileListDocumentBLL = new SupplyTrack.BLL.AttachedFileListDocumentBLL(getLoginInfo());
                       
                        Guid.TryParse(aliasFile.FileGUID, out gFileID);
                        aliasFile.gFileGuid = gFileID;
                        attachedFileGet = attachedFileBLL.SelectAttachedFileByFileGUID(aliasFile.gFileGuid);
                        attachedFileListDocumentBLL.DeleteAttachedFileListDocumentByIdAttachedFile(attachedFileGet.IdAttachedFile);
                       
                        SupplyTrack.BLL.AttachedFileDODABLL attachedFileDODABLL = new SupplyTrack.BLL.AttachedFileDODABLL(getLoginInfo());
                        Guid.TryParse(aliasFile.FileGUID, out gFileID);
                        aliasFile.gFileGuid = gFileID;
                        attachedFileGet = attachedFileBLL.SelectAttachedFileByFileGUID(aliasFile.gFileGuid);
                        attachedFileDODABLL.DeleteAttachedFileDODAByIdAttachedFile(attachedFileGet.IdAttachedFile);
                        
                        SupplyTrack.BLL.AttachedFileAVCBLL attachedFileAVCBLL = new SupplyTrack.BLL.AttachedFileAVCBLL(getLoginInfo());
                        Guid.TryParse(aliasFile.FileGUID, out gFileID);
                        aliasFile.gFileGuid = gFileID;
                        attachedFileGet = attachedFileBLL.SelectAttachedFileByFileGUID(aliasFile.gFileGuid);
                        attachedFileAVCBLL.DeleteAttachedFileAVCByIdAttachedFile(attachedFileGet.IdAttachedFile);                          

                        // The attached-file row goes last, after every record that points to it.
                        attachedFileBLL.DeleteAttachedFileFromGUID(aliasFile);
                        #endregion

                        #region Marca en Log de Actividad la eliminación del archivo
                        // A non-numeric document id leaves Id_IDOC at 0, because TryParse resets
                        // the out value on failure.
                        int Id_IDOC = -1;
                        bool success = int.TryParse(hdnIdDocument.Value, out Id_IDOC);
                        string nameFile = idFile.InnerHtml.Trim();
                        // Action code 2 is written with a Spanish message that carries the file
                        // name taken from the row's link text.
                        logactionBLL.InsertLogAction(2, "Se elimino el archivo: " + nameFile, Id_IDOC);
                        #endregion Marca en Log de Actividad la eliminación del archivo
                    }
                }
                #endregion

                // With nothing checked, only an alert is sent and the lists are not rebuilt.
                if (!correcto)
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "malert", "alert('" + Resources.SupplyTrack.FileNotSelected + "');", true);
                else
                {
                    LoadDocType();
                    FillListFiles();
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack();", true);
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lbMessageError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Maps the document type to the role code required for it and checks the session user
        /// against that code; types not listed in the switch keep permission. When permission is
        /// denied it also hides grid column 3, the delete checkbox.
        /// </summary>
        private bool HavePermissions()
        {
            bool permittion = true;
            Brimelor.Shared.Enums.DocumentGeneralType documentType = Document.GetEnum(hdnDocumentType.Value);
            // Every case follows the same pattern: one role code per type, checked through the
            // login info held in the session under "objLoginInfo".
            switch (documentType)
            {
                case Brimelor.Shared.Enums.DocumentGeneralType.COE:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1279"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.OrdenTrafico:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1278"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.DSO:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1280"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Factura:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1282"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.MecanismoTransferencia:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1281"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Pedimento:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1283"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.PedimentoExportacion:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1284"))
                        permittion = false;
                    break;
                
                case Brimelor.Shared.Enums.DocumentGeneralType.ShipmentOrder:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1286"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Product:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1287"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.PedimentoVersion:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1288"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Registropedimento:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("844"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Evento:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1289"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Cove:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1290"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Ciga:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1291"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.RectificacionPedimento:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1292"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Maniobra:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1293"))
                        permittion = false;
                    break;
                case Brimelor.Shared.Enums.DocumentGeneralType.Operador:
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1285"))
                        permittion = false;
                    break;
            }

            if (!permittion)
                grdFiles.Columns[3].Visible = false;

            return permittion;
        }

        /// <summary>
        /// Removes every way to add or delete files, leaving the page as a read-only list.
        /// </summary>
        private void HiddenAddDeleteControls()
        {
            btnDelete.Visible = false;
            btnNew.Visible = false;
            btnApply.Visible = false;
            divLoad.Visible = false;
        }
        /// <summary>
        /// Builds the documentary audit report for the Id query value as a PDF, and any exception
        /// becomes the error label text.
        /// </summary>
        protected void btnViewViewDocumentaryAuditReport_Click(object sender, EventArgs e)
        {
            // As in idPedimento, a missing Id stays -1 and a non-numeric one becomes 0.
            int iIDPrepedimento = -1;
            if (Request.QueryString["Id"] != null)
                int.TryParse(Request.QueryString["Id"], out iIDPrepedimento);
            try
            {
                GeneraReporteDocumentaryAudit(iIDPrepedimento, ReportFormat.PDF);
            }
            catch (Exception ex)
            {
                lbMessageError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Loads the pedimento, derives the operation type, fetches the audit dataset and streams
        /// the report to the response. Nothing is sent when the pedimento is not found.
        /// </summary>
        public void GeneraReporteDocumentaryAudit(int p_IdPrepedimento, ReportFormat p_FormatDOC)
        {
            #region Declaracion de variables
            SupplyTrack.Objects.Pedimento objPedimento = null;
            LoginInfo loginInfo = getLoginInfo();
            SupplyTrack.BLL.PedimentoBLL pedimentoBLL = new SupplyTrack.BLL.PedimentoBLL(loginInfo);
            ReportDocumentaryAudit reportDA = new ReportDocumentaryAudit();
            DataSet ds = null;
            ReportFormat frmtDOC = new ReportFormat();
            #endregion Declaracion de variables

            #region Generacion del reporte de auditoria documental
            // Se obtiene la información del prepedimento de la pantalla
            objPedimento = pedimentoBLL.Select(p_IdPrepedimento);
            if (objPedimento != null)
            {
                string tipoOperacion = string.Empty;
                string tipoPedimento = string.Empty;
                string noPedimento = objPedimento.NumeroPedimento;

                // An operation type of 1 gives "IMP"; any other value, including 0, gives "EXP".
                if (objPedimento.TipoOperacion == 1)
                    tipoOperacion = "IMP";
                else
                    tipoOperacion = "EXP";

                // The pedimento type argument is always the empty string here, and the pedimento
                // id is passed as well.
                ds = reportDA.SelectDocumentaryAuditDataSet(tipoOperacion, tipoPedimento, noPedimento, objPedimento.Autorizado, null, p_IdPrepedimento);

                // Agrega el nombre de la tabla
                if(ds.Tables.Count > 0)
                    ds.Tables[0].TableName = "Details";

                if (reportDA != null)
                {
                    frmtDOC = p_FormatDOC;

                    if (ds != null)
                    {
                        // SendReport writes the rendered file to the current Response, so this
                        // should be the last output of the request.
                        ReportTool.SendReport(Response, reportDA.ReportVirtualPath, ds, reportDA.GenerateParameters(), reportDA.ReportTitle, frmtDOC);
                    }
                }
            }
            #endregion Generacion del reporte de auditoria documental
        }

        /// <summary>
        /// Only the "RelatedInvoice" command does anything, and its argument is the row file's
        /// GUID.
        /// </summary>
        protected void grdFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "RelatedInvoice")
            {
                muestraDialogRelInv(e.CommandArgument.ToString());
            }           
        }

        /// <summary>
        /// Opens the related-invoice dialog for one attached file. It stores the GUID in the static
        /// field, sets the dialog title from the file's document type, loads the invoice grid,
        /// returns the footer to add mode and passes the pedimento id to the autocomplete.
        /// </summary>
        public void muestraDialogRelInv(string objGUID)
        {
            idAttachedFile = objGUID;
            SupplyTrack.Objects.AttachedFileInvoice obAFInv = new SupplyTrack.Objects.AttachedFileInvoice();
            SupplyTrack.BLL.AttachedFileBLL objAFBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
            SupplyTrack.Objects.AttachedFile attachedFile = objAFBLL.SelectDocTypeAttachedFileByGUID(idAttachedFile);
            dlgRlatedInvoice.VisibleOnLoad = true;
            // The resource text carries a "{0}" placeholder that is replaced with the file's
            // document type name.
            lblRIDT.Text = Resources.SupplyTrack.RelatedInvoicesDocType.Replace("{0}", attachedFile.DocumentType_String);
            cargaGrdRlatedInvoice(objGUID);
            ocultarControles(false);
            SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento supInv = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento)this.grdRlatedInvoice.FooterRow.FindControl("idFacturaByPedimento");
            if (supInv != null)
            {
                supInv.IdPrepedimento = this.idPedimento.ToString();
                supInv.Refresh();
            }
        }

        /// <summary>
        /// Loads the invoice numbers linked to the file into the second grid, each as a Factura
        /// that carries only NumeroFactura.
        /// </summary>
        public void cargaGrdRlatedInvoice(string objGUID)
        {
            SupplyTrack.BLL.AttachedFileBLL objAFBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
            IList<string> lstAtt = new List<string>();
            IList<SupplyTrack.Objects.Factura> lstAF = new List<SupplyTrack.Objects.Factura>();
            lstAtt = objAFBLL.SelectInvoiceRelatedToDocType(objGUID);
            SupplyTrack.Objects.Factura objInv;
            foreach (string numberInv in lstAtt)
            {
                objInv = new SupplyTrack.Objects.Factura();
                objInv.NumeroFactura = numberInv;
                lstAF.Add(objInv);
            }
            // A GridView bound to an empty list renders no footer, so one blank Factura is added
            // to keep the footer and its add controls visible, and that row's delete button is
            // hidden.
            if (lstAF.Count == 0)
            {
                lstAF.Insert(0, new SupplyTrack.Objects.Factura());
                this.grdRlatedInvoice.DataSource = lstAF;
                this.grdRlatedInvoice.DataBind();
                ocultarControles(false);
                this.grdRlatedInvoice.ShowFooter = true;
                Button btnDelete = (Button)this.grdRlatedInvoice.Rows[0].FindControl("btnDeleteAT");
                btnDelete.Visible = false;             
            }
            else
            {
                this.grdRlatedInvoice.DataSource = lstAF;
                this.grdRlatedInvoice.DataBind();
                this.grdRlatedInvoice.ShowFooter = true;
                // With existing links, the footer opens in entry mode with the autocomplete and
                // the apply and cancel buttons showing.
                ocultarControles(true);
            }
        }

        /// <summary>
        /// Switches the footer between entry mode and add mode: true shows the autocomplete and the
        /// apply and cancel buttons and hides the add button, and false does the reverse.
        /// </summary>
        public void ocultarControles(bool ocultar)
        {
            Button btnApply = (Button)this.grdRlatedInvoice.FooterRow.FindControl("btnApplyAT");
            Button btnCancel = (Button)this.grdRlatedInvoice.FooterRow.FindControl("btnCancelAT");
            Button btnAdd = (Button)this.grdRlatedInvoice.FooterRow.FindControl("btnAddAT");
            SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento supInv = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento)this.grdRlatedInvoice.FooterRow.FindControl("idFacturaByPedimento");
            btnApply.Visible = ocultar;
            btnCancel.Visible = ocultar;
            supInv.Visible = ocultar;
            btnAdd.Visible = !ocultar;
        }

        /// <summary>
        /// Runs the same attached-file query as FillListFiles for a single type code, without the
        /// Image or AType narrowing and without dropping rows that lack a GUID.
        /// </summary>
        protected IList<AttachedFile> RetListFiles()
        {
            SupplyTrack.Objects.AttachedFileFinder attachedFileFinder = new SupplyTrack.Objects.AttachedFileFinder();
            SupplyTrack.BLL.AttachedFileBLL attachedFileBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
            IList<AttachedFile> attachedList = new List<AttachedFile>();


            SupplyTrack.BLL.DocumentTypeBLL documentTypeBLL = new SupplyTrack.BLL.DocumentTypeBLL(getLoginInfo());
            SupplyTrack.Objects.MLDDocumentType docType = new SupplyTrack.Objects.MLDDocumentType();
            docType.Code = hdnDocumentType.Value;
            docType.Culture = getLoginInfo().Culture;
            SupplyTrack.Objects.MLDDocumentType documType = documentTypeBLL.SelectDocumentType(docType);
            if (documType != null)
                attachedFileFinder.IdDocumentType = documType.IdDocumentType;

            attachedFileFinder.DocumentID = int.Parse(hdnIdDocument.Value);
            attachedFileFinder.Culture = getLoginInfo().Culture;
            Brimelor.Shared.Enums.DocumentGeneralType DocumentType = Document.GetEnum(hdnDocumentType.Value);
            attachedFileFinder.DocumentType = DocumentType;
            attachedFileFinder.documentType_String = hdnDocumentType.Value;
            if (Request.QueryString["YMSDetail"] != null)
                attachedFileFinder.YMSDetail = true;
            attachedList = attachedFileBLL.SelectAttachedFilesDocument(attachedFileFinder);
            return attachedList;
        }

        /// <summary>
        /// Returns the company's configured attachment type codes that allow invoice links, parsed
        /// from a comma-separated setting with empty entries dropped; for example "A,,B" gives
        /// ["A","B"]. With no setting it returns an empty list.
        /// </summary>
        public IList<String> relatedInvoice()
        {
            SupplyTrack.Objects.Settings settingsO = new SupplyTrack.Objects.Settings();
            SupplyTrack.BLL.SettingsBLL settingsB = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());
            IList<string> tipoListRelInv = new List<string>() { };
            IList<string> tipoListVacia = new List<string>() { };
            settingsO = settingsB.SelectCompany(getLoginInfo().IdCompany);            
            if(!string.IsNullOrEmpty(settingsB.SelectAttachmentFileInvoice(settingsO)))
            {
                List<string> tipoList = settingsB.SelectAttachmentFileInvoice(settingsO).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                tipoListRelInv = tipoList;
                return tipoList;
            }
            return tipoListVacia;
        }
        
        protected void grdFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For each data row, it hides the related-invoice button unless the file's attachment type
        /// is in the company list, and for image files it puts the decompressed image into a hidden
        /// field as a data URL.
        /// </summary>
        protected void grdFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                
                AttachedFile alsAd = e.Row.DataItem as AttachedFile;
                LoginInfo cur_logInfo = LoginInfo.CurrentLoginInfo;
                SupplyTrack.BLL.AttachmentTypeBLL attTypeBLL = new SupplyTrack.BLL.AttachmentTypeBLL(getLoginInfo());
                SupplyTrack.Objects.AttachmentTypeFinder attTypeFinder = new SupplyTrack.Objects.AttachmentTypeFinder();
                SupplyTrack.Objects.BinaryFile objBinaryFindByGUIDjqObj = new SupplyTrack.Objects.BinaryFile();
                SupplyTrack.BLL.BinaryFileBLL BFBLL = new SupplyTrack.BLL.BinaryFileBLL(cur_logInfo);
                SupplyTrack.Objects.BinaryFile objBinFile = new SupplyTrack.Objects.BinaryFile();
                
                // The lookup is made with the fixed "en-US" culture, so the value compared with
                // the company setting does not depend on the user's language.
                attTypeFinder.Culture = "en-US";
                attTypeFinder.DisplayName = alsAd.AttachedType_String;
                string strTypeAT = attTypeBLL.SelectAttachmentTypeLngDoc(attTypeFinder);
                // relatedInvoice reads the settings on each row bound, so every row repeats the
                // settings queries.
                if (!relatedInvoice().Contains(attTypeBLL.SelectAttachmentTypeLngDoc(attTypeFinder)))
                    {
                    e.Row.FindControl("btnRelatedInvoice").Visible = false;
                }
                string test = alsAd.FileType.ToString();
                // The check is a substring match on the MIME type, so any type containing "image",
                // such as "image/png", counts.
                if (test.Contains("image"))
                {
                    objBinaryFindByGUIDjqObj.FileGUID = alsAd.FileGUID;
                    objBinFile = BFBLL.SelectBinaryFileByGUID(objBinaryFindByGUIDjqObj);
                    // The stored bytes are a zip archive, so the image is extracted by its file
                    // name and Base64-encoded into a "data:<type>;base64,..." URL that the client
                    // can show directly.
                    objBinFile.FileURL = "data:" + objBinFile.FileType + ";base64," + Convert.ToBase64String(Descomprimir(objBinFile.FileData, objBinFile.FileName));

                    HiddenField hdnImageData = (HiddenField)e.Row.FindControl("hdnImageData");

                    hdnImageData.Value = objBinFile.FileURL;
                }
                else{
                    // Only image rows keep the share icon.
                    e.Row.FindControl("imgCompartir").Visible = false;
                }
            }
        }

        /// <summary>
        /// Links the invoice chosen in the autocomplete to the file held in idAttachedFile, then
        /// reloads the grid and returns the footer to add mode.
        /// </summary>
        public void On_clickBtnApplyAT(object sender, EventArgs e)
        {
            SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento invs = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento)this.grdRlatedInvoice.FooterRow.FindControl("idFacturaByPedimento");
            SupplyTrack.Objects.AttachedFileInvoice objAFInvoice = new SupplyTrack.Objects.AttachedFileInvoice();
            SupplyTrack.BLL.AttachedFileBLL objAFBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
            // The GUID comes from the static field set when the dialog was opened.
            SupplyTrack.Objects.AttachedFile objAttFile = objAFBLL.SelectObjectAttachedFileByGUID(idAttachedFile);
            // The insert is skipped when no invoice is selected or when an invoice with the same
            // number already appears in the grid, so one invoice is not linked to the same file
            // twice.
            if (invs.valueID != null && !existeGrid(invs.Text))
            {
                objAFInvoice.IdInvoice = int.Parse(invs.valueID);
                objAFInvoice.IdAttachedFile = objAttFile.IdAttachedFile;
                objAFInvoice.IdPrepedimento = idPedimento;
                objAFBLL.InsertAttFileInvoice(objAFInvoice);
            }            
            // Rebinding recreates the footer, so the autocomplete is fetched again and given its
            // pedimento id before refresh.
            cargaGrdRlatedInvoice(idAttachedFile);
            invs = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento)this.grdRlatedInvoice.FooterRow.FindControl("idFacturaByPedimento");
            if (invs != null)
            {
                invs.IdPrepedimento = this.idPedimento.ToString();
                invs.Refresh();
            }
            ocultarControles(false);
        }

        /// <summary>
        /// Returns true when any row's invoice label matches the text exactly and case-sensitively,
        /// and false on an empty grid.
        /// </summary>
        public bool existeGrid(string paramAttach)
        {
            foreach (GridViewRow rowX in grdRlatedInvoice.Rows)
            {
                Label lblAttFI = rowX.FindControl("lblAttFI") as Label;
                if (lblAttFI.Text == paramAttach)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Puts the footer into entry mode.
        /// </summary>
        public void On_clickBtnAddAT(object sender, EventArgs e)
        {
            ocultarControles(true);           
        }

        /// <summary>
        /// Puts the footer back into add mode without saving anything.
        /// </summary>
        public void On_clickBtnCancel(object sender, EventArgs e)
        {
            ocultarControles(false);
        }

        public void grdRlatedInvoiceIndexChanged(object sender, GridViewPageEventArgs e)
        {
        }

        public void grdRlatedInvoiceRowUpdating(object sender, GridViewUpdateEventArgs e)
        {
        }


        /// <summary>
        /// Removes a link by the invoice number shown in the clicked row and reloads the grid for
        /// the file held in idAttachedFile.
        /// </summary>
        public void grdRlatedInvoiceRowDeleting(object sender, GridViewDeleteEventArgs e)
        { 
            int idRow = e.RowIndex;
            Label attch = (Label)this.grdRlatedInvoice.Rows[idRow].FindControl("lblAttFI");
            SupplyTrack.Objects.AttachedFileInvoice objAFInv = new SupplyTrack.Objects.AttachedFileInvoice();
            SupplyTrack.BLL.AttachedFileBLL objAFBLL = new SupplyTrack.BLL.AttachedFileBLL(getLoginInfo());
            // The delete is keyed only by the invoice number text, not by the file GUID.
            objAFBLL.DeleteRelAttachedFileInvoice(attch.Text);
            cargaGrdRlatedInvoice(idAttachedFile);
        }


        public void grdRlatedInvoiceCancelCommand(object sender, GridViewCancelEditEventArgs e)
        {
        }

        #endregion Métodos

        /// <summary>
        /// Opens the bytes as a zip archive and extracts the entry named FileName into memory; the
        /// archive must contain an entry with exactly that name.
        /// </summary>
        public byte[] Descomprimir(byte[] imagen, String FileName) {
            MemoryStream input = new MemoryStream(imagen);
            MemoryStream output = new MemoryStream();

            String entry = FileName;
            Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(input);
            Ionic.Zip.ZipEntry z = zip[entry];
            z.Extract(output);
            //Pasar la memoria del stream a un arreglo de bytes        
            byte[] bstrmPrueba = output.ToArray();
            return bstrmPrueba;
        }

        /// <summary>
        /// Loads up to the requested number of messages for a traffic record from the message
        /// service and stores the sender's email and the message IDs in hidden fields for the
        /// client. Any exception, including missing session values, ends the method silently in the
        /// empty catch.
        /// </summary>
        public void IniciarMsg(int IdTrafico)
        {

            try
            {                
                // The hidden field is cleared first, so the IDs appended below describe only this
                // call.
                MessagesIDsforInterval.Value = null;
                //Obtengo propiedades de sesión
                string Login = Session["Login"].ToString();
                // Session["Login"], Session["culture"] and Session["identidad"] must exist;
                // ToString on a missing value throws and ends the method.
                string culture = Session["culture"].ToString();
                string idCompany = Session["identidad"].ToString();

                SupplyTrack.Objects.LoginInfo logInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                //Obtener email del user
                SupplyTrack.BLL.UserBLL ubll = new SupplyTrack.BLL.UserBLL(logInfo);
                SupplyTrack.Objects.User user = new SupplyTrack.Objects.User();
                user.Login = Login;

                SupplyTrack.Objects.User userS = ubll.SelectUserLoginEmail(user);

                //agregar email de sender
                UserEmail.Value = userS.Email;


                SupplyTrack.BLL.ShipmentTraficoBLL sTrafBLL = new SupplyTrack.BLL.ShipmentTraficoBLL(logInfo);
                SupplyTrack.Objects.ShipmentTrafico sTrafico = new SupplyTrack.Objects.ShipmentTrafico();

                // The traffic record gives the company id and tracking number used in the service
                // call.
                sTrafico = sTrafBLL.SelectShipmentByID(IdTrafico);
                /*****************************SE AGREGAN DATOS DE ORIGEN Y DESTINO DE COMPANIA******************************************************************/
                SupplyTrack.Objects.EntidadFinder objEntidad = new SupplyTrack.Objects.EntidadFinder();
                SupplyTrack.Objects.Compania objCiaOriginal = new SupplyTrack.Objects.Compania();
                SupplyTrack.Objects.Compania objCiaCorta = new SupplyTrack.Objects.Compania();
                SupplyTrack.BLL.CompaniaBLL objCiaBLL = new SupplyTrack.BLL.CompaniaBLL(logInfo);
                // Two company lookups, by legal name and by short name, share one finder, and only
                // their NombreCorto values are passed to the service.
                objEntidad.IdEntidad = sTrafico.IdCompany;
                objCiaOriginal = objCiaBLL.SelectCompanyRazonSocial(objEntidad);
                objCiaCorta = objCiaBLL.SelectCompanyShortName(objEntidad);
                /*****************************SE AGREGAN DATOS DE ORIGEN Y DESTINO DE COMPANIA******************************************************************/

                string TrakingNumber = sTrafico.TrackingNumber;



                // The client comes from WebServiceTool and is disposed at the end of the using
                // block.
                using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient soap = WebServiceTool.SendMessage())
                {

                    // Passes the traffic id, the user's email, the value 10, the culture, the
                    // company id, the tracking number, false and two company short names, in that
                    // order.
                    Messages = soap.ConsultMessages(IdTrafico, userS.Email, 10, culture, sTrafico.IdCompany, TrakingNumber, false, objCiaOriginal.NombreCorto, objCiaCorta.NombreCorto);
                    foreach (MessageMLD Message in Messages)
                    {
                        // Each ID is prefixed with a comma, so two messages give ",id1,id2".
                        MessagesIDsforInterval.Value += ","+Message.MessageID;
                    }
                    //seteando variable para mostrar forms
                    string auxMsg = MessagesIDsforInterval.Value;
                    string[] auxMessageSp = auxMsg.Split(',');
                    // Because the string starts with a comma, element 0 is empty and element 1 is
                    // the first message ID. With no messages, index 1 is out of range and the
                    // exception ends the method in the catch.
                    hdnMessageId.Value = auxMessageSp[1];

                }              


            }
            catch (Exception)
            {
            }

        }
    }
}
