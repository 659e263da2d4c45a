/*
 * Links service invoice details to the documents they bill for reconciliation: import and export
 * pedimentos, transport documents and purchase invoices. It also reads invoices, supplier
 * locations, insurance costs, order details, taxes and retentions. Every query builds a finder,
 * creates a DAL object, points its Map at the shared mapper and calls it, so all of them share one
 * session and transaction. Most wrappers roll that transaction back on failure and rethrow a plain
 * Exception tagged with tier, class and method. The reconciliation path runs from
 * relateBLsToServiceInvoiceDetail through the public InsertDocumentForReconcile and the per-type
 * lookups to DeleteDocument and the private insert, each of the last two in its own Begin/Commit
 * on the mapper.
 */
using System.Collections.Generic;

using SupplyTrack.DAL;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Utilities;
//using SupplyTrack.Utilities.Security; (declared by no file)

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        #region Validacion para Conciliacion de Servicios por Factura de Compra

        /// <summary>
        /// Resolves one transport document for reconciliation by its guide number within the
        /// current company, with PackingList, Activo, the given transport type, ExactBLNumber and
        /// NoRelacionados false. It returns null when nothing matches and throws validation code
        /// 1BLL113 when two or more match, so callers get at most one document. Query failures
        /// arrive from SelectTransportDocument already rolled back and wrapped.
        /// </summary>
        private DocumentoTransporte SelectTransportDocumentForReconcile(int idTipoTransporte,string numeroGuia)
        {
            DocumentoTransporteFinder documentoTransporteFinder = new DocumentoTransporteFinder();
            documentoTransporteFinder.IdCompania = idCompany;
            documentoTransporteFinder.PackingList = true;
            documentoTransporteFinder.Activo = true;
            documentoTransporteFinder.IdTipoTransporte = idTipoTransporte;
            documentoTransporteFinder.Culture = base.Culture;
            documentoTransporteFinder.NumeroGuia = numeroGuia;
            documentoTransporteFinder.NoRelacionados = false;
            documentoTransporteFinder.ExactBLNumber = true;
            IList<DocumentoTransporte> documentosTransporte = null;

            documentosTransporte = this.SelectTransportDocument(documentoTransporteFinder);

            // Two or more hits abort with 1BLL113 instead of picking one; a null list is handled
            // like an empty one.
            if (documentosTransporte != null && documentosTransporte.Count > 1)
            {
                throw new SupplyTrackValidationException("1BLL113");
            }

            DocumentoTransporte documentoTransporte = new DocumentoTransporte();
            documentoTransporte = null;
            // Only a one-element list reaches this branch. With no hits the method returns null,
            // which InsertDocumentForReconcile treats as unresolved, leaving its id at -1.
            if (documentosTransporte != null && documentosTransporte.Count > 0)
            {
                documentoTransporte = documentosTransporte[0];
            }

            return documentoTransporte;
        }

        /// <summary>
        /// Returns the active invoices with Tipo 'S' of the given supplier in the current company,
        /// with ConDetalleServicio and NoRelacionados set to true. The list comes straight from
        /// SelectPurcharseInvoice, so it may be empty, and DAL failures arrive rolled back and
        /// wrapped.
        /// </summary>
        public IList<FacturaCompra> SelectPurchaseInvoiceForReconcile(int idProveedor)
        {
            FacturaFinder facturaFinder = new FacturaFinder();
            facturaFinder.IdCompania = this.idCompany;
            facturaFinder.ConDetalleServicio = true;
            facturaFinder.NoRelacionados = true;
            facturaFinder.IdProveedor = idProveedor;
            facturaFinder.Activo = true;
            facturaFinder.Tipo = 'S';
            IList<FacturaCompra> listaFacturas = null;
            

            listaFacturas = this.SelectPurcharseInvoice(facturaFinder);

            return listaFacturas;
        }
        /// <summary>
        /// Private overload used by case 4 of InsertDocumentForReconcile. It looks up one invoice
        /// by supplier and by Folio equal to the reference text, with NoRelacionados false, unlike
        /// the public list overload. The contract matches the transport lookup: null when none
        /// match, validation 1BLL113 when more than one does, otherwise the single match.
        /// </summary>
        private FacturaCompra SelectPurchaseInvoiceForReconcile(int idProveedor, string numeroFactura)
        {
            FacturaFinder facturaFinder = new FacturaFinder();
            facturaFinder.IdCompania = this.idCompany;
            facturaFinder.ConDetalleServicio = true;
            facturaFinder.IdProveedor = idProveedor;
            facturaFinder.Activo = true;
            facturaFinder.Folio = numeroFactura;
            facturaFinder.Tipo = 'S';
            facturaFinder.NoRelacionados = false;
            


            IList<FacturaCompra> listaFacturas = null;
            listaFacturas = this.SelectPurcharseInvoice(facturaFinder);
            

            if (listaFacturas != null && listaFacturas.Count > 1)
            {
                throw new SupplyTrackValidationException("1BLL113");
            }

            FacturaCompra facturaCompra = new FacturaCompra();
            facturaCompra = null;
            if (listaFacturas != null && listaFacturas.Count > 0)
            {
                facturaCompra = listaFacturas[0];
            }

            return facturaCompra;
        }

        /// <summary>
        /// Runs the generic Select of RelFacturaDetalleServicioDocumentoDAL on the shared mapper.
        /// On failure it rolls back only when a session is open, so it can run outside a
        /// transaction, and it rethrows a plain Exception carrying the DAL message.
        /// isDocumentRelatedToServiceInvoiceDetail depends on it.
        /// </summary>
        private IList<RelFacturaDetalleServicioDocumento> SelectDocuments(RelFacturaDetalleServicioDocumentoFinder relFacturaDetalleServicioDocumentoFinder)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;
            IList<RelFacturaDetalleServicioDocumento> lstRelDocuments = null;
            try
            {
                lstRelDocuments = relFacturaDetalleServicioDocumentoDAL.Select(relFacturaDetalleServicioDocumentoFinder);
            }
            catch (System.Exception Err0)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; " +
                "Method:Select;\n" + Err0.Message);
            }
            return lstRelDocuments;

        }

        /// <summary>
        /// Same wrapper shape as SelectDocuments, but it calls
        /// SelectRelationFacturaDetalleServicioDocumento and, on failure, calls RollBackTransaction
        /// without first checking IsSessionStarted.
        /// </summary>
        private IList<RelFacturaDetalleServicioDocumento> SelectRelatedDocumentsToServiceDetails(RelFacturaDetalleServicioDocumentoFinder relFacturaDetalleServicioDocumentoFinder)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;
            IList<RelFacturaDetalleServicioDocumento> lstRelDocuments = null;
            try
            {
                lstRelDocuments = relFacturaDetalleServicioDocumentoDAL.SelectRelationFacturaDetalleServicioDocumento(relFacturaDetalleServicioDocumentoFinder);
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; " +
                "Method:SelectRelatedDocumentsToServiceDetails;\n" + Err0.Message);
            }
            return lstRelDocuments;

        }


        /// <summary>
        /// Import-pedimento query with error handling. SelectPedimentoImpo does the raw DAL call;
        /// this layer rolls back the mapper's transaction and wraps the message. Callers that want
        /// the exception unwrapped call SelectPedimentoImpo directly.
        /// </summary>
        private IList<PedimentoImpo> SelectImportDocument(PedimentoFinder pedimentoFinder)
        {
            IList<PedimentoImpo> Pedimentos = null;
            try
            {
                Pedimentos = SelectPedimentoImpo(pedimentoFinder);
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:PedimentoImpoDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }

            return Pedimentos;
        }

        /// <summary>
        /// Raw import-pedimento select: binds a new PedimentoImpoDAL to the shared mapper and lets
        /// any exception propagate untouched.
        /// </summary>
        private IList<PedimentoImpo> SelectPedimentoImpo(PedimentoFinder pedimentoFinder)
        {
            PedimentoImpoDAL pedimentoImpoDAL = new PedimentoImpoDAL();
            pedimentoImpoDAL.Map = mapper;
            return pedimentoImpoDAL.Select(pedimentoFinder);
        }

        /// <summary>
        /// Export counterpart of SelectImportDocument, with the same rollback-and-wrap behaviour
        /// around SelectPedimentoExpo.
        /// </summary>
        private IList<PedimentoExpo> SelectExportDocument(PedimentoFinder pedimentoFinder)
        {
            IList<PedimentoExpo> Pedimentos = null;
            try
            {
                Pedimentos = SelectPedimentoExpo(pedimentoFinder);
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:PedimentoExpoDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }

            return Pedimentos;

        }

        /// <summary>
        /// Raw export-pedimento select with no error handling, mirroring SelectPedimentoImpo.
        /// </summary>
        private IList<PedimentoExpo> SelectPedimentoExpo(PedimentoFinder pedimentoFinder)
        {
            PedimentoExpoDAL pedimentoExpoDAL = new PedimentoExpoDAL();
            pedimentoExpoDAL.Map = mapper;
            return pedimentoExpoDAL.Select(pedimentoFinder);
        }
        /// <summary>
        /// Wraps SelectBL, which runs the transport-document finder, and adds a rollback and a
        /// message labelled DocumentoTransporteDAL. SelectTransportDocumentForReconcile goes
        /// through here.
        /// </summary>
        private IList<DocumentoTransporte> SelectTransportDocument(DocumentoTransporteFinder documentoTransporteFinder)
        {
           
            IList<DocumentoTransporte> documentoTransportes = null;
            try
            {
                documentoTransportes = this.SelectBL(documentoTransporteFinder);
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:DocumentoTransporteDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }
            return documentoTransportes;

        }
        /// <summary>
        /// Main invoice query for the reconciliation helpers. It passes the caller's finder to
        /// FacturaCompraDAL.Select unchanged, unlike the public Select override further down, which
        /// may rewrite the finder. On error it rolls back and wraps the message.
        /// </summary>
        private IList<FacturaCompra> SelectPurcharseInvoice(FacturaFinder facturaFinder)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = mapper;
            IList<FacturaCompra> listaFacturasCompra = null;
            try
            {
                listaFacturasCompra = facturaCompraDAL.Select(facturaFinder);
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaCompraDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }

            return listaFacturasCompra;

        }
        /// <summary>
        /// Two-layer insurance lookup. SelectInsuranceDAL already wraps the DAL error text, so this
        /// method only rolls back the mapper's transaction and rethrows the same exception with a
        /// bare throw, which keeps its stack trace.
        /// </summary>
        private Insurance SelectInsurance(int idInsurance)
        {
            InsuranceDAL insuranceDAL = new InsuranceDAL();
            insuranceDAL.Map = mapper;

            Insurance insurance = new Insurance();
            try
            {
                insurance = this.SelectInsuranceDAL(idInsurance);
            }
            catch (System.Exception)
            {
                mapper.RollBackTransaction();
                throw;
            }

            return insurance;
        }

        /// <summary>
        /// Reads one Insurance by id and returns whatever InsuranceDAL.Select gives. Failures are
        /// wrapped with the DAL message and the transaction is not touched, leaving the rollback to
        /// SelectInsurance.
        /// </summary>
        private Insurance SelectInsuranceDAL(int idInsurance)
        {
            InsuranceDAL insuranceDAL = new InsuranceDAL();
            insuranceDAL.Map = mapper;

            Insurance insurance = new Insurance();

            try
            {
                insurance = insuranceDAL.Select(idInsurance);
            }
            catch (System.Exception Err0)
            {
                throw new System.Exception("Error-Tier:DAL; Class: InsuranceDAL; Method: Select; Error: " + Err0.Message);
            }

            return insurance;
        }

        /// <summary>
        /// Selects TPS invoices for the finder and returns the DAL's list; on failure it rolls back
        /// and wraps the message.
        /// </summary>
        private IList<TPSInvoice> SelectTPSInvoice(TPSInvoiceFinder tPSInvoiceFinder)
        {
            TPSInvoiceDAL tPSInvoiceDAL = new TPSInvoiceDAL();
            tPSInvoiceDAL.Map = mapper;
            IList<TPSInvoice> listaTPSInvoice = new List<TPSInvoice>();
            try
            {
                listaTPSInvoice = tPSInvoiceDAL.Select(tPSInvoiceFinder);
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaCompraDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }

            return listaTPSInvoice;
        }
        #endregion
        #region FacturaCompra

        /// <summary>
        /// Public single-invoice read. Ids below 1 are rejected with validation code 1BLL0004
        /// before any database call, so 0 and negative ids never reach the DAL. Otherwise it
        /// returns FacturaCompraDAL.Select(id), rolling back and wrapping on failure.
        /// </summary>
        public FacturaCompra SelectInvoice(int id)
        {
            FacturaCompraDAL objDAL = new FacturaCompraDAL();
            objDAL.Map = mapper;
            FacturaCompra objFactura = null;

            if (id < 1)
            {
                throw new SupplyTrackValidationException("1BLL0004");
            }

            try
            {
                objFactura = objDAL.Select(id);
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }

            return objFactura;

        }

        /// <summary>
        /// Lists the document types related to a service through RelCatServiceCatDocumentDAL for
        /// the given RelFinder.
        /// </summary>
        private IList<RelCatServiceCatDocument> SelectDocumentTypeByService(RelFinder relFinder)
        {
            RelCatServiceCatDocumentDAL relCatServiceCatDocumentDAL = new RelCatServiceCatDocumentDAL();
            relCatServiceCatDocumentDAL.Map = mapper;
            IList<RelCatServiceCatDocument> listaTiposDocumento = null;
            try
            {
                listaTiposDocumento = relCatServiceCatDocumentDAL.Select(relFinder);
            }
            catch (System.Exception Err0)
            {
                mapper.CommitTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelCatServiceCatDocumentDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }

            return listaTiposDocumento;

        }

        /// <summary>
        /// Links a document to a service invoice detail for reconciliation. It validates the link
        /// first. When IdDocumento is below 1, it tries to turn the Referencia text into a document
        /// id according to IdTipoDocumento and validates again if that works. It then runs
        /// DeleteDocument with IdDocumento set to -1 for that call only, and finally inserts the
        /// link through the private one-argument overload. The delete and the insert each run in
        /// their own transaction on the mapper.
        /// </summary>
        public void InsertDocumentForReconcile(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento, int idProveedor,
            int idTipoTransporte, string module)
        {
            // -1 marks an unresolved id. It survives when IdTipoDocumento is not 1–4 or when the
            // lookup returns null, and it is then written into the link before the insert.
            int idDocumento = -1;
            // Validates the link as received; a failure here stops the method before any lookup,
            // delete or insert.
            this.ValidateDocumentForReconcile(relFacturaDetalleServicioDocumento, idProveedor, module);

            if (relFacturaDetalleServicioDocumento.IdDocumento < 1)
            {
                switch (relFacturaDetalleServicioDocumento.IdTipoDocumento)
                {
                    //Pedimento de Importación
                    case 1:
                        PedimentoImpo pedimentoImpo = new PedimentoImpo();
                        // Looks up the document by supplier and reference text; a found pedimento
                        // supplies its IdPrepedimento as the document id. Case 2 follows the same
                        // pattern for export pedimentos.
                        pedimentoImpo = SelectImportDocumentForReconcile(idProveedor, relFacturaDetalleServicioDocumento.Referencia);
                        if (pedimentoImpo != null)
                        {
                            idDocumento = pedimentoImpo.IdPrepedimento;
                        }
                        break;
                    //Pedimento de Exportación
                    case 2:
                        PedimentoExpo pedimentoExpo = new PedimentoExpo();
                        pedimentoExpo = SelectExportDocumentForReconcile(idProveedor, relFacturaDetalleServicioDocumento.Referencia);
                        if (pedimentoExpo != null)
                        {
                            idDocumento = pedimentoExpo.IdPrepedimento;
                        }
                        break;
                    //Documento de Transporte
                    case 3:
                        DocumentoTransporte documentoTransporte = new DocumentoTransporte();
                        // Transport documents are matched by transport type and guide number, not
                        // by supplier. More than one match throws 1BLL113 out of this method.
                        documentoTransporte = SelectTransportDocumentForReconcile(idTipoTransporte, relFacturaDetalleServicioDocumento.Referencia);
                        if (documentoTransporte != null)
                        {
                            idDocumento = documentoTransporte.IdDocumentoTransporte;
                        }
                        break;
                    //Factura de Compra
                    case 4:
                        FacturaCompra facturaCompra = new FacturaCompra();
                        // The reference text is matched against the invoice Folio for this
                        // supplier.
                        facturaCompra = SelectPurchaseInvoiceForReconcile(idProveedor, relFacturaDetalleServicioDocumento.Referencia);
                        if (facturaCompra != null)
                        {
                            idDocumento = facturaCompra.IdFactura;
                        }
                        break;
                }


                // Example: type 3, with a Referencia matching one transport document whose
                // IdDocumentoTransporte is 57, sets IdDocumento to 57. The link is then validated
                // a second time with that id, so a resolved document can still be rejected.
                if (idDocumento > 0)
                {
                    relFacturaDetalleServicioDocumento.IdDocumento = idDocumento;
                    this.ValidateDocumentForReconcile(relFacturaDetalleServicioDocumento, idProveedor, module);
                }

                // The -1 is set only for the DeleteDocument call. Afterwards it is replaced by the
                // resolved id, or stays -1 when nothing was found; reordering these three lines
                // changes what the delete receives.
                relFacturaDetalleServicioDocumento.IdDocumento = -1;
                this.DeleteDocument(relFacturaDetalleServicioDocumento);
                relFacturaDetalleServicioDocumento.IdDocumento = idDocumento;
            }

            // Binds to the private one-argument overload, which opens and commits, or rolls back,
            // its own transaction. The link is inserted whether or not the reference was resolved.
            this.InsertDocumentForReconcile(relFacturaDetalleServicioDocumento);
        }

        /// <summary>
        /// For each reference number, finds transport documents by exact guide number and transport
        /// supplier and links them to the service invoice detail. A found document with an
        /// IdBLMaster pulls in every document sharing that master, so the whole group is linked in
        /// one pass. Documents already linked as type 3 are skipped. A reference with no match is
        /// still linked by its text. On error an open session is rolled back: SupplyTrackException
        /// is rethrown, and anything else becomes a SupplyTrackUnhandledException carrying the
        /// connection, login and request URL.
        /// </summary>
        public void relateBLsToServiceInvoiceDetail(IList<string> lstReferenceNumbers, int idServiceInvoiceDetail, int idTransportSupplier, string module)
        {

            try
            {
                foreach (string referenceNumber in lstReferenceNumbers)
                {
                    DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
                    finder.NumeroGuia = referenceNumber;
                    finder.IdTransportista = idTransportSupplier;
                    finder.ExactBLNumber = true;
                    finder.NoRelacionados = false;
                    // Only the first hit is used below; any further matches for the same number
                    // are not linked.
                    IList<DocumentoTransporte> lstDocTransporte = this.SelectDocumentoTransporte(finder);

                    // One link object per reference number. Inside the group loop it is reused,
                    // with IdDocumento and IdDetalleServicio overwritten before each insert.
                    RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 3;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;

                    if (lstDocTransporte.Count > 0)
                    {
                        DocumentoTransporte docTransporte = lstDocTransporte[0];

                        IList<DocumentoTransporte> lstParentChildWaybill;
                        // The group query uses a new finder with only IdBLMaster set, so it
                        // carries no guide number, supplier or company filter.
                        if (docTransporte.IdBLMaster > 0)
                        {
                            DocumentoTransporteFinder childrinDocFinder = new DocumentoTransporteFinder();
                            childrinDocFinder.IdBLMaster = docTransporte.IdBLMaster;
                            lstParentChildWaybill = this.SelectDocumentoTransporte(childrinDocFinder);
                        }
                        else
                        {
                            // Without a master, the group holds only the found document.
                            lstParentChildWaybill = new List<DocumentoTransporte>();
                            lstParentChildWaybill.Add(docTransporte);
                        }

                        foreach (DocumentoTransporte objDocTransporte in lstParentChildWaybill)
                        {
                            relFacturaDetalleServicioDocumento.IdDocumento = objDocTransporte.IdDocumentoTransporte;
                            relFacturaDetalleServicioDocumento.IdDetalleServicio = idServiceInvoiceDetail;

                            // The check uses only the document id and type 3, not
                            // idServiceInvoiceDetail, so a document already linked to any other
                            // detail is skipped as well. Each insert passes the document's own
                            // IdTransportista and IdTipoTransporte rather than
                            // idTransportSupplier.
                            if (!isDocumentRelatedToServiceInvoiceDetail(objDocTransporte.IdDocumentoTransporte, 3))
                                this.InsertDocumentForReconcile(relFacturaDetalleServicioDocumento, objDocTransporte.IdTransportista, objDocTransporte.IdTipoTransporte, module);
                        }
                    }
                    else
                    {
                        relFacturaDetalleServicioDocumento.Referencia = referenceNumber;
                        relFacturaDetalleServicioDocumento.IdDetalleServicio = idServiceInvoiceDetail;
                        // No document matched. The reference text is kept and transport type -1 is
                        // passed, so the public overload decides, from IdDocumento as left on the
                        // new object, whether to try its own lookup before inserting.
                        this.InsertDocumentForReconcile(relFacturaDetalleServicioDocumento, idTransportSupplier, -1, module);
                    }
                }
            }

            catch (SupplyTrackException Err0)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw Err0;
            }

            catch (System.Exception Err0)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(Err0, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns true when at least one link row exists for the document id and type, whichever
        /// service detail it belongs to.
        /// </summary>
        private bool isDocumentRelatedToServiceInvoiceDetail(int idDocument, int idDocumentType)
        {
            RelFacturaDetalleServicioDocumentoFinder relFinder = new RelFacturaDetalleServicioDocumentoFinder();
            relFinder.IdDocumento = idDocument;
            relFinder.IdTipoDocumento = idDocumentType;
            IList<RelFacturaDetalleServicioDocumento> lstReferences = this.SelectDocuments(relFinder);

            return (lstReferences.Count >= 1);

        }

        /// <summary>
        /// Inserts one link inside its own Begin/Commit on the shared mapper and, on failure, rolls
        /// back and wraps the message. It is the final step of the public
        /// InsertDocumentForReconcile.
        /// </summary>
        private void InsertDocumentForReconcile(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                relFacturaDetalleServicioDocumentoDAL.Insert(relFacturaDetalleServicioDocumento);
                mapper.CommitTransaction();
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; " +
                "Method:Insert;\n" + Err0.Message);

            }
        }

        /// <summary>
        /// Insert variant with no transaction handling, for callers that already manage the
        /// mapper's transaction. Failures are wrapped but not rolled back.
        /// </summary>
        private void InsertDocumentForReconcileDAL(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;
            try
            {
                relFacturaDetalleServicioDocumentoDAL.Insert(relFacturaDetalleServicioDocumento);
            }
            catch (System.Exception Err0)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; " +
                "Method:Insert;\n" + Err0.Message);

            }
        }
        /// <summary>
        /// Public delete of a link. It requires IdDetalleServicio and IdTipoDocumento of at least
        /// 1, and either an IdDocumento of at least 1 or a non-empty Referencia, failing with codes
        /// 1BLL129, 1BLL130 and 1BLL131 in that order. It then removes the link through
        /// DeleteDocument.
        /// </summary>
        public void DeleteDocumentForReconcile(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {

            if (relFacturaDetalleServicioDocumento.IdDetalleServicio < 1)
            {
                throw new SupplyTrackValidationException("1BLL129");
            }
            if (relFacturaDetalleServicioDocumento.IdTipoDocumento < 1)
            {
                throw new SupplyTrackValidationException("1BLL130");
            }

            // The check fails only when both conditions hold. For example, IdDocumento 0 with
            // Referencia "X" passes, and so does IdDocumento 5 with an empty Referencia.
            if (relFacturaDetalleServicioDocumento.IdDocumento < 1 && relFacturaDetalleServicioDocumento.Referencia == string.Empty)
            {
                throw new SupplyTrackValidationException("1BLL131");
            }

            this.DeleteDocument(relFacturaDetalleServicioDocumento);

        }

        /// <summary>
        /// Runs PhysicalDelete for the link inside its own transaction, rolling back and wrapping
        /// on failure. It does no validation, so DeleteDocumentForReconcile and
        /// InsertDocumentForReconcile must set the fields it needs first.
        /// </summary>
        private void DeleteDocument(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                relFacturaDetalleServicioDocumentoDAL.PhysicalDelete(relFacturaDetalleServicioDocumento);
                mapper.CommitTransaction();
            }
            catch (System.Exception Err0)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; " +
                "Method:Insert;\n" + Err0.Message);

            }
        }
        #endregion
        #region Select
        /// <summary>
        /// Overrides the generic Select. When PendingForWMS or YMSPendingForWMS is set, the finder
        /// is rewritten in place before the query; otherwise it is passed through as given.
        /// </summary>
        public override IList<FacturaCompra> Select(FacturaFinder facturaFinder)
        {
            IList<FacturaCompra> listaFacturasCompra = new List<FacturaCompra>();
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = mapper;

            if (facturaFinder.PendingForWMS.Equals(true) || facturaFinder.YMSPendingForWMS.Equals(true))
            {
                try
                {
                    // Only PendingForWMS triggers the location read. YMSPendingForWMS then takes
                    // the destination location's YMS flag, and is false when the location is
                    // missing or not YMS. Example: destination 12 with YMS true makes the query
                    // run with YMSPendingForWMS true.
                    if (facturaFinder.PendingForWMS.Equals(true))
                    {
                        UbicacionDAL ubicacionDAL = new UbicacionDAL() ;
                        ubicacionDAL.Map = mapper;
                        Ubicacion ubicacion = new Ubicacion();
                        ubicacion = ubicacionDAL.Select(facturaFinder.IdDestinationLocation);
                        if (ubicacion != null && ubicacion.YMS.Equals(true))
                            facturaFinder.YMSPendingForWMS = true;
                        else
                            facturaFinder.YMSPendingForWMS = false;
                    }
                }
                catch (System.Exception Err0)
                {
                    // A location failure is wrapped without a rollback and stops the method before
                    // the invoice query.
                    throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:UbicacionDAL; " +
                        "Method:Select;\n" + Err0.Message);
                }

               
                // The finder is the caller's object, so these assignments remain after the call:
                // PendingForWMS is cleared, company and culture are overwritten with this
                // instance's values, and WMSReception is set.
                facturaFinder.PendingForWMS = false;
                facturaFinder.IdCompania = idCompany;
                facturaFinder.Culture = culture;
                facturaFinder.WMSReception = true;
                try
                {
                    listaFacturasCompra = facturaCompraDAL.Select(facturaFinder);
                }
                catch (System.Exception Err0)
                {
                    mapper.RollBackTransaction();
                    throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaCompraDAL; " +
                        "Method:Select;\n" + Err0.Message);
                }
            }
            else
            {
                // Plain path: company and culture are not filled in, so the finder's own values
                // are used, and a failure is wrapped without a rollback.
                try
                {
                    listaFacturasCompra = facturaCompraDAL.Select(facturaFinder);
                }
                catch (System.Exception Err0)
                {
                    throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaCompraDAL; " +
                        "Method:Select;\n" + Err0.Message);
                }
            }

            return listaFacturasCompra;

        }

        /// <summary>
        /// Returns supplier locations from UbicacionDAL.SelectProveedorUbicacion, with the same
        /// error handling as relateBLsToServiceInvoiceDetail.
        /// </summary>
        public IList<Ubicacion> SelectSupplierLocations(UbicacionFinder finder)
        {
            try {
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                ubicacionDAL.Map = mapper;
                IList<Ubicacion> lstLocations = ubicacionDAL.SelectProveedorUbicacion(finder);
                return lstLocations;
            } catch (SupplyTrackException ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            } catch (System.Exception Err0) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(Err0, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Loads invoices for the given insurance and invoice ids in the current company and sets
        /// each one's Cost from the Insurance record. A positive Percentage is applied to the
        /// materials value, plus the services value when IncludeServices is true, and the result is
        /// raised to at least Minimum; otherwise Cost is the flat Quantity. Only the returned
        /// objects change; nothing is saved here.
        /// </summary>
        public IList<FacturaCompra> SelectInvoicesWithoutInsurances(int idInsurance,int idInvoice)
        {
            try 
            {
                FacturaFinder facturaFinder = new FacturaFinder();
                facturaFinder.IdInsurance = idInsurance;
                facturaFinder.IdCompania = idCompany;
                facturaFinder.IdFactura = idInvoice;

                IList<FacturaCompra> listaFacturasCompra = this.SelectPurcharseInvoice(facturaFinder);
                // Read once and applied to every invoice. If it fails, SelectInsurance has already
                // rolled back, and the catch blocks below roll back again only when a session is
                // still open.
                Insurance aux = this.SelectInsurance(idInsurance);

                foreach (FacturaCompra current in listaFacturasCompra)
                {
                    if (aux.Percentage > 0)
                    {
                        if (aux.IncludeServices)
                            current.Cost = (current.ValorMateriales + current.ValorServicios) * (aux.Percentage / 100);
                        else
                            current.Cost = current.ValorMateriales * (aux.Percentage / 100);

                        // Example: a computed cost of 30 with Minimum 50 becomes 50, while 80
                        // stays 80. The minimum applies only in the percentage branch, not to the
                        // flat Quantity.
                        current.Cost = current.Cost < aux.Minimum ? aux.Minimum : current.Cost;
                    }
                    else
                        current.Cost = aux.Quantity;
                }

                return listaFacturasCompra;

            } catch (SupplyTrackException ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            } catch (System.Exception Err0) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(Err0, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Chooses the default taxes for an invoice. FacturaBLL.FacturaCongelado supplies the
        /// issuer and receiver countries; when they are equal, the default taxes of the supplier
        /// location are returned, otherwise an empty list.
        /// </summary>
        private IList<Tax> SelectDefaultTax(Factura objFactura)
        {
            FacturaBLL objBll = new FacturaBLL(li);
            Factura objFacturaCongelado = new Factura();
            objFacturaCongelado = objBll.FacturaCongelado(objFactura.IdFactura);

            IList<Tax> lstTax = new List<Tax>();

            if (objFacturaCongelado.EmisorIdPais == objFacturaCongelado.ReceptorIdPais)
            {
                TaxFinder finderTax = new TaxFinder();
                finderTax.IdLocation = objFactura.IdUbicacionProveedor;
                finderTax.Default = true;
                lstTax = this.SelectTax(finderTax);
            }

            return lstTax;
        }
        #endregion
        #region SelectInvoiceDetailOrderDetail
        /// <summary>
        /// Raw FacturaDetalleOrdenDetalleDAL.Select, wrapped only to add context to the error
        /// message; no rollback.
        /// </summary>
        private IList<FacturaDetalleOrdenDetalle> SelectInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalleFinder finder)
        {
            try {
                FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
                facturaDetalleOrdenDetalleDAL.Map = mapper;
                return facturaDetalleOrdenDetalleDAL.Select(finder);
            } catch (System.Exception Err0) {
                throw new System.Exception("Error - Tier:DAL; Location: FacturaBLL; " +
                    "Class: FacturaDetalleOrdenDetalleDAL; Method: Select; " + Err0.Message);
            }
        }

        /// <summary>
        /// Public read through SelectLogisticInvoiceDetailOrderDetail instead of Select, with the
        /// same error wrapping and no rollback.
        /// </summary>
        public IList<FacturaDetalleOrdenDetalle> GetInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalleFinder finder)
        {
            try {
                FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
                facturaDetalleOrdenDetalleDAL.Map = mapper;
                return facturaDetalleOrdenDetalleDAL.SelectLogisticInvoiceDetailOrderDetail(finder);
            } catch (System.Exception Err0) {
                throw new System.Exception("Error - Tier:DAL; Location: FacturaBLL; " +
                    "Class: FacturaDetalleOrdenDetalleDAL; Method: Select; " + Err0.Message);
            }
        }
        #endregion
        #region OrdenDetalle
        /// <summary>
        /// Reads one order detail by id. There is no id check and no rollback, only message
        /// wrapping.
        /// </summary>
        public OrdenDetalle SelectOrderDetail(int id)
        {
            try {
                OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
                ordenDetalleDAL.Map = mapper;
                return ordenDetalleDAL.Select(id);
            } catch (System.Exception Err0) {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:OrdenDetalleDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }
        }

        /// <summary>
        /// Updates an order detail. With no open session it starts and commits its own transaction;
        /// otherwise it joins the caller's and leaves the commit or rollback to the caller.
        /// Failures are wrapped without a rollback.
        /// </summary>
        public void UpdateOrderDetail(OrdenDetalle obj)
        {
            try {
                OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
                ordenDetalleDAL.Map = mapper;
                if (!mapper.IsSessionStarted) {
                    mapper.BeginTransaction();
                    ordenDetalleDAL.Update(obj);
                    mapper.CommitTransaction();
                } else {
                    ordenDetalleDAL.Update(obj);
                }
            } catch (System.Exception Err0) {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaBLL; Class:OrdenDetalleDAL; " +
                    "Method:Update; " + Err0.Message);
            }
        }
        #endregion
        #region FacturaDetalleOrdenDetalle
        /// <summary>
        /// Physically deletes an invoice-detail/order-detail row, joining an open session or
        /// opening its own transaction, as UpdateOrderDetail does.
        /// </summary>
        private void PhysicalDeleteInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalle obj)
        {
            try {
                FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
                facturaDetalleOrdenDetalleDAL.Map = mapper;
                if (!mapper.IsSessionStarted) {
                    mapper.BeginTransaction();
                    facturaDetalleOrdenDetalleDAL.PhysicalDelete(obj);
                    mapper.CommitTransaction();
                } else {
                    facturaDetalleOrdenDetalleDAL.PhysicalDelete(obj);
                }
            } catch (System.Exception Err0) {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaBLL; Class:FacturaDetalleOrdenDetalleDAL; " +
                    "Method:PhysicalDelete; " + Err0.Message);
            }
        }
        #endregion
        #region ReleaseDetail
        /// <summary>
        /// Reads one release detail by id and wraps DAL errors with class and method context.
        /// </summary>
        private ReleaseDetail SelectReleaseDetail(int id)
        {
            try {
                ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
                releaseDetailDAL.Map = mapper;
                return releaseDetailDAL.Select(id);
            } catch (System.Exception Err0) {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:ReleaseDetailDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }
        }
        #endregion
        #region "Taxes"
        /// <summary>
        /// Runs TaxDAL.Select for the finder; SelectDefaultTax calls it with the supplier location
        /// and Default set.
        /// </summary>
        private IList<Tax> SelectTax(TaxFinder finder)
        {
            try {
                TaxDAL taxDAL = new TaxDAL();
                taxDAL.Map = mapper;
                return taxDAL.Select(finder);
            } catch (System.Exception Err0) {
                throw new System.Exception("Error - Tier:DAL; Location: FacturaBLL; Class: TaxDAL; Method: Select; " + Err0.Message);
            }
        }
         #endregion
        #region Retentions
        /// <summary>
        /// Retention helpers bind a new RelRetentionInvoiceDAL to the shared mapper and call it
        /// directly, with no try/catch or transaction handling, so callers own both. Insert returns
        /// the DAL's int result.
        /// </summary>
        private int InsertRelRetentionInvoiceDAL(RelRetentionInvoice retention)
        {
            RelRetentionInvoiceDAL relRetentionInvoiceDAL  = new RelRetentionInvoiceDAL();
            relRetentionInvoiceDAL.Map = mapper;
            return relRetentionInvoiceDAL.Insert(retention);
        }
        /// <summary>
        /// Returns the retention links matching the RelFinder, with exceptions propagating
        /// unwrapped.
        /// </summary>
        private IList<RelRetentionInvoice> SelectRelRetentionInvoiceDAL(RelFinder retentionsFinder)
        {
            RelRetentionInvoiceDAL relRetentionInvoiceDAL = new RelRetentionInvoiceDAL();
            relRetentionInvoiceDAL.Map = mapper;
            return relRetentionInvoiceDAL.Select(retentionsFinder);
        }
        /// <summary>
        /// Updates one retention link inside whatever transaction the caller has open on the
        /// mapper.
        /// </summary>
        private void UpdateRelRetentionInvoiceDAL(RelRetentionInvoice currentRetention)
        {
            RelRetentionInvoiceDAL relRetentionInvoiceDAL = new RelRetentionInvoiceDAL();
            relRetentionInvoiceDAL.Map = mapper;
            relRetentionInvoiceDAL.Update(currentRetention);
        }
        /// <summary>
        /// Physically deletes a retention link by its id, again leaving transaction control and
        /// error handling to the caller.
        /// </summary>
        private void DeleteRelRetentionInvoiceDAL(int idRelRetentionInvoice)
        {
            RelRetentionInvoiceDAL retention = new RelRetentionInvoiceDAL();
            retention.Map = mapper;
            retention.PhysicalDelete(idRelRetentionInvoice);
        }
        #endregion
    }
}
