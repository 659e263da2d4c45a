/*
 * Turns a business document into its stored DocumentReference record and answers related lookups.
 * There are three ways in, each passing to the next: EnsureReference(object) works out the
 * document's type and id from its runtime class, EnsureReference(type, id) turns that pair into a
 * DocumentIdentifier, and EnsureReference(DocumentIdentifier) turns the identifier into a
 * DocumentReferenceFinder. That finder is sent to the data layer's GetDocumentReference. The other
 * methods look up references by reference id, build finders without querying, pass requests
 * straight to data-layer queries, or list documents linked to a purchase order. No state is kept
 * between calls: each method creates its own data-access object, and the login info given to the
 * constructor is only used when purchase-order queries are handed to OrdenCompraBLL.
 */
using System;
using System.Collections.Generic;
using Brimelor.Shared;
using Brimelor.Shared.Enums;
using Obout.Grid;
using Brimelor.DataAccess.Common;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for DocumentReference records, built on the generic base with
    /// DocumentReferenceDAL as data access, int as key and DocumentReferenceFinder as search
    /// object. Every lookup here can be called in any order, because nothing is cached between
    /// calls.
    /// </summary>
    public class DocumentReferenceBLL : GenericBLL<DocumentReference, DocumentReferenceDAL, int, DocumentReferenceFinder>
    {

        /// <summary>
        /// The login info goes only to the base class; GetPurchaseOrders reads it back as base.li
        /// to build an OrdenCompraBLL with the same login.
        /// </summary>
        public DocumentReferenceBLL(LoginInfo loginInfo)
            : base(loginInfo) { }

        /// <summary>
        /// Verifies if a given document has a reference, if true returns it's Id if not it creates one and returns it's Id
        /// </summary>
        /// <param name="objDocument">Document in question</param>
        /// <returns>Id of the document's reference</returns>
        public int EnsureReference(object objDocument)
        {
            // Each branch below that does not throw assigns this before use, so the compiler
            // accepts it without an initial value.
            DocumentGeneralType DocType;
            // The -1 starting value is always replaced, because every branch that reaches the
            // lookup first assigns the document's own id.
            int docID = -1;
            // Stays -1 when the lookup returns null, so callers get -1 rather than an exception
            // when no reference comes back.
            int idDocumentReference = -1;

            // Receives the record from EnsureReference(DocumentGeneralType, int?), which in turn
            // goes through EnsureReference(DocumentIdentifier) and the data layer.
            DocumentReference insertedReference = null;
            
            // GetType() is compared for exact equality, so a subclass of any of these six classes
            // does not match and ends in the final else, which throws a plain Exception with no
            // message. A null objDocument throws NullReferenceException here, before any branch is
            // tried.
            if (objDocument.GetType() == typeof(OrdenCompra))
            {
                // Example: an OrdenCompra with IdOrden 42 becomes EnsureReference(PurchaseOrder,
                // 42), and the method returns that reference's IdDocumentReference, or -1 if
                // nothing came back.
                DocType = DocumentGeneralType.PurchaseOrder;
                OrdenCompra objPO = (OrdenCompra)objDocument;
                docID = objPO.IdOrden;
                insertedReference = EnsureReference(DocType, docID);
            }
            else if (objDocument.GetType() == typeof(ReleaseDetail))
            {
                // A ReleaseDetail is sent as the PurchaseRelease type rather than ReleaseDetail,
                // so the next overload fills IdPurchaseRelease with its IdReleaseDetail.
                DocType = DocumentGeneralType.PurchaseRelease;
                ReleaseDetail objPR = (ReleaseDetail)objDocument;
                docID = objPR.IdReleaseDetail;
                insertedReference = EnsureReference(DocType, docID);
            }
            else if (objDocument.GetType() == typeof(Factura))
            {
                // A Factura is keyed by IdFactura under the PurchaseInvoice type.
                DocType = DocumentGeneralType.PurchaseInvoice;
                Factura objPI = (Factura)objDocument;
                docID = objPI.IdFactura;
                insertedReference = EnsureReference(DocType, docID);
            }
            else if (objDocument.GetType() == typeof(DocumentoTransporte))
            {
                // A DocumentoTransporte is keyed by IdDocumentoTransporte under the
                // TransportDocument type.
                DocType = DocumentGeneralType.TransportDocument;
                DocumentoTransporte objTD = (DocumentoTransporte)objDocument;
                docID = objTD.IdDocumentoTransporte;
                insertedReference = EnsureReference(DocType, docID);
            }
            else if (objDocument.GetType() == typeof(YMSReception))
            {
                // A YMSReception is keyed by IdYMSReception under the YMS type.
                DocType = DocumentGeneralType.YMS;
                YMSReception objyms = (YMSReception)objDocument;
                docID = objyms.IdYMSReception;
                insertedReference = EnsureReference(DocType, docID);
            }
            else if (objDocument.GetType() == typeof(WMSRejection))
            {
                // A WMSRejection is keyed by IdRejection under the WMS type.
                DocType = DocumentGeneralType.WMS;
                WMSRejection objWMS = (WMSRejection)objDocument;
                docID = objWMS.IdRejection;
                insertedReference = EnsureReference(DocType, docID);
            }
            else
                throw new Exception();

            // The record's key is read only when a record came back, which keeps the -1 fallback.
            if (insertedReference != null)
                idDocumentReference = insertedReference.IdDocumentReference;

            // The int result can be stored by callers as a reference key without keeping the whole
            // DocumentReference object.
            return idDocumentReference; 
        }

        /// <summary>
        /// Verifies if a given document has a reference, if true returns it's Id if not it creates one and returns it's Id
        /// </summary>
        /// <param name="docID">Document type and document's Id</param>
        /// <returns>DocumentReference of the document</returns>
        public DocumentReference EnsureReference(DocumentIdentifier docID)
        {
            // A new data-access object is created on each call; the class holds no connection or
            // cache.
            DocumentReferenceDAL dal = new DocumentReferenceDAL();
            // The finder starts with no id set, and the switch fills exactly one property for the
            // given document type. The data layer then receives a search object with a single
            // criterion.
            var docFinder = new DocumentReferenceFinder();
            // The switch uses docID.DocumentType to pick the finder property, and each case reads
            // docID.IdDocument.Value. A null docID throws here, and an IdDocument without a value
            // throws when its Value is read.
            switch (docID.DocumentType)
            {
                case DocumentGeneralType.PurchaseOrder:
                    // Example: DocumentType PurchaseOrder with IdDocument 42 sets IdPurchaseOrder
                    // to 42, and every other finder property keeps its default.
                    docFinder.IdPurchaseOrder = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ReleaseDetail:
                    docFinder.IdReleaseDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PurchaseInvoice:
                    docFinder.IdPurchaseInvoice = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.TransportDocument:
                    docFinder.IdTransportDocument = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.YMS:
                    docFinder.IdYMS = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.WMS:
                    docFinder.IdWMS = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.OriginCertificate:
                    docFinder.IdOriginCertificate = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.Pedimento:
                    docFinder.IdPedimento = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.Quote:
                    docFinder.IdQuote = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ServicePurchaseOrder:
                    docFinder.IdServicePurchaseOrder = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.MaxMIn:
                    docFinder.IdMaxMIn = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.CargoRelease:
                    docFinder.IdCargoRelease = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.LogisticInvoice:
                    docFinder.IdLogisticInvoice = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.SalesOrder:
                    docFinder.IdSalesOrder = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.SalesRelease:
                    docFinder.IdSalesRelease = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.SalesInvoice:
                    docFinder.IdSalesInvoice = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.Affidavit:
                    docFinder.IdAffidavit = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.CustomFormDetail:
                    docFinder.IdCustomFormDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.DepositWithdrawal:
                    docFinder.IdDepositWithdrawal = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.Incrementable:
                    docFinder.IdIncrementable = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.CustomForm:
                    docFinder.IdCustomForm = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ServiceInvoice:
                    docFinder.IdServiceInvoice = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.Parts:
                    docFinder.IdPart = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.AffidavitDetail:
                    docFinder.IdAffidavitDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.OriginCertificateDetail:
                    docFinder.IdOriginCertificateDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.CargoReleaseDetail:
                    docFinder.IdCargoReleaseDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PedimentoItem:
                    docFinder.IdPedimentoItem = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PedimentoDetail:
                    docFinder.IdPedimentoDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ServiceInvoiceDetail:
                    docFinder.IdServiceInvoiceDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.LogisticInvoiceDetail:
                    docFinder.IdLogistInvoiceDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ServicePurchaseOrderDetail:
                    docFinder.IdServicePurchaseOrderDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PurchaseInvoiceDetail:
                    docFinder.IdPurchaseInvoiceDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PurchaseOrderDetail:
                    docFinder.IdPurchaseOrderDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.QuoteDetail:
                    docFinder.IdQuoteDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PurchaseRelease:
                    docFinder.IdPurchaseRelease = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.SalesInvoiceDetail:
                    docFinder.IdSalesInvoiceDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.SalesReleaseDetail:
                    docFinder.IdSalesReleaseDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.SalesOrderDetail:
                    docFinder.IdSalesOrderDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.TransportDocumentEquipment:
                    docFinder.IdTransportDocumentEquipment = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.TransportDocumentPacking:
                    docFinder.IdTransportDocumentPacking = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.Consumption:
                    docFinder.IdConsumption = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ConsumptionDetail:
                    docFinder.IdConsumptionDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.WMSReceptionDetail:
                    docFinder.IdWMSReceptionDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.YmSReceptionDetail:
                    docFinder.IdYmSReceptionDetail = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ShippingNotice:
                    docFinder.IdShippingNotice = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PrePackingList:
                    docFinder.IdPrePackingList = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PickupRequest:
                    docFinder.IdPickupRequest = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ConsumptionReport:
                    // ConsumptionReport writes to IdConsumption, the same property as Consumption,
                    // so both types with the same id build the same finder.
                    docFinder.IdConsumption = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PickupConfirmation:
                    docFinder.IdPickupConfirmation = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.MovementNotice:
                    docFinder.IdMovementNotice = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.Remesa:
                    docFinder.IdRemesa = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.DODA:
                    docFinder.IdDODA = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.TagNumber:
                    // TagNumber fills the finder property named
                    // IdTagNumberXSerialNumberActivosFijos with the document id.
                    docFinder.IdTagNumberXSerialNumberActivosFijos = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.PortEntry:
                    docFinder.IdPortEntry = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.CargoOrder:
                    docFinder.IdCargoOrder = docID.IdDocument.Value;
                    break;
                case DocumentGeneralType.ShipmentTrafico:
                    docFinder.IdShipmentTrafico = docID.IdDocument.Value;
                    break;
                // ShipmentTrafico and AVC are handled here but not in
                // EnsureReference(DocumentGeneralType, int?), which builds the identifier this
                // overload receives.
                case DocumentGeneralType.AVC:
                    docFinder.IdAVC = docID.IdDocument.Value;
                    break;
                // A type with no case leaves the finder empty, and that empty finder is still
                // passed to GetDocumentReference.
                default:
                    break;
            }

            // The data layer's GetDocumentReference call alone produces the returned record;
            // nothing here checks or changes it.
            return dal.GetDocumentReference(docFinder);
        }

        /// <summary>
        /// Verifies if a given document has a reference, if true returns it's Id if not it creates one and returns it's Id
        /// </summary>
        /// <param name="documentType">Document type</param>
        /// <param name="idDocument">Document's Id</param>
        /// <returns>DocumentReference of the document</returns>
        public DocumentReference EnsureReference(DocumentGeneralType documentType, int? idDocument)
        {
            DocumentReferenceFinder finder = new DocumentReferenceFinder();


            // Only the property that matches documentType is set on this new identifier, and the
            // identifier is then passed to EnsureReference(DocumentIdentifier). That overload
            // switches on its DocumentType and reads its IdDocument.
            DocumentIdentifier docID = new DocumentIdentifier();
                // Every case reads idDocument.Value, so a null idDocument throws
                // InvalidOperationException for any matched type. A type with no case never reads
                // it.
                switch (documentType)
                {
                    case DocumentGeneralType.PurchaseOrder:
                        // Example: EnsureReference(PurchaseOrder, 42) sets IdPurchaseOrder to 42
                        // on the identifier before handing it on.
                        docID.IdPurchaseOrder = idDocument.Value;
                        break;
                    case DocumentGeneralType.ReleaseDetail:
                        docID.IdReleaseDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.PurchaseInvoice:
                        docID.IdPurchaseInvoice = idDocument.Value;
                        break;
                    case DocumentGeneralType.TransportDocument:
                        docID.IdTransportDocument = idDocument.Value;
                        break;
                    case DocumentGeneralType.YMS:
                        docID.IdYMS = idDocument.Value;
                        break;
                    case DocumentGeneralType.WMS:
                        docID.IdWMS = idDocument.Value;
                        break;
                    case DocumentGeneralType.OriginCertificate:
                        docID.IdOriginCertificate = idDocument.Value;
                        break;
                    case DocumentGeneralType.Pedimento:
                        docID.IdPedimento = idDocument.Value;
                        break;
                    case DocumentGeneralType.Quote:
                        docID.IdQuote = idDocument.Value;
                        break;
                    case DocumentGeneralType.ServicePurchaseOrder:
                        docID.IdServicePurchaseOrder = idDocument.Value;
                        break;
                    case DocumentGeneralType.MaxMIn:
                        docID.IdMaxMIn = idDocument.Value;
                        break;
                    case DocumentGeneralType.CargoRelease:
                        docID.IdCargoRelease = idDocument.Value;
                        break;
                    case DocumentGeneralType.LogisticInvoice:
                        docID.IdLogisticInvoice = idDocument.Value;
                        break;
                    case DocumentGeneralType.SalesOrder:
                        docID.IdSalesOrder = idDocument.Value;
                        break;
                    case DocumentGeneralType.SalesRelease:
                        docID.IdSalesRelease = idDocument.Value;
                        break;
                    case DocumentGeneralType.SalesInvoice:
                        docID.IdSalesInvoice = idDocument.Value;
                        break;
                    case DocumentGeneralType.Affidavit:
                        docID.IdAffidavit = idDocument.Value;
                        break;
                    case DocumentGeneralType.CustomFormDetail:
                        docID.IdCustomFormDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.DepositWithdrawal:
                        docID.IdDepositWithdrawal = idDocument.Value;
                        break;
                    case DocumentGeneralType.Incrementable:
                        docID.IdIncrementable = idDocument.Value;
                        break;
                    case DocumentGeneralType.CustomForm:
                        docID.IdCustomForm = idDocument.Value;
                        break;
                    case DocumentGeneralType.ServiceInvoice:
                        docID.IdServiceInvoice = idDocument.Value;
                        break;
                    case DocumentGeneralType.Parts:
                        docID.IdPart = idDocument.Value;
                        break;
                    case DocumentGeneralType.AffidavitDetail:
                        docID.IdAffidavitDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.OriginCertificateDetail:
                        docID.IdOriginCertificateDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.CargoReleaseDetail:
                        docID.IdCargoReleaseDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.PedimentoItem:
                        docID.IdPedimentoItem = idDocument.Value;
                        break;
                    case DocumentGeneralType.PedimentoDetail:
                        docID.IdPedimentoDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.ServiceInvoiceDetail:
                        docID.IdServiceInvoiceDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.LogisticInvoiceDetail:
                        docID.IdLogistInvoiceDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.ServicePurchaseOrderDetail:
                        docID.IdServicePurchaseOrderDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.PurchaseInvoiceDetail:
                        docID.IdPurchaseInvoiceDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.PurchaseOrderDetail:
                        docID.IdPurchaseOrderDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.QuoteDetail:
                        docID.IdQuoteDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.PurchaseRelease:
                        docID.IdPurchaseRelease = idDocument.Value;
                        break;
                    case DocumentGeneralType.SalesInvoiceDetail:
                        docID.IdSalesInvoiceDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.SalesReleaseDetail:
                        docID.IdSalesReleaseDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.SalesOrderDetail:
                        docID.IdSalesOrderDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.TransportDocumentEquipment:
                        docID.IdTransportDocumentEquipment = idDocument.Value;
                        break;
                    case DocumentGeneralType.TransportDocumentPacking:
                        docID.IdTransportDocumentPacking = idDocument.Value;
                        break;
                    case DocumentGeneralType.Consumption:
                        docID.IdConsumption = idDocument.Value;
                        break;
                    case DocumentGeneralType.ConsumptionDetail:
                        docID.IdConsumptionDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.WMSReceptionDetail:
                        docID.IdWMSReceptionDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.YmSReceptionDetail:
                        docID.IdYmSReceptionDetail = idDocument.Value;
                        break;
                    case DocumentGeneralType.ShippingNotice:
                        docID.IdShippingNotice = idDocument.Value;
                        break;
                    case DocumentGeneralType.PrePackingList:
                        docID.IdPrePackingList = idDocument.Value;
                        break;
                    case DocumentGeneralType.PickupRequest:
                        docID.IdPickupRequest = idDocument.Value;
                        break;
                    case DocumentGeneralType.ConsumptionReport:
                        // As in the finder switch, ConsumptionReport fills IdConsumption, so it
                        // cannot be told apart from Consumption by the identifier's id property.
                        docID.IdConsumption = idDocument.Value;
                        break;
                    case DocumentGeneralType.PickupConfirmation:
                        docID.IdPickupConfirmation = idDocument.Value;
                        break;
                    case DocumentGeneralType.Remesa:
                        docID.IdRemesa = idDocument.Value;
                        break;
                    case DocumentGeneralType.DODA:
                         docID.IdDODA = idDocument.Value;
                        break; 
                    case DocumentGeneralType.TagNumber:
                        // The TagNumber id goes into the property named
                        // IdTagNumberXSerialNumberActivosFijos, matching the finder property used
                        // for the same type.
                        docID.IdTagNumberXSerialNumberActivosFijos = idDocument.Value;
                        break;
                    case DocumentGeneralType.PortEntry:
                        docID.IdPortEntry = idDocument.Value;
                        break;
                    case DocumentGeneralType.CargoOrder:
                        docID.IdCargoOrder = idDocument.Value;
                        break;
                    // Unmatched types, including ShipmentTrafico and AVC, pass on an identifier
                    // with no type-specific id set.
                    default:
                        break;
                }

            // Returns whatever the DocumentIdentifier overload returns, including null, without
            // checking it.
            return EnsureReference(docID);
        }

        /// <summary>
        /// Returns a reference based on the reference id
        /// </summary>
        public DocumentReference GetReference(int IdDocumentReference)
        {
            // Looks the record up by its own key through SelectReferenceByID. The result comes
            // straight from the data layer, with no null check here.
            DocumentReferenceDAL docRefeDAL = new DocumentReferenceDAL();
            return docRefeDAL.SelectReferenceByID(IdDocumentReference);
        }

        /// <summary>
        /// Returns a document reference based on a DocumentReferenceFinder object
        /// </summary>
        public DocumentReference GetReferenceByDocumentObj(DocumentReferenceFinder objDocumentReference)
        {
            // The caller builds the finder, for example with GetFinderDocumentReference, and this
            // method passes it unchanged to SelectDocumentReferenceByObj.
            DocumentReferenceDAL dal = new DocumentReferenceDAL();
            return dal.SelectDocumentReferenceByObj(objDocumentReference);
        }

        /// <summary>
        /// Returns a document reference by document reference id
        /// </summary>
        public DocumentReference SelectDocumentReferenceById(DocumentReference objDocumentReference)
        {
            // Only IdDocumentReference on the argument needs to be set for this lookup, as
            // GetInformation(int) and GetDocumentIdentifier show when they build such an object
            // with just that key.
            DocumentReferenceDAL dal = new DocumentReferenceDAL();
            return dal.SelectDocumentReferenceById(objDocumentReference);
        }

        /// <summary>
        /// Obtains the information of a document, this method doesnt gather the database, only obtains the data based on the id given in the DocumentIndentifier object
        /// </summary>
        public DocumentInfo GetInformation(DocumentIdentifier document)
        {
            // A null document or a document whose IdDocument has no value gives null, so callers
            // must check the result before use.
            if (document != null && document.IdDocument != null)
                return new DocumentInfo(document.DocumentType, document.IdDocument.Value);

            // Also reached from GetInformation(int) when the reference lookup returns null.
            return null;
        }

        /// <summary>
        /// Returns a list RealeaseDetail objects associated to given Purchase Order
        /// </summary>
        /// <param name="idPurchaseOrder">Purchase Order Identifier</param>
        /// <returns>List<ReleaseDetail></returns>
        public IList<ReleaseDetail> GetReleases(int idPurchaseOrder)
        {
            // The empty list is replaced by the data layer's result at the next step, so callers
            // get exactly what SelectReleaseDetailXPurchaseOrder returns.
            IList<ReleaseDetail> releases = new List<ReleaseDetail>();
            ReleaseDetailDAL dalObject = new ReleaseDetailDAL();

            // Looks up release details by the purchase order id passed in.
            releases = dalObject.SelectReleaseDetailXPurchaseOrder(idPurchaseOrder);

            return releases;
        }

        /// <summary>
        /// Returns a list of DocumentoTransporte objects associated to given PurchaseOrder or PurchaseRelease
        /// </summary>
        /// <param name="idDocument">Identifier Purchase Order or PurchaseRelease</param>
        /// <param name="typeDoc">Document type (PurchaseOrder or PurchaseRelease)</param>
        /// <returns>List<DocumentoTransporte></returns>
        public IList<DocumentoTransporte> GetTransportDocuments(int idDocument, Brimelor.Shared.Enums.DocumentGeneralType typeDoc)
        {
            // This empty list is what callers get for any type other than PurchaseOrder or
            // PurchaseRelease.
            IList<DocumentoTransporte> docTransporte = new List<DocumentoTransporte>();
            DocumentoTransporteDAL dalObject = new DocumentoTransporteDAL();

            // Only two types run a query; all others skip the data layer.
            switch (typeDoc)
            {
                case DocumentGeneralType.PurchaseOrder:
                    docTransporte = dalObject.SelectTransportDocumentXPurchaseOrder(idDocument);
                    break;
                case DocumentGeneralType.PurchaseRelease:
                    // For PurchaseRelease the id is passed to the query keyed by release detail,
                    // so callers pass a release detail id under this type.
                    docTransporte = dalObject.SelectTransportDocumentXReleaseDetail(idDocument);
                    break;
                // Unlisted types leave the list empty; they do not throw.
                default:
                    break;
            }

            // Non-null only if the data layer's query itself never returns null.
            return docTransporte;
        }

        /// <summary>
        /// Returns a list of OrdenCompra objects associated to given Transport Document or PurchaseInvoice or PurchseRelease
        /// </summary>
        /// <param name="IdDocument">Transport Document or PurchaseInvoice or PurchseRelease Identifier</param>
        /// <param name="DocumentType">Document type (Transport Document or PurchaseInvoice or PurchseRelease)</param>
        /// <returns>List<OrdenCompra></returns>
        public IList<OrdenCompra> GetPurchaseOrders(int IdDocument, DocumentGeneralType DocumentType)
        {
            try
            {
                // The BLL receives this instance's login info so the purchase-order queries run
                // under the same login.
                OrdenCompraBLL bll = new OrdenCompraBLL(base.li);
                // TransportDocument, PurchaseInvoice and PurchaseRelease each map to their own
                // query on OrdenCompraBLL.
                switch (DocumentType)
                {
                    case DocumentGeneralType.TransportDocument:
                        return bll.GetPurchaseOrdersByTransportDocument(IdDocument);
                    case DocumentGeneralType.PurchaseInvoice:
                        return bll.GetPurchaseOrdersByPurchaseInvoice(IdDocument);
                    case DocumentGeneralType.PurchaseRelease:
                        return bll.GetPurchaseOrdersByPurchaseRelease(IdDocument);
                    // Unlike GetTransportDocuments, an unsupported type here gives null rather
                    // than an empty list, so callers must handle both.
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the purchase-order queries is thrown again to the caller;
                // nothing is handled here.
                throw ex;
            }
        }

        /// <summary>
        /// Returns DocumentReferenceFinder for given document
        /// </summary>
        /// <param name="DocumentType">DocumentGeneral Type Enum</param>
        /// <param name="idDocument">Document's Id</param>
        /// <returns>DocumentReferenceFinder for given document</returns>
        public DocumentReferenceFinder GetFinderDocumentReference(Brimelor.Shared.Enums.DocumentGeneralType DocumentType, int idDocument)
        {
            // The finder is built in memory only; no query is run, and the caller decides what to
            // do with it, for example passing it to GetReferenceByDocumentObj.
            DocumentReferenceFinder finder = new DocumentReferenceFinder();

            // Handles a smaller set of types than EnsureReference(DocumentIdentifier):
            // ShippingNotice, PrePackingList, PickupRequest, ConsumptionReport,
            // PickupConfirmation, MovementNotice, Remesa, DODA, TagNumber, PortEntry, CargoOrder,
            // ShipmentTrafico and AVC have no case here.
            switch (DocumentType)
            {
                case DocumentGeneralType.PurchaseOrder:
                    // Example: PurchaseOrder with idDocument 42 returns a finder whose only set
                    // property is IdPurchaseOrder, with the value 42.
                    finder.IdPurchaseOrder = idDocument;
                    break;
                case DocumentGeneralType.PurchaseInvoice:
                    finder.IdPurchaseInvoice = idDocument;
                    break;
                case DocumentGeneralType.TransportDocument:
                    finder.IdTransportDocument = idDocument;
                    break;
                case DocumentGeneralType.OriginCertificate:
                    finder.IdOriginCertificate = idDocument;
                    break;
                case DocumentGeneralType.Pedimento:
                    finder.IdPedimento = idDocument;
                    break;
                case DocumentGeneralType.Quote:
                    finder.IdQuote = idDocument;
                    break;
                case DocumentGeneralType.ServicePurchaseOrder:
                    finder.IdServicePurchaseOrder = idDocument;
                    break;
                case DocumentGeneralType.PurchaseRelease:
                    finder.IdPurchaseRelease = idDocument;
                    break;
                case DocumentGeneralType.MaxMIn:
                    finder.IdMaxMIn = idDocument;
                    break;
                case DocumentGeneralType.CargoRelease:
                    finder.IdCargoRelease = idDocument;
                    break;
                case DocumentGeneralType.YMS:
                    finder.IdYMS = idDocument;
                    break;
                case DocumentGeneralType.WMS:
                    finder.IdWMS = idDocument;
                    break;
                case DocumentGeneralType.LogisticInvoice:
                    finder.IdLogisticInvoice = idDocument;
                    break;
                case DocumentGeneralType.SalesOrder:
                    finder.IdSalesOrder = idDocument;
                    break;
                case DocumentGeneralType.SalesRelease:
                    finder.IdSalesRelease = idDocument;
                    break;
                case DocumentGeneralType.SalesInvoice:
                    finder.IdSalesInvoice = idDocument;
                    break;
                case DocumentGeneralType.Affidavit:
                    finder.IdAffidavit = idDocument;
                    break;
                case DocumentGeneralType.CustomFormDetail:
                    finder.IdConsumption = idDocument;
                    break;
                case DocumentGeneralType.DepositWithdrawal:
                    finder.IdDepositWithdrawal = idDocument;
                    break;
                case DocumentGeneralType.Incrementable:
                    finder.IdIncrementable = idDocument;
                    break;
                case DocumentGeneralType.CustomForm:
                    finder.IdCustomForm = idDocument;
                    break;
                case DocumentGeneralType.ServiceInvoice:
                    finder.IdLogisticInvoice = idDocument;
                    break;
                case DocumentGeneralType.Parts:
                    finder.IdPart = idDocument;
                    break;
                case DocumentGeneralType.AffidavitDetail:
                    finder.IdAffidavitDetail = idDocument;
                    break;
                case DocumentGeneralType.OriginCertificateDetail:
                    finder.IdOriginCertificateDetail = idDocument;
                    break;
                case DocumentGeneralType.CargoReleaseDetail:
                    finder.IdCargoReleaseDetail = idDocument;
                    break;
                case DocumentGeneralType.PedimentoItem:
                    finder.IdPedimentoItem = idDocument;
                    break;
                case DocumentGeneralType.PedimentoDetail:
                    finder.IdPedimentoDetail = idDocument;
                    break;
                case DocumentGeneralType.ServiceInvoiceDetail:
                    finder.IdLogistInvoiceDetail = idDocument;
                    break;
                case DocumentGeneralType.LogisticInvoiceDetail:
                    finder.IdLogistInvoiceDetail = idDocument;
                    break;
                case DocumentGeneralType.ServicePurchaseOrderDetail:
                    finder.IdServicePurchaseOrderDetail = idDocument;
                    break;
                case DocumentGeneralType.PurchaseInvoiceDetail:
                    finder.IdPurchaseInvoiceDetail = idDocument;
                    break;
                case DocumentGeneralType.PurchaseOrderDetail:
                    finder.IdPurchaseOrderDetail = idDocument;
                    break;
                case DocumentGeneralType.QuoteDetail:
                    finder.IdQuoteDetail = idDocument;
                    break;
                case DocumentGeneralType.ReleaseDetail:
                    finder.IdReleaseDetail = idDocument;
                    break;
                case DocumentGeneralType.SalesInvoiceDetail:
                    finder.IdSalesInvoiceDetail = idDocument;
                    break;
                case DocumentGeneralType.SalesReleaseDetail:
                    finder.IdSalesReleaseDetail = idDocument;
                    break;
                case DocumentGeneralType.SalesOrderDetail:
                    finder.IdSalesOrderDetail = idDocument;
                    break;
                case DocumentGeneralType.TransportDocumentEquipment:
                    finder.IdTransportDocumentEquipment = idDocument;
                    break;
                case DocumentGeneralType.TransportDocumentPacking:
                    finder.IdTransportDocumentPacking = idDocument;
                    break;
                case DocumentGeneralType.Consumption:
                    finder.IdConsumption = idDocument;
                    break;
                case DocumentGeneralType.ConsumptionDetail:
                    finder.IdConsumptionDetail = idDocument;
                    break;
                case DocumentGeneralType.WMSReceptionDetail:
                    finder.IdWMSReceptionDetail = idDocument;
                    break;
                case DocumentGeneralType.YmSReceptionDetail:
                    finder.IdYmSReceptionDetail = idDocument;
                    break;
                // An unmatched type returns a finder with no property set.
                default:
                    break;
            }
            // Always returns a new, non-null finder, whatever the type.
            return finder;
        }

        /// <summary>
        /// Obtains the information of a document based on the id of its document reference
        /// </summary>
        public DocumentInfo GetInformation(int param_IdDocumentReference)
        {
            // Only the key is set on this object, which is enough for SelectDocumentReferenceById.
            DocumentReference docReference = new DocumentReference();
            docReference.IdDocumentReference = param_IdDocumentReference;
            // The returned DocumentReference is assigned to a DocumentIdentifier variable, so the
            // DocumentType and IdDocument it carries come from the stored reference record.
            DocumentIdentifier docIdentifier = SelectDocumentReferenceById(docReference); 
            // The DocumentIdentifier overload returns null when the lookup found nothing or the
            // record has no document id. Otherwise it builds a DocumentInfo from the stored type
            // and id.
            return GetInformation(docIdentifier);
        }

        /// <summary>
        /// Retrieves the value of OperationType for an specific document by an specific DocumentGeneralType
        /// </summary>
        /// <param name="IdDocument">IdDocument</param>
        /// <param name="DocumentType">Document Type</param>
        /// <returns>OperationType value for the specific document</returns>
        public bool? GetOperationTypeByDocument(int IdDocument, DocumentGeneralType DocumentType)
        {
            try
            {
                // A new data-access object is created for this one query; the DocumentType
                // argument tells the data layer which kind of document the id belongs to.
                DocumentReferenceDAL _dal = new DocumentReferenceDAL();
                return _dal.GetOperationTypeByDocument(IdDocument, DocumentType);
            }
            catch (Exception ex)
            {
                // The bare throw passes the exception on with its original stack trace; ex itself
                // is not used.
                throw;
            }
        }

        /// <summary>
        /// Retrieves the city value for an specific document by an specific DocumentGeneralType
        /// </summary>
        /// <param name="IdDocument">IdDocument</param>
        /// <param name="DocumentType">Document Type</param>
        /// <returns>City for the specific document</returns>
        public int? GetCityByDocument(int IdDocument, DocumentGeneralType DocumentType, MilestoneConfig.LocationTypeEnum? LocationType)
        {
            try
            {
                // LocationType is passed through as given, including null, so the data layer
                // decides how a missing location type is handled.
                DocumentReferenceDAL _dal = new DocumentReferenceDAL();
                // Returns the data layer's nullable city id as is; null comes back when the data
                // layer returns none.
                return _dal.GetCityByDocument(IdDocument, DocumentType, LocationType);
            }
            catch (Exception ex)
            {
                // Failures are thrown on unchanged, with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Returns the list of "supplier customer" of an specific document by an specific DocumentGeneralType
        /// </summary>
        /// <param name="IdDocument">IdDocument</param>
        /// <param name="DocumentType">Document Type</param>
        /// <returns>List of "supplier customer" ids of the document</returns>
        public IList<int> GetSupplierCustomerByDocument(int IdDocument, DocumentGeneralType DocumentType)
        {
            try
            {
                // The list of ids is returned as the data layer builds it; its result is the kind
                // of input validateListSupplierCustomer expects.
                DocumentReferenceDAL _dal = new DocumentReferenceDAL();
                return _dal.GetSupplierCustomerByDocument(IdDocument, DocumentType);
            }
            catch (Exception ex)
            {
                // Failures are thrown on unchanged, with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Method that validates if the list of "supplier customer" has more than one "supplier customer" between his details
        /// </summary>
        /// <returns>Int32 that represents if the list has or hasn't one more "supplier customer" between his details</returns>
        /// <remarks>
        /// Cotizacion - IdProveedorCliente
        /// Cotizacion - Detalles - IdProveedorCliente
        /// </remarks>
        public int? validateListSupplierCustomer(IList<int> lstSupplierCustomer)
        {
            // Null is the result for every case except a list with exactly one entry.
            int? Value;
            Value = null;
            // A null list throws NullReferenceException when Count is read, because nothing checks
            // for null first.
            if (lstSupplierCustomer.Count > 0)
            {
                // Example: [7] returns 7, while [7, 9] and [] both return null. A caller cannot
                // tell "no supplier customer" from "more than one" by the result alone.
                if (lstSupplierCustomer.Count == 1)
                {
                    Value = lstSupplierCustomer[0];
                }
            }
            // Gives a single supplier customer id only when the document and its details all share
            // one.
            return Value;
        }

        /// <summary>
        /// Retrieves the documen identifier against a document reference on the base of document reference id
        /// </summary>
        /// <param name="idDocumentReference">Document reference id</param>
        /// <returns>Document Identifier object containing the document type and document id</returns>
        public DocumentIdentifier GetDocumentIdentifier(int idDocumentReference)
        {
            // Builds a key-only DocumentReference, looks it up, and uses the returned record as a
            // DocumentIdentifier, giving null if the lookup returns null.
            DocumentIdentifier docIdentifier = SelectDocumentReferenceById(new DocumentReference { IdDocumentReference = idDocumentReference });
            // This is the same lookup GetInformation(int) does, but without turning the result
            // into a DocumentInfo.
            return docIdentifier;
        }

        /// <summary>
        /// Removes the reference tied to a sales invoice detail by passing its id to the data
        /// layer's DeleteInvoiceDetailReference; nothing is returned, and any failure comes from
        /// that call.
        /// </summary>
        public void DeleteInvoiceDetailReference(int IdSalesInvoiceDetail)
        {
            // As elsewhere, a new data-access object is created for this single call.
            var _dal = new DocumentReferenceDAL();
            _dal.DeleteInvoiceDetailReference(IdSalesInvoiceDetail);
        }
    }
}
