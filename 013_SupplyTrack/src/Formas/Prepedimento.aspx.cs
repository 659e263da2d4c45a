/*
 * Saves the payment signature of a pedimento page, closes the record and builds the PDF
 * attachments that go with it; it also holds grid helpers for suggested rates and for deleting
 * lines. btnContinuarFP_Click checks the signature, stores it and writes status "C". If the record
 * has partidas, it then works through a fixed series of document sections. Each section looks for
 * an existing attachment or link row and checks a company setting before it builds a PDF and calls
 * AttachFiles. btnPayPedimento decides whether payment is allowed, and ocultarBtnPagoPed shows or
 * hides the two payment buttons from that answer. All methods share the page's IdPrepedimento and
 * IdTipoOperacion properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using System.Data;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.AcquisitionsAndCommerce;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        /// <summary>
        /// Runs the close-out for the current IdPrepedimento in a fixed order: signature and status
        /// first, then attachments, then modulation and the shipment update. ConsultarPrepedimento
        /// reloads the page data at the end, whether or not validation passed.
        /// </summary>
        protected void btnContinuarFP_Click(object sender, EventArgs e)
        {
            // Only IdPrepedimento and Electronico are set here, to carry the signature to
            // ActualizarFirmaPago. TipoOperacion is filled later for the operation-type check.
            Pedimento objPedimento = new Pedimento();
            PedimentoBLL bllPedimento = new PedimentoBLL(getLoginInfo());

            // Proceeds when the regex validator accepts the signature or the box is empty, so a
            // blank signature is still saved and the record still closed. Otherwise everything up
            // to ConsultarPrepedimento is skipped.
            if (REGEXFirmaPago.IsValid || string.IsNullOrEmpty(txtFirmaPago.Text))
            {
                objPedimento.IdPrepedimento = IdPrepedimento;
                objPedimento.Electronico = txtFirmaPago.Text;

                bllPedimento.ActualizarFirmaPago(objPedimento);
                // Passes status "C", the same value btnPayPedimento tests for when it hides the
                // payment buttons.
                clsPrepedimento.ActualizarEstatusPrepedimento(ApplicationSettings.ConnectionString, IdPrepedimento, "C", User.Identity.Name);
                // The copy to the info layout happens only when the company's
                // SelectCopyToInfoLayoutM3 setting returns true.
                if (new SettingsBLL(getLoginInfo()).SelectCopyToInfoLayoutM3(getLoginInfo().IdCompany))
                    clsPrepedimento.DuplicarPedimentoMLtoInfoLayout(ApplicationSettings.ConnectionString, IdPrepedimento, getLoginInfo().IdCompany);
                #region "Attach Files"              
                #region "Defining Values"
                LoginInfo loginInfo = getLoginInfo();
                string DocumentName = string.Empty;
                AttachmentTypeBLL bllAttachmentType = new AttachmentTypeBLL(loginInfo);
                AttachedFileBLL bllAttachedFiles = new AttachedFileBLL(loginInfo);
                byte[] file = null;
                string FileNameWithExt = string.Empty;
                // Every attachment created in this method is filed under this one document type,
                // and the lookups below use the same code string.
                DocumentGeneralType DType = Document.GetEnum("GALDARIO");
                // Timestamp added to file names, in the form year, month, day, underscore, then
                // 24-hour hours, minutes and seconds. Later sections refresh it just before
                // building each name, so names built in different seconds differ even when prefix
                // and number repeat.
                string dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");

                PedimentoBLL Bllpedimento = new PedimentoBLL(loginInfo);
                Pedimento pedimento = new Pedimento();
                // Loaded once and reused: its NumeroPedimento goes into several file names, and
                // the whole object is passed to GetHojaCalculo.
                pedimento = Bllpedimento.Select(this.IdPrepedimento);
                #endregion

                // A pedimento without partidas gets no generated documents, but the modulation and
                // shipment update after this block still run.
                if (Bllpedimento.HasPartidas(this.IdPrepedimento))
                {
                    #region "Import Export Form"
                    AttachedFileBLL attachedfileBll = new AttachedFileBLL(loginInfo);
                    SettingsBLL BllSettings = new SettingsBLL(loginInfo);
                    // Lookup key shared by the pedimento-level sections: DocumentID and Code stay
                    // fixed and only EnumeratedKey changes before each lookup. A null result means
                    // no attachment of that kind exists yet.
                    AttachedFile attachedFile = new AttachedFile() { DocumentType_String = "GALDARIO" };
                    AttachedFile attachedFile2 = new AttachedFile() { DocumentType_String = "GALDARIO" };
                    Settings infoSettings = new Settings();
                    attachedFile.DocumentID = IdPrepedimento;
                    attachedFile.Code = "GALDARIO";
                    // Company settings are read once, and each Generar flag below turns one
                    // document type on or off.
                    infoSettings = BllSettings.SelectCompany(Objects.LoginInfo.CurrentLoginInfo.IdCompany);
                    attachedFile.EnumeratedKey = "ImportExportForm";
                    attachedFile2 = null;
                    attachedFile2 = attachedfileBll.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(attachedFile);

                    // Built only when no such attachment exists and the company enables it, so
                    // repeating the click does not attach a second full form.
                    if (attachedFile2 == null && infoSettings.GenerarPedimentoCompleto == true)
                    {
                        DocumentName = bllAttachmentType.IsNUllorEmptyPrex("ImportExportForm");
                        file = bllAttachedFiles.GetPedimentoComplete(IdPrepedimento);
                        // Name is prefix, pedimento number, "Complete", timestamp and ".pdf"; for
                        // prefix P, number 123 and stamp T this gives "P123CompleteT.pdf".
                        FileNameWithExt = DocumentName + pedimento.NumeroPedimento + "Complete" + dateTimeFormat + ".pdf";
                        AttachFiles(DType, IdPrepedimento, "ImportExportForm", file, FileNameWithExt);
                    }

                    #endregion

                    #region "Import Export Form Simplified"
                    attachedFile.EnumeratedKey = "ImportExportFormSimplified";
                    attachedFile2 = null;
                    attachedFile2 = attachedfileBll.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(attachedFile);

                    // Same pattern as the full form, keyed by ImportExportFormSimplified and named
                    // with "Simplified" in place of "Complete".
                    if (attachedFile2 == null && infoSettings.GenerarPedimentoSimplificado == true)
                    {
                        DocumentName = bllAttachmentType.IsNUllorEmptyPrex("ImportExportFormSimplified");
                        file = bllAttachedFiles.GetPedimentoSimplified(IdPrepedimento);
                        FileNameWithExt = DocumentName + pedimento.NumeroPedimento + "Simplified" + dateTimeFormat + ".pdf";
                        AttachFiles(DType, IdPrepedimento, "ImportExportFormSimplified", file, FileNameWithExt);
                    }
                    #endregion

                    #region "Aviso Consolidado"
                    // Consolidated notices are built per remesa, and only for consolidated
                    // pedimentos.
                    if (pedimento.Consolidated)
                    {
                        IList<Remesa> Remesas = new List<Remesa>();
                        var rlnBll = new RemesaBLL(loginInfo);
                        // objPedimento.IdPrepedimento was set to IdPrepedimento at the start, so
                        // this lists the remesas of the current record.
                        Remesas = rlnBll.SelectRemesasXIdPrepedimento(objPedimento.IdPrepedimento);

                        if (Remesas.Count > 0)
                        {
                            // checar si ya existe
                            var attachedBll = new AttachedFileRemesaBLL();
                            // One finder serves every remesa. IdRemesa and IdPrepedimento form the
                            // existence key, and IdAttachedFile is filled in only when a new link
                            // is saved.
                            var finder = new AttachedFileRemesaFinder();
                            var attachedInfo = new AttachedFileRemesa();

                            foreach (var remesa in Remesas)
                            {
                                #region generate consolidado
                                // checar si ya existe
                                finder.IdRemesa = remesa.IdRemesa;
                                finder.IdPrepedimento = IdPrepedimento;
                                attachedInfo = null;
                                attachedInfo = attachedBll.SelectObjectAttachedFileRemesa(finder);

                                // Here existence is tracked through the remesa link row, not by
                                // enumerated key, so each remesa gets its own notice once its link
                                // is saved.
                                if (attachedInfo == null && infoSettings.GenerarAvisosConsolidado == true)
                                {
                                    DocumentName = bllAttachmentType.IsNUllorEmptyPrex("COVE");
                                    file = bllAttachedFiles.GetAvisoConsolidado(remesa.IdRemesa);
                                    dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                    // Named from the remesa number rather than the pedimento
                                    // number; prefix P, remesa 7 and stamp T give "PRemesa7T.pdf".
                                    FileNameWithExt = DocumentName +
                                                      "Remesa" +
                                                      remesa.Number +
                                                      dateTimeFormat + ".pdf";

                                    // AttachFiles returns a nullable Guid. If it is null, .Value
                                    // throws InvalidOperationException and the rest of the click
                                    // does not run.
                                    Guid FileGUID = AttachFiles(DType, IdPrepedimento, "COVE", file, FileNameWithExt).Value;

                                    // The Guid is turned back into the stored attachment to get
                                    // the numeric IdAttachedFile the link row needs. Saving that
                                    // link is what the existence check above finds on the next
                                    // click.
                                    attachedFile2 = bllAttachedFiles.SelectAttachedFileByFileGUID(FileGUID);

                                    finder.IdAttachedFile = attachedFile2.IdAttachedFile;

                                    // Guardar la relacion
                                    attachedBll.InsertObjectAttachedFileRemesa(finder);
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion

                    objPedimento.TipoOperacion = IdTipoOperacion;
                    // Spreadsheet, value manifestation and new value manifestation run only for
                    // operation type 1. DODA, AVC, document lists, invoices and Parte II run for
                    // every type.
                    if (objPedimento.TipoOperacion == 1)
                    {
                        #region "Spreadsheet"
                        attachedFile.EnumeratedKey = "SpreadSheet";
                        attachedFile2 = null;
                        attachedFile2 = attachedfileBll.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(attachedFile);

                        // Built only if no SpreadSheet attachment exists and GenerarHojaCalculo is
                        // on.
                        if (attachedFile2 == null && infoSettings.GenerarHojaCalculo == true)
                        {
                            DocumentName = bllAttachmentType.IsNUllorEmptyPrex("SpreadSheet");
                            // Takes the whole pedimento object loaded earlier, where the other
                            // generators take ids.
                            file = bllAttachedFiles.GetHojaCalculo(pedimento);
                            dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                            // Unlike the import/export forms, no fixed word sits between the
                            // pedimento number and the timestamp.
                            FileNameWithExt = DocumentName + pedimento.NumeroPedimento + dateTimeFormat + ".pdf";
                            AttachFiles(DType, IdPrepedimento, "SpreadSheet", file, FileNameWithExt);
                        }

                        #endregion

                        #region "Value Manifestation"
                        attachedFile.EnumeratedKey = "ValueManifest";
                        attachedFile2 = null;
                        attachedFile2 = attachedfileBll.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(attachedFile);

                        // Same missing-and-enabled test, keyed by ValueManifest.
                        if (attachedFile2 == null && infoSettings.GenerarManifestacionValor == true)
                        {
                            DocumentName = bllAttachmentType.IsNUllorEmptyPrex("ValueManifest");
                            file = bllAttachedFiles.GetManifestacionValor(IdPrepedimento);
                            dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                            FileNameWithExt = DocumentName + pedimento.NumeroPedimento + dateTimeFormat + ".pdf";
                            AttachFiles(DType, IdPrepedimento, "ValueManifest", file, FileNameWithExt);
                        }
                        #endregion

                        #region "Nueva Manifestacion de Valor"

                        NManifestacionValorBLL bllManValor = new NManifestacionValorBLL(loginInfo);
                        IList<int> listaIdMV = new List<int>();
                        // Ids of the new value manifestations tied to this pedimento; an empty
                        // list skips the section.
                        listaIdMV = bllManValor.SelectNMVbyidPedimento(IdPrepedimento);
                        if (listaIdMV.Count > 0)
                        {
                            AttachedFileMV attachedFileMV = new AttachedFileMV();
                            AttachedFileMV temp_attachedFileMV = new AttachedFileMV();
                            AttachedFileMVBLL bllAttachedFileMV = new AttachedFileMVBLL(loginInfo);
                            NManifestacionValor objManValor = new NManifestacionValor();
                            var bllModuleMV = new NManifestacionValorBLL(loginInfo);
                            // The setting is checked once for the whole list, not per item.
                            if (infoSettings.GenerarNuevaManifestacionValor == true)
                            {
                                foreach (int mvID in listaIdMV)
                                {
                                    // One attachedFileMV object serves every id; manifestation id
                                    // plus prepedimento id form the existence key.
                                    attachedFileMV.IdNManifestacionValor = mvID;
                                    attachedFileMV.IdPrepedimento = IdPrepedimento;
                                    temp_attachedFileMV = null;
                                    temp_attachedFileMV = bllAttachedFileMV.SelectObjectAttachedFileMV(attachedFileMV);
                                    if (temp_attachedFileMV == null)
                                    {
                                        objManValor = bllModuleMV.SelectObjNManifestacionValorById(mvID);
                                        // A manifestation without an eDocument gets no files.
                                        // Since no link is saved, it is checked again on the next
                                        // click.
                                        if (!string.IsNullOrEmpty(objManValor.eDocument))
                                        {
                                            // Each manifestation yields two PDFs, an
                                            // acknowledgment and the manifestation itself. Both
                                            // are named from eDocument and both are linked to the
                                            // same manifestation.
                                            DocumentName = bllAttachmentType.IsNUllorEmptyPrex("MOVAcknowledgment");
                                            file = bllAttachedFiles.GetMVA(mvID);
                                            dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                            FileNameWithExt = DocumentName + objManValor.eDocument + dateTimeFormat + ".pdf";
                                            Guid FileGUID = AttachFiles(DType, IdPrepedimento, "MOVAcknowledgment", file, FileNameWithExt).Value;

                                            attachedFile2 = bllAttachedFiles.SelectAttachedFileByFileGUID(FileGUID);
                                            // The link is saved only when the Guid resolves to a
                                            // stored attachment. Without a link, the existence
                                            // check above stays null for this id.
                                            if (attachedFile2 != null)
                                            {
                                                attachedFileMV.IdAttachedFile = attachedFile2.IdAttachedFile;
                                                bllAttachedFileMV.InsertObjectAttachedFileMV(attachedFileMV);
                                            }

                                            // Reuses attachedFileMV with IdAttachedFile
                                            // overwritten, so a second link row for the same
                                            // manifestation points at this second file.
                                            DocumentName = bllAttachmentType.IsNUllorEmptyPrex("ValueManifest");
                                            file = bllAttachedFiles.GetMVD(mvID);
                                            dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                            FileNameWithExt = DocumentName + objManValor.eDocument + dateTimeFormat + ".pdf";
                                            Guid attachedFileID2 = AttachFiles(DType, IdPrepedimento, "ValueManifest", file, FileNameWithExt).Value;

                                            attachedFile2 = bllAttachedFiles.SelectAttachedFileByFileGUID(attachedFileID2);
                                            if (attachedFile2 != null)
                                            {
                                                attachedFileMV.IdAttachedFile = attachedFile2.IdAttachedFile;
                                                bllAttachedFileMV.InsertObjectAttachedFileMV(attachedFileMV);
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        #endregion
                    }

                    #region "DODA"
                    DODADetailBLL DODADetailbll = new DODADetailBLL(loginInfo);
                    IList<DODADetail> listaIdDoda = new List<DODADetail>();
                    // DODA detail rows for this pedimento, each handled on its own.
                    listaIdDoda = DODADetailbll.SelectDodaByPedimento(IdPrepedimento);
                    if (listaIdDoda.Count > 0)
                    {
                        AttachedFileDODA attachedFileDODA = new AttachedFileDODA();
                        AttachedFileDODA temp_attachedFileDODA = new AttachedFileDODA();
                        AttachedFileDODABLL bllAttachedFileDODA = new AttachedFileDODABLL(loginInfo);
                        DODA objDODA = new DODA();
                        var bllDoda = new DODABLL(loginInfo);
                        foreach (DODADetail dod in listaIdDoda)
                        {
                            attachedFileDODA.IdDoda = dod.IdDODA;
                            // The key uses the prepedimento id stored on the detail row, not the
                            // page property.
                            attachedFileDODA.IdPrepedimento = dod.IdPrepedimento;
                            temp_attachedFileDODA = null;
                            temp_attachedFileDODA = bllAttachedFileDODA.SelectObjectAttachedFileDODA(attachedFileDODA);
                            // Skipped per row when a link already exists or the company turns off
                            // DODA PDFs.
                            if (temp_attachedFileDODA == null && infoSettings.GenerarDODAPDF == true)
                            {
                                objDODA = bllDoda.Select(dod.IdDODA);
                                // Generation is gated on IntegrationNumber, while the file name
                                // uses TransactionNumber.
                                if (!string.IsNullOrEmpty(objDODA.IntegrationNumber))
                                {
                                    DocumentName = bllAttachmentType.IsNUllorEmptyPrex("DODA");
                                    file = bllAttachedFiles.GetDODA(dod.IdDODA);
                                    dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                    FileNameWithExt = DocumentName + objDODA.TransactionNumber + dateTimeFormat + ".pdf";
                                    Guid FileGUID = AttachFiles(DType, IdPrepedimento, "DODA", file, FileNameWithExt).Value;

                                    attachedFile2 = bllAttachedFiles.SelectAttachedFileByFileGUID(FileGUID);
                                    if (attachedFile2 != null)
                                    {
                                        attachedFileDODA.IdAttachedFile = attachedFile2.IdAttachedFile;
                                        bllAttachedFileDODA.InsertObjectAttachedFileDODA(attachedFileDODA);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region "AVC"                   
                    AVCBLL AVCbll = new AVCBLL(loginInfo);
                    IList<AVCDetalle> listaIdAVC = new List<AVCDetalle>();
                    // AVC detail rows for this pedimento.
                    listaIdAVC = AVCbll.SelectAVCbyidPedimento(IdPrepedimento);
                    if (listaIdAVC.Count > 0)
                    {
                        AttachedFileAVC attachedFileAVC = new AttachedFileAVC();
                        AttachedFileAVC temp_attachedFileAVC = new AttachedFileAVC();
                        AttachedFileAVCBLL bllAttachedFileAVC = new AttachedFileAVCBLL(loginInfo);
                        AVC objAVC = new AVC();
                        foreach (AVCDetalle av in listaIdAVC)
                        {
                            attachedFileAVC.IdAVC = av.IdAVC;
                            attachedFileAVC.IdPrepedimento = av.IdPedimento;
                            temp_attachedFileAVC = null;
                            temp_attachedFileAVC = bllAttachedFileAVC.SelectObjectAttachedFileAVC(attachedFileAVC);
                            // No company setting is checked here: any unlinked AVC whose NumeroAVC
                            // is filled is generated.
                            if (temp_attachedFileAVC == null)
                            {
                                // Loads the AVC by the id just copied into attachedFileAVC. Its
                                // NumeroAVC both gates generation and names the file.
                                objAVC = AVCbll.SelectAVCbyIdAVC(attachedFileAVC.IdAVC);
                                if (!string.IsNullOrEmpty(objAVC.NumeroAVC))
                                {
                                    DocumentName = bllAttachmentType.IsNUllorEmptyPrex("AVC");
                                    file = bllAttachedFiles.GetAVC(objAVC.IdAVC);
                                    dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                    FileNameWithExt = DocumentName + objAVC.NumeroAVC + dateTimeFormat + ".pdf";
                                    Guid FileGUID = AttachFiles(DType, IdPrepedimento, "AVC", file, FileNameWithExt).Value;

                                    attachedFile2 = bllAttachedFiles.SelectAttachedFileByFileGUID(FileGUID);
                                    if (attachedFile2 != null)
                                    {
                                        attachedFileAVC.IdAttachedFile = attachedFile2.IdAttachedFile;
                                        bllAttachedFileAVC.InsertObjectAttachedFileAVC(attachedFileAVC);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region "List of Document"
                    ListDocumentDetailBLL ListDocumentbll = new ListDocumentDetailBLL(loginInfo);
                    IList<ListDocumentDetail> listaListDocuments = new List<ListDocumentDetail>();
                    // One row per document list tied to this pedimento.
                    listaListDocuments = ListDocumentbll.GetIdListDocumentByPedimento(IdPrepedimento);
                    if (listaListDocuments.Count > 0)
                    {
                        AttachedFileListDocument attachedFileListDocument = new AttachedFileListDocument();
                        AttachedFileListDocument temp_attachedFileListDocument = new AttachedFileListDocument();
                        AttachedFileListDocumentBLL bllAttachedFileListDocument = new AttachedFileListDocumentBLL(loginInfo);
                        ListDocument objListDocument = new ListDocument();
                        ListDocumentBLL bllListDocument = new ListDocumentBLL(loginInfo);
                        foreach (ListDocumentDetail li in listaListDocuments)
                        {
                            attachedFileListDocument.IdListDocument = li.IdListDocument;
                            attachedFileListDocument.IdPrepedimento = li.IdPrepedimento;
                            temp_attachedFileListDocument = null;
                            temp_attachedFileListDocument = bllAttachedFileListDocument.SelectObjectAttachedFileListDocument(attachedFileListDocument);
                            // Skipped when the list already has a linked attachment or
                            // GenerarRelacionDocumentos is off.
                            if (temp_attachedFileListDocument == null && infoSettings.GenerarRelacionDocumentos == true)
                            {
                                DocumentName = bllAttachmentType.IsNUllorEmptyPrex("ListOfDocuments");
                                file = bllAttachedFiles.GetRelacionDocumentos(li.IdPrepedimento, li.IdListDocument);
                                // The list's Folio goes into the file name; the PDF itself is
                                // built from the row's prepedimento and list ids.
                                objListDocument = bllListDocument.SelectListDocumentByIdListDocument(li.IdListDocument);
                                dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                FileNameWithExt = DocumentName + objListDocument.Folio + dateTimeFormat + ".pdf";
                                Guid FileGUID = AttachFiles(DType, IdPrepedimento, "ListOfDocuments", file, FileNameWithExt).Value;

                                attachedFile2 = bllAttachedFiles.SelectAttachedFileByFileGUID(FileGUID);
                                if (attachedFile2 != null)
                                {
                                    attachedFileListDocument.IdAttachedFile = attachedFile2.IdAttachedFile;
                                    bllAttachedFileListDocument.InsertObjectAttachedFileListDocument(attachedFileListDocument);
                                }
                            }
                        }
                    }
                    #endregion

                    #region Factura Detalle LR Statica
                    // The invoice step runs only for a positive id.
                    if (IdPrepedimento > 0)
                    {

                        PedimentoBLL bllPed = new PedimentoBLL(loginInfo);
                        FacturasLiteBLL bllFacturas = new FacturasLiteBLL();

                        FacturasLogRK objFacturaRK = new FacturasLogRK();
                        objFacturaRK.IdPrepedimento = IdPrepedimento;
                        // The login recorded with the request comes from the static getLoginInfo
                        // call.
                        objFacturaRK.Login = SupplyTrackPage.getLoginInfo().Login;


                        // A null or empty result skips the loop.
                        IList<FacturasLite> lstFacturasPedimento = bllPed.GetIdFacturasRelPedimentosByIdPrepedimento(objFacturaRK);

                        if (lstFacturasPedimento != null && lstFacturasPedimento.Count > 0)
                        {
                            foreach (FacturasLite item in lstFacturasPedimento)
                            {
                                // Each invoice id and its Compra value are passed to RunThread
                                // along with the current HttpContext and the prepedimento id.
                                bllFacturas.RunThread(item.IdFactura, item.Compra, HttpContext.Current, IdPrepedimento);
                            }
                        }
                    }


                    #endregion

                    #region "Pedimento Parte II"
                    if (IdPrepedimento > 0)
                    {                       
                        IdentificadoresXPedimentoBLL bllIdentificadoresPedimento = new IdentificadoresXPedimentoBLL(loginInfo);
                        // Parte II files are produced only when this identifier check returns
                        // true. There is no existence check, so every click attaches a new set.
                        if(bllIdentificadoresPedimento.ConsultarIdentificadorPDXPedimento(IdPrepedimento))
                        {
                            PartialShipmentBLL bllPedimentoPDrt = new PartialShipmentBLL(loginInfo);
                            IList<PartialShipment> listaIdPedimentoPDrt = new List<PartialShipment>();
                            listaIdPedimentoPDrt = bllPedimentoPDrt.SelectIdPartialShipmentByIdPedimento(IdPrepedimento);

                            // Counts every partial shipment processed; it is used only for the
                            // suffix of a repeated name.
                            int numFile = 0;
                            foreach (PartialShipment part in listaIdPedimentoPDrt)
                            {

                                DocumentName = bllAttachmentType.IsNUllorEmptyPrex("PedimentoParteII");
                                file = bllAttachedFiles.GetPartialShipment(part.IdPartialShipment, IdPrepedimento);
                                dateTimeFormat = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                var temporal = DocumentName + pedimento.NumeroPedimento + dateTimeFormat;

                                // Adds a "(n)" suffix when the new name equals the previous one,
                                // which happens when two shipments are processed in the same
                                // second. With prefix P, number 123 and stamp T, the first gives
                                // "P123T.pdf" and a second in that second gives "P123T(1).pdf".
                                FileNameWithExt = FileNameWithExt == temporal + ".pdf" ? temporal + "(" + numFile + ").pdf" : temporal +".pdf";
                                AttachFiles(DType, IdPrepedimento, "PedimentoParteII", file, FileNameWithExt);
                                numFile++;
                            }
                        }                        
                    }
                    #endregion
                }
                #endregion

                //Pagar Modulacion y Actualizar embarque
                ModularPedimentoPagado(IdPrepedimento);
                // PedimentoModulado and the shipment update follow ModularPedimentoPagado and run
                // only in the validated branch. An exception from any attachment step above skips
                // all three.
                PedimentoModulado();
                new PartialShipmentBLL(getLoginInfo()).ActualizarEmbarque(IdPrepedimento);
            }
            // Actualizar Prepedimento
            ConsultarPrepedimento();

        }
        /// <summary>
        /// Allows payment only when the id is not negative and the record is closed with a status
        /// other than "C". The record's entity number must also appear in the company's
        /// comma-separated AANotPaymentFile list, and the user must hold role "1640".
        /// </summary>
        public bool btnPayPedimento()
        {
            LoginInfo loginInfo = getLoginInfo();
            bool show_pedimentoPayment = true;
            Settings SettingsInfo = new Settings();
            SettingsBLL SettingsBll = new SettingsBLL(loginInfo);
            PedimentoBLL budgetBll = new PedimentoBLL(loginInfo);
            Pedimento budget = new Pedimento();
            var securityBll = new SecurityBLL(getLoginInfo());
            // A negative id returns false without a query; zero still goes to Select.
            if (!(this.IdPrepedimento < 0))
            {
                budget = budgetBll.Select(IdPrepedimento);

                // "C" is the status btnContinuarFP_Click passes, so a record closed that way
                // returns false here.
                if (budget.Cerrado && budget.Estatus != 'C')
                {
                    SettingsInfo.IdCompany = loginInfo.IdCompany;
                    // A null or empty setting denies payment. The setting is read twice, once here
                    // and once for the split.
                    if (!String.IsNullOrEmpty(SettingsBll.SelectAANotPaymentFile(SettingsInfo)))
                    {

                        // Empty entries are dropped, so "3,,7" yields two items. Entries are not
                        // trimmed, so " 7" would not match "7".
                        var Types = SettingsBll.SelectAANotPaymentFile(SettingsInfo).Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var item in Types)
                        {
                            // Each miss sets the flag false, and a match sets it true and breaks.
                            // For list "3,7" and entity "7", "3" misses and "7" then matches. A
                            // list of only commas yields no items, so the loop never runs and the
                            // flag stays true. GetNumeroEntidad is called on every pass.
                            if (String.Compare(budgetBll.GetNumeroEntidad(IdPrepedimento), item) == 0)
                            {
                                show_pedimentoPayment = true;
                                break;
                            }
                            show_pedimentoPayment = false;
                        }
                        if (!show_pedimentoPayment)
                            return false;
                    }
                    else
                    {
                        return false;
                    }

                    //Revisión de Permisos
                    if (!securityBll.IsInRole("1640"))
                        return false;

                    return true;
                }
                else return false;
            }
            return false;
        }

        /// <summary>
        /// Hides both payment controls first, then shows them only if btnPayPedimento allows it.
        /// btnContinuarFP uses server-side Visible, so when hidden it is not rendered.
        /// btnPagarPedimento stays in the markup and is hidden through CSS visibility and display.
        /// </summary>
        public void ocultarBtnPagoPed()
        {

            btnContinuarFP.Visible = false;
            btnPagarPedimento.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
            btnPagarPedimento.Style.Add(HtmlTextWriterStyle.Display, "none");

            if (btnPayPedimento())
            {
                btnContinuarFP.Visible = true;
                btnPagarPedimento.Style.Add(HtmlTextWriterStyle.Visibility, "visible");
                // inline-block gives the button its place in the layout again.
                btnPagarPedimento.Style.Add(HtmlTextWriterStyle.Display, "inline-block");
            }
            else
            {
                btnContinuarFP.Visible = false;
                btnPagarPedimento.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                btnPagarPedimento.Style.Add(HtmlTextWriterStyle.Display, "none");
            }
        }

        /// <summary>
        /// Fills one grid row's rate inputs from the rates returned by ObtenerTasaTratados,
        /// ObtenerTasaSector and ObtenerTasaIgiIge. Controls come from cell 15, the fraction from
        /// cell 4 and the shipment id from cell 20, so the grid's column order must match.
        /// </summary>
        public void LoadSuggestedRates(DataGridItemEventArgs e, string tipoOperacion)
        {
            var radTL = (HtmlInputRadioButton)e.Item.Cells[15].FindControl("radTL");
            var radPS = (HtmlInputRadioButton)e.Item.Cells[15].FindControl("radPS");
            var radIGI_IGE = (HtmlInputRadioButton)e.Item.Cells[15].FindControl("radIGI_IGE");

            var txtTL = (HtmlInputText)e.Item.Cells[15].FindControl("txtTL");
            var txtPS = (HtmlInputText)e.Item.Cells[15].FindControl("txtPS");
            var txtIGI = (HtmlInputText)e.Item.Cells[15].FindControl("txtIGI");
            var txtIGI_IGE = (HtmlInputText)e.Item.Cells[15].FindControl("txtIGI");
            var txtFraccion = (TextBox)e.Item.Cells[4].FindControl("txtFraccion");
            var lblIGI_IGE = (Label)e.Item.Cells[15].FindControl("lblIGI_IGE");

            // All three radios start unchecked, so only the branch below decides which one is
            // selected.
            radTL.Checked = false;
            radPS.Checked = false;
            radIGI_IGE.Checked = false;

            var oPedimento = new PedimentoBLL(getLoginInfo());
            // int.Parse throws FormatException if cell 20 is empty or not a whole number.
            int idEmbarque = int.Parse((e.Item.Cells[20].Text.Trim()));

            float tlRate = oPedimento.ObtenerTasaTratados(idEmbarque, txtFraccion.Text);
            float psRate = oPedimento.ObtenerTasaSector(idEmbarque, txtFraccion.Text);
            // tipoOperacion selects the IGI/IGE rate, while the label below is chosen from the
            // page's IdTipoOperacion.
            float IGI_IGERate = oPedimento.ObtenerTasaIgiIge(txtFraccion.Text, tipoOperacion);
            
            // Values are shown with two decimals. TL 5 and PS 2 fill both boxes with "5.00" and
            // "2.00", set IGI to "0.00" and check no radio. TL 5 with PS -1 checks TL. TL 0 with
            // PS 3 checks PS and copies "3.00" into IGI. TL 0 with PS -1 falls through to IGI/IGE.
            if (tlRate != 0 && psRate >= 0)
            {
                txtPS.Value = String.Format("{0:0.00}", psRate);
                txtTL.Value = String.Format("{0:0.00}", tlRate);
                txtIGI.Value = String.Format("{0:0.00}", 0);
            }
            else
            {
                if (tlRate != 0)
                {
                    radTL.Checked = true;
                    txtIGI.Value = String.Format("{0:0.00}", 0);
                    txtTL.Value = String.Format("{0:0.00}", tlRate);
                }
                else if (psRate >= 0)
                {
                    radPS.Checked = true;
                    // With only a sector rate, IGI takes the same value as PS.
                    txtIGI.Value = String.Format("{0:0.00}", psRate);
                    txtPS.Value = String.Format("{0:0.00}", psRate);
                }
                else
                {
                    radIGI_IGE.Checked = true;
                    txtIGI_IGE.Value = String.Format("{0:0.00}", IGI_IGERate);
                    // Operation type 1 labels the rate IGI; any other type labels it IGE.
                    if (IdTipoOperacion.ToString() == "1")
                        lblIGI_IGE.Text = "IGI";
                    else lblIGI_IGE.Text = "IGE";
                }
            }
        }

        /// <summary>
        /// Deletes one partida from the grid unless it is tied to a discharge, then reloads the
        /// page.
        /// </summary>
        protected void grdPartidas_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            grdPartidas.EditItemIndex = e.Item.ItemIndex;
            Label lblIdPartida = e.Item.FindControl("lblIdPartida") as Label;
            // The id is read from the row's label text; int.Parse throws if it is empty or not
            // numeric.
            int idPartida = int.Parse(lblIdPartida.Text);

            var bllPartidaXPedimento = new PartidaXPedimentoBLL(getLoginInfo());
            var bllPedimento = new PedimentoBLL(getLoginInfo());

            // Asks about this partida alone, with the other filters left null. A related partida
            // is kept and ShowMessagePartidaRelatedToDischarge is set instead.
            if (!bllPedimento.RelatedToDischarge(IdPrepedimento, null, idPartida, null, null))
            {
                bllPartidaXPedimento.DeletePartidasXPedimentosById(idPartida);
            }
            else
            {
                ShowMessagePartidaRelatedToDischarge = true;
            }

            // With endResponse false no ThreadAbortException is raised and the page lifecycle
            // finishes. The browser then reloads the same URL with a GET.
            Response.Redirect(Request.RawUrl, false);
        }
    }
}
