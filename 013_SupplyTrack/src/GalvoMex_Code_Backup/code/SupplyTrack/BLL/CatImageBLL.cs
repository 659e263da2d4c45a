/*
 * Stores attached files sent as XML against business documents and reports each outcome as XML.
 * LoadXml reads the document number and type code from the incoming node, resolves them to a
 * record id with GetDocumentID and to a type id with getTypeDocument, rebuilds the attachment with
 * LoadXML and inserts it as a CatImage. Failures found along the way become log entries in the
 * returned XML rather than exceptions.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CatImageBLL : GenericCatalogBLL<CatImage, CatImageDAL, int, CatalogFinder>
    {
        public CatImageBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Resolves a document number and type code to a record id within one company. It returns
        /// -1 when a string is null or empty, when the company id is not positive, or when the code
        /// is unknown. POR and LPO both search purchase orders but return IdOrden and IdOrdenCompra
        /// respectively; PIN and LBI both search purchase invoices; TDO searches by guide number
        /// and PRE by release number.
        /// </summary>
        [Obsolete("Method in DocumentBLL")]
        public int GetDocumentID(string p_Number, string p_DocCode, int idCompany)
        {
            // Example: ("A1", "POR", 0) fails the company test and returns -1 without any lookup.
            if (p_Number != string.Empty && p_Number != null && p_DocCode != string.Empty &&
                p_DocCode != null && idCompany > -1 && idCompany > 0)
            {
                // Lookups use a freshly created LoginInfo, not the one this instance was built
                // with.
                LoginInfo info = new LoginInfo();
                try
                {
                    switch (p_DocCode)
                    {
                        case "POR":
                            OrdenCompraFinder findorden = new OrdenCompraFinder()
                            {
                                NumeroOrden = p_Number,
                                IdCompania = idCompany
                            };
                            OrdenCompraBLL ordenbll = new OrdenCompraBLL(info);
                            // Takes the first match; an empty result throws
                            // ArgumentOutOfRangeException, which the catch below wraps.
                            OrdenCompra orden = ordenbll.SelectOrdenCompraByCompany(findorden)[0];
                            return orden.IdOrden;
                        case "TDO":
                            DocumentoTransporteFinder findtdo = new DocumentoTransporteFinder()
                            {
                                NumeroGuia = p_Number,
                                IdCompania = idCompany
                            };
                            DocumentoTransporteBLL tdobll = new DocumentoTransporteBLL(info);
                            DocumentoTransporte tdoc =
                                tdobll.SelectDocumentoTransporteXGuiasCompany(findtdo)[0];
                            return tdoc.IdDocumentoTransporte;
                        case "PIN":
                            FacturaCompra findfac = new FacturaCompra()
                            {
                                NumeroFactura = p_Number,
                                IdCompania = idCompany
                            };
                            var facturabll = new FacturaCompraBLL(info);
                            FacturaCompra fac = facturabll.SelectFacturaCompraByNumber(findfac);
                            return fac.IdFactura;
                        case "PRE":
                            ReleaseFinder releaseFinder = new ReleaseFinder()
                            {
                                ReleaseNumber = p_Number,
                                IdCompany = idCompany
                            };
                            ReleaseBLL releaseBLL = new ReleaseBLL(info);
                            Release release = releaseBLL.SelectReleaseNumber(releaseFinder);
                            return release.IdRelease;
                        case "LPO":
                            OrdenCompraFinder findordenl = new OrdenCompraFinder()
                            {
                                NumeroOrden = p_Number,
                                IdCompania = idCompany
                            };
                            OrdenCompraBLL ordenbll1 = new OrdenCompraBLL(info);
                            OrdenCompra orden1 = ordenbll1.SelectOrdenCompraByCompany(findordenl)[0];
                            return orden1.IdOrdenCompra;
                        case "LBI":
                            FacturaCompra findfac2 = new FacturaCompra()
                            {
                                NumeroFactura = p_Number,
                                IdCompania = idCompany
                            };
                            var facturabll2 = new FacturaCompraBLL(info);
                            FacturaCompra fac2 = facturabll2.SelectFacturaCompraByNumber(findfac2);
                            return fac2.IdFactura;
                        default:
                            return -1;
                    }
                }
                catch (Exception e)
                {
                    // Rewraps any lookup failure with that failure's message and its inner
                    // exception; when called from LoadXml, the outer catch logs it as InvalidXML.
                    throw new SupplyTrackUnhandledException(e.Message, e.InnerException);
                }
            }
            return -1;
        }

        /// <summary>
        /// Processes one attachment node and returns XML describing the result. On success the
        /// result is the first attached document built by LoadXML, with an empty log removed. An
        /// insert error returns the whole rebuilt set with an AnErrorOccurredLoading entry. An
        /// unresolved number, or any failure outside the insert, returns the attached document with
        /// a DocumentNumberInvalid or InvalidXML entry.
        /// </summary>
        public XmlDocument LoadXml(XmlNode xmlDoc, int p_idLogWebService, int idCompany)
        {
            bool exception = false;
            string OutMessage = string.Empty;
            XmlDocument doc = new XmlDocument();
            try
            {
                // The descendant axis finds DocumentNumber and DocumentType at any depth; if
                // either is absent, InnerText on null throws and the outer catch logs InvalidXML.
                string docNumber =
                    xmlDoc.Clone().SelectSingleNode("descendant::DocumentNumber").InnerText;
                string docType =
                    xmlDoc.Clone().SelectSingleNode("descendant::DocumentType").InnerText;

                int IdDoc = GetDocumentID(docNumber, docType, idCompany);
                if (IdDoc != -1)
                {
                    try
                    {
                        XmlV2Class.Attached_Documents.Attached_Documents2 attachedDoc = LoadXML(xmlDoc);
                        // The type id depends on the code alone: for example, PRE gives 26, and
                        // POR, LPO and LBI give 1.
                        int IdTypeDoc = getTypeDocument(docType);
                        // Every stored image records the culture en-US, whatever the caller's
                        // culture.
                        CatImage catImage = new CatImage()
                        {
                            IdDocumento = IdDoc,
                            IdTipoDocumento = IdTypeDoc,
                            Archivo = attachedDoc.AttachedDocuments.First.AttachedDocument2.First.FileName.Value,
                            Documento =
                                attachedDoc.AttachedDocuments.First.AttachedDocument2.First.DocumentFile.First.
                                    Value,
                            Description = attachedDoc.AttachedDocuments.First.AttachedDocument2.First.Description.First.
                                Value,
                            Culture = "en-US"
                        };

                        // Inserts through a second CatImageBLL built with an empty LoginInfo
                        // rather than through this instance.
                        CatImageBLL imgBLL = new CatImageBLL(new LoginInfo());
                        imgBLL.Insert(catImage);
                    }
                    catch (SqlException)
                    {
                        // A database error returns at once. The AnErrorOccurredLoading line goes
                        // into the first existing log when there is one, or into a newly appended
                        // log otherwise.
                        var xm = LoadXML(xmlDoc);
                        if (xm.AttachedDocuments.First.AttachedDocument2.First.Log2.Exists)
                        {
                            xm.AttachedDocuments.First.AttachedDocument2.First.Log2.First.LogText.Append().Value =
                                Resources.LogMessages.AnErrorOccurredLoading;
                            doc.LoadXml(xm.Node.OuterXml);
                            return doc;
                        }
                        xm.AttachedDocuments.First.AttachedDocument2.First.Log2.Append().LogText.Append().Value =
                            Resources.LogMessages.AnErrorOccurredLoading;
                        doc.LoadXml(xm.Node.OuterXml);
                        return doc;
                    }
                    catch (Exception e)
                    {
                        // Other insert failures only set the flag, which leaves the logging to the
                        // block after the try.
                        OutMessage = e.Message;
                        exception = true;
                    }
                }
                else
                {
                    // The outer catch matches this exact message text to log
                    // DocumentNumberInvalid, so the two strings must stay identical.
                    throw new Exception("Document Id not found");
                }
                if (exception)
                {
                    if (xmlDoc != null)
                    {
                        var xm = LoadXML(xmlDoc);
                        if (xm.AttachedDocuments.First.AttachedDocument2.First.Log2.Exists)
                        {
                            xm.AttachedDocuments.First.AttachedDocument2.First.Log2.First.LogText.Append().Value =
                                Resources.LogMessages.AnErrorOccurredLoading;
                            doc.LoadXml(xm.Node.OuterXml);
                            return doc;
                        }
                        xm.AttachedDocuments.First.AttachedDocument2.First.Log2.Append().LogText.Append().Value =
                            Resources.LogMessages.AnErrorOccurredLoading;
                        doc.LoadXml(xm.Node.OuterXml);
                        return doc;
                    }
                    var xdm = XmlV2Class.Attached_Documents.Attached_Documents2.CreateDocument();
                    xdm.AttachedDocuments.First.AttachedDocument2.First.Log2.Append().LogText.Append().Value =
                        Resources.LogMessages.AnErrorOccurredLoading;
                    doc.LoadXml(xdm.Node.OuterXml);
                    return doc;
                }
                // On the success path LoadXML runs again on the input, and only its first attached
                // document is returned.
                XmlV2Class.Attached_Documents.Attached_Documents2 xml = LoadXML(xmlDoc);
                XmlV2Class.Attached_Documents.AttachedDocument doc1 = xml.AttachedDocuments.First.AttachedDocument2.First;
                // An empty log element is dropped so that a successful result carries no log.
                if (doc1.Log2.Count == 0)
                    doc1.Log2.Remove();
                doc.LoadXml(doc1.Node.OuterXml);
            }
            catch (Exception e)
            {
                XmlV2Class.Attached_Documents.Attached_Documents2 attach;
                // Here the raw input is parsed directly with LoadFromString instead of being
                // rebuilt by LoadXML, so its own structure is kept.
                if (xmlDoc != null)
                    attach = XmlV2Class.Attached_Documents.Attached_Documents2.LoadFromString(xmlDoc.OuterXml);
                else
                    attach = XmlV2Class.Attached_Documents.Attached_Documents2.CreateDocument();

                XmlV2Class.Attached_Documents.AttachedDocument doc1 = attach.AttachedDocuments.First.AttachedDocument2.First;
                XmlV2Class.Attached_Documents.AttachedDocumentLog1 log = doc1.Log2.Append();
                // The exact message test separates an unresolved document number from every other
                // failure, such as missing elements or a lookup that threw.
                if (e.Message == "Document Id not found")
                    log.LogText.Append().Value = Resources.LogMessages.DocumentNumberInvalid;
                else
                    log.LogText.Append().Value = Resources.LogMessages.InvalidXML;
                doc.LoadXml(doc1.Node.OuterXml);
            }
            return doc;
        }

        /// <summary>
        /// Maps a document code to a document type id, and unknown codes give -1. POR, LPO and LBI
        /// share 1, PIN gives 2, TDO gives 3 and PRE gives 26.
        /// </summary>
        private int getTypeDocument(string p_DocCode)
        {
            switch (p_DocCode)
            {
                case "POR":
                    return 1;
                case "TDO":
                    return 3;
                case "PIN":
                    return 2;
                case "PRE":
                    return 26;
                case "LPO":
                    return 1;
                case "LBI":
                    return 1;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Builds a new typed attachment set that holds one appended attached document. It copies
        /// the FileName attribute and the DocumentFile, DocumentType, Description, DocumentNumber
        /// and DocumentFileExt child elements of the given node.
        /// </summary>
        public XmlV2Class.Attached_Documents.Attached_Documents2 LoadXML(System.Xml.XmlNode attachedXML)
        {
            XmlV2Class.Attached_Documents.Attached_Documents2 doc = XmlV2Class.Attached_Documents.Attached_Documents2.CreateDocument();
            XmlV2Class.Attached_Documents.AttachedDocument docAttached = doc.AttachedDocuments.First.AttachedDocument2.Append();
            XmlV2Class.Attached_Documents.xs.base64BinaryType file = docAttached.DocumentFile.Append();
            // A missing attribute or child makes the lookup return null and the next member access
            // throw. These plain names match only direct children, unlike the descendant search in
            // LoadXml.
            docAttached.FileName.Value = attachedXML.Attributes["FileName"].Value;
            // The file text is stored as its UTF-8 bytes as written, with no Base64 decoding, so
            // the text "QUJD" becomes the four bytes of those letters.
            file.Value = System.Text.Encoding.UTF8.GetBytes(attachedXML.Clone().SelectSingleNode("DocumentFile").InnerText);
            XmlV2Class.Attached_Documents.DocumentTypeType documentType1 = docAttached.DocumentType2.Append();
            documentType1.Value = attachedXML.Clone().SelectSingleNode("DocumentType").InnerText;
            XmlV2Class.Attached_Documents.xs.stringType description = docAttached.Description.Append();
            description.Value = attachedXML.Clone().SelectSingleNode("Description").InnerText;
            XmlV2Class.Attached_Documents.xs.stringType documentNumber = docAttached.DocumentNumber.Append();
            documentNumber.Value = attachedXML.Clone().SelectSingleNode("DocumentNumber").InnerText;
            XmlV2Class.Attached_Documents.xs.stringType documentFileExt = docAttached.DocumentFileExt.Append();
            documentFileExt.Value = attachedXML.Clone().SelectSingleNode("DocumentFileExt").InnerText;
            return doc;
        }
    }
}
