/*
 * Business-layer logic for the service lines of purchase invoices. It loads one service detail
 * with its taxes and the pediments, transport documents and purchase invoices linked to it. It
 * also creates, updates and physically deletes such details, and lists documents a provider's
 * lines can be reconciled against. Each data access builds a fresh DAL object, gives it the shared
 * mapper and a finder, and on a DAL exception rolls the mapper back and throws a new Exception
 * holding a tier/class/method prefix plus the original message. Writes open and commit a
 * transaction per step, and each insert, update or delete of a detail ends with CalculateInvoice
 * on the owning invoice.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
//using SupplyTrack.IO; (declared by no file)
using System;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL: GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        /// <summary>
        /// Returns the detail only when the DAL finds exactly one row for the id. Zero or several
        /// rows yield null, and then none of the five related lists below is queried. Example: id
        /// 17 with one matching row gets Impuestos, both pediment lists, DocumentosTransporte and
        /// FacturasCompra, each filled by a separate query keyed by the same id 17.
        /// </summary>
        public FacturaDetalleServicio SelectServiceDetail(int idDetalleFacturaServicio)
        {
            FacturaDetalleServicioDAL myDAL = new FacturaDetalleServicioDAL();
            myDAL.Map = mapper;
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            finder.IdDetalle = idDetalleFacturaServicio;
            finder.Culture = culture;
            IList<FacturaDetalleServicio> facturasDetalleServicio = null;
            try
            {
                facturasDetalleServicio = myDAL.Select(finder);
            }
            catch (Exception ex)
            {
                // Rollback here is unconditional, unlike SelectReceptions and SelectCargoReleases,
                // which first check IsSessionStarted. The rethrown Exception keeps only
                // ex.Message, so the original exception type and stack trace do not travel with
                // it.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message);
            }
            FacturaDetalleServicio facturaDetalleServicio = new FacturaDetalleServicio();
            facturaDetalleServicio = null;
            // Requiring Count == 1 rather than > 0 treats an ambiguous lookup the same as a
            // missing one.
            if (facturasDetalleServicio != null && facturasDetalleServicio.Count == 1)
            {
                facturaDetalleServicio = facturasDetalleServicio[0];
                // All five lookups use the same detail id, and most of them issue one further
                // query per linked document, so a detail with many links costs many round trips.
                facturaDetalleServicio.Impuestos = SelectTaxServiceDetail(idDetalleFacturaServicio);
                facturaDetalleServicio.PedimentosImpo = SelectRelationsImpoPediments(idDetalleFacturaServicio);
                facturaDetalleServicio.PedimentosExpo = SelectRelationsExpoPediments(idDetalleFacturaServicio);
                facturaDetalleServicio.DocumentosTransporte = SelectRelationsTransportDocuments(idDetalleFacturaServicio);
                facturaDetalleServicio.FacturasCompra = SelectRelationsInvoices(idDetalleFacturaServicio);
            }
            return facturaDetalleServicio;
        }

        /// <summary>
        /// Lists the receptions tied to one service detail through ReceptionFinder, with the base
        /// Culture attached.
        /// </summary>
        private IList<Reception> SelectReceptions(int idServiceInvoiceDetail)
        {
            ReceptionDAL receptionDAL = new ReceptionDAL();
            ReceptionFinder receptionFinder = new ReceptionFinder();
            receptionFinder.IdServiceInvoiceDetail = idServiceInvoiceDetail;
            receptionFinder.Culture = base.Culture;
            receptionDAL.Map = mapper;
            IList<Reception> resultReceptions;
            try
            {
                resultReceptions = receptionDAL.Select(receptionFinder);
            }
            catch (Exception ex)
            {
                // Rollback is attempted only when the mapper reports an open session, so a failed
                // read outside any session is rethrown without calling RollBackTransaction.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new Exception("Error-Tier:DAL; Class:ReceptionDAL; Method:Select; " + ex.Message);
            }

            return resultReceptions;
        }

        /// <summary>
        /// Same pattern as SelectReceptions, for cargo releases: filter by service-detail id, roll
        /// back only if a session is open, and rethrow wrapped.
        /// </summary>
        private IList<CargoRelease> SelectCargoReleases(int idServiceInvoiceDetail)
        {
            CargoReleaseDAL cargoReleaseDAL = new CargoReleaseDAL();
            CargoReleaseFinder cargoReleaseFinder = new CargoReleaseFinder();
            cargoReleaseFinder.IdServiceInvoiceDetail = idServiceInvoiceDetail;
            cargoReleaseDAL.Map = mapper;
            IList<CargoRelease> resultCargoReleases;
            try
            {
                resultCargoReleases = cargoReleaseDAL.Select(cargoReleaseFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new Exception("Error-Tier:DAL; Class:CargoReleaseDAL; Method:Select; " + ex.Message);
            }

            return resultCargoReleases;
        }

        /// <summary>
        /// Loads the taxes of a service detail by setting only IdFacturaDetalleServicio on the
        /// TaxFinder; the list is returned as the DAL gives it.
        /// </summary>
        private IList<Tax> SelectTaxServiceDetail(int idDetalleFacturaServicio)
        {
            TaxDAL myDAL = new TaxDAL();
            myDAL.Map = mapper;

            TaxFinder finder = new TaxFinder();
            finder.IdFacturaDetalleServicio = idDetalleFacturaServicio;
            IList<Tax> impuestos = null;
            try
            {
                impuestos = myDAL.Select(finder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            return impuestos;
        }

        /// <summary>
        /// Collects Pedimento records for relation rows with a positive IdPedimento, fetching each
        /// through a PedimentoBLL built with the same li. Rows whose IdPedimento is 0 or below, or
        /// whose lookup returns null, are left out, so the result can be shorter than the relation
        /// list.
        /// </summary>
        private IList<Pedimento> SelectRelationsPediments(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            PedimentoBLL bl = new PedimentoBLL(li);
            finder.IdDetalleServicio = idDetail;

            IList<RelFacturaDetalleServicioDocumento> relFacturaDetalleServicioDocumentoList = SelectRelatedDocumentsToServiceDetails(finder);
            IList<Pedimento> predimentList = new List<Pedimento>();
            Pedimento objPedimento = new Pedimento();
            foreach (RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento in relFacturaDetalleServicioDocumentoList)
            {

                if (relFacturaDetalleServicioDocumento.IdPedimento > 0)
                {
                    objPedimento = bl.Select(relFacturaDetalleServicioDocumento.IdPedimento);
                    if(objPedimento!=null)
                    {
                        predimentList.Add(objPedimento);
                    }
                }
            }
            return predimentList;
        }

        /// <summary>
        /// Builds one PedimentoImpo per relation row of the detail filtered to document type 1.
        /// Each row first gets a stub that carries only its Referencia as NumeroPedimento. The stub
        /// is replaced by the stored pediment when SelectImportDocument returns exactly one match
        /// for IdPrepedimento = IdDocumento. Example: two rows, the first matching one pediment and
        /// the second none, give [full record, stub with only the number].
        /// </summary>
        private IList<PedimentoImpo> SelectRelationsImpoPediments(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            
            finder.IdTipoDocumento = 1; //Pedimento de importación
            
            finder.IdDetalleServicio = idDetail;
            IList<RelFacturaDetalleServicioDocumento> relFacturaDetalleServicioDocumentoList = SelectDocuments(finder);

            IList<PedimentoImpo> importPredimentList = new List<PedimentoImpo>();
            
            IList<PedimentoImpo> importPredimentResult = null;
            
            PedimentoImpo importPredimentResultObject = new PedimentoImpo();

            // One finder is shared by every iteration; only IdPrepedimento changes per row, and
            // Culture stays as set here.
            PedimentoFinder pedimentFinder = new PedimentoFinder();
            pedimentFinder.Culture = culture;
            
            foreach (RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento in relFacturaDetalleServicioDocumentoList)
            {
                pedimentFinder.IdPrepedimento = relFacturaDetalleServicioDocumento.IdDocumento;

                // A fresh object on each pass keeps stubs that were already added from being
                // overwritten by later rows.
                importPredimentResultObject = new PedimentoImpo();
                importPredimentResultObject.NumeroPedimento = relFacturaDetalleServicioDocumento.Referencia;

                importPredimentResult = SelectImportDocument(pedimentFinder);
                if (importPredimentResult != null && importPredimentResult.Count == 1)
                {
                    importPredimentResultObject = importPredimentResult[0];

                }
                importPredimentList.Add(importPredimentResultObject);

            }
            return importPredimentList;
        }

        /// <summary>
        /// Returns one entry per relation row of the detail, each taken from SelectInsurance with
        /// the row's IdInsurance. Every returned value is added without a check, so the list length
        /// always equals the number of relation rows.
        /// </summary>
        private IList<Insurance> SelectRelationsInsurance(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();

            finder.IdDetalleServicio = idDetail;

            finder.IdInsurance = 0;
            IList<RelFacturaDetalleServicioDocumento> relFacturaDetalleServicioDocumentoList = null;

            relFacturaDetalleServicioDocumentoList = SelectDocuments(finder);

            IList<Insurance> insuranceList = new List<Insurance>();
            foreach (var relFacturaDetalleServicioDocumento in relFacturaDetalleServicioDocumentoList)
            {
                insuranceList.Add(SelectInsurance(relFacturaDetalleServicioDocumento.IdInsurance));
            }
            return insuranceList;
        }
        /// <summary>
        /// Mirror of SelectRelationsImpoPediments for document type 2, using SelectExportDocument
        /// and PedimentoExpo. Unmatched rows again stay in the list as stubs holding only
        /// NumeroPedimento.
        /// </summary>
        private IList<PedimentoExpo> SelectRelationsExpoPediments(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdTipoDocumento = 2; //Pedimento de exportación
            finder.IdDetalleServicio = idDetail;
            IList<RelFacturaDetalleServicioDocumento> relFacturaDetalleServicioDocumentoList = null;
            relFacturaDetalleServicioDocumentoList = SelectDocuments(finder);
            IList<PedimentoExpo> importPredimentList = new List<PedimentoExpo>();
            IList<PedimentoExpo> importPredimentResult = null;
            PedimentoExpo importPredimentResultObject = new PedimentoExpo();
            PedimentoFinder pedimentFinder = new PedimentoFinder();
            pedimentFinder.Culture = culture;
            foreach (RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento in relFacturaDetalleServicioDocumentoList)
            {
                pedimentFinder.IdPrepedimento = relFacturaDetalleServicioDocumento.IdDocumento;
                importPredimentResultObject = new PedimentoExpo();
                importPredimentResultObject.NumeroPedimento = relFacturaDetalleServicioDocumento.Referencia;
                importPredimentResult = SelectExportDocument(pedimentFinder);
                if (importPredimentResult != null && importPredimentResult.Count == 1)
                {
                    importPredimentResultObject = importPredimentResult[0];
                }
                importPredimentList.Add(importPredimentResultObject);
            }
            return importPredimentList;
        }

        /// <summary>
        /// Unlike the pediment methods, no document type is set, and rows come from
        /// SelectRelatedDocumentsToServiceDetails. Each relation row yields one
        /// DocumentoTransporte: the stored one when exactly one matches its IdDocumentoTransporte,
        /// otherwise a stub whose Guia1 holds the row's Referencia.
        /// </summary>
        private IList<DocumentoTransporte> SelectRelationsTransportDocuments(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdDetalleServicio = idDetail;
            IList<RelFacturaDetalleServicioDocumento> relFacturaDetalleServicioDocumentoList = null;
            relFacturaDetalleServicioDocumentoList = SelectRelatedDocumentsToServiceDetails(finder);

            IList<DocumentoTransporte> documentoTransporteList = new List<DocumentoTransporte>();
            IList<DocumentoTransporte> documentoTransporteResult = null;
            DocumentoTransporte documentoTransporteResultObject = new DocumentoTransporte();
            DocumentoTransporteFinder documentoTransporteFinder = new DocumentoTransporteFinder();
            documentoTransporteFinder.Culture = culture;
            foreach (RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento in relFacturaDetalleServicioDocumentoList)
            {
                documentoTransporteFinder.IdDocumentoTransporte = relFacturaDetalleServicioDocumento.IdDocumentoTransporte;

                documentoTransporteResultObject = new DocumentoTransporte();
                documentoTransporteResultObject.Guia1 = relFacturaDetalleServicioDocumento.Referencia;

                documentoTransporteResult = SelectTransportDocument(documentoTransporteFinder);
                if (documentoTransporteResult != null && documentoTransporteResult.Count == 1)
                {
                    documentoTransporteResultObject = documentoTransporteResult[0];

                }
                documentoTransporteList.Add(documentoTransporteResultObject);
            }
            return documentoTransporteList;
        }

        /// <summary>
        /// Purchase invoices linked to the detail, queried with ConDetalleServicio false. Rows with
        /// IdFacturaCompra of 0 or less are skipped. An invoice is added only when
        /// SelectPurcharseInvoice finds exactly one, so unlike the pediment lists no stubs are
        /// produced.
        /// </summary>
        private IList<FacturaCompra> SelectRelationsInvoices(int idDetail)
        {
            FacturaCompraBLL bl = new FacturaCompraBLL(li);
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            IList<RelFacturaDetalleServicioDocumento> relFacturaDetalleServicioDocumentoList = null;
            IList<FacturaCompra> invoicesList = new List<FacturaCompra>();
            FacturaCompra invoice = new FacturaCompra();
            FacturaFinder invoiceFinder = new FacturaFinder();
            IList<FacturaCompra> invoicesResult = null;
            invoiceFinder.Culture = culture;
            finder.IdDetalleServicio = idDetail;
            relFacturaDetalleServicioDocumentoList = SelectRelatedDocumentsToServiceDetails(finder);
            foreach (RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento in relFacturaDetalleServicioDocumentoList)
            {
                if (relFacturaDetalleServicioDocumento.IdFacturaCompra > 0)
                {
                    invoiceFinder.IdFactura = relFacturaDetalleServicioDocumento.IdFacturaCompra;
                    invoiceFinder.ConDetalleServicio = false;

                    invoicesResult = SelectPurcharseInvoice(invoiceFinder);
                    if (invoicesResult != null && invoicesResult.Count == 1)
                    {
                        invoicesList.Add(invoicesResult[0]);
                    }
                }
            }
            return invoicesList;
        }

        /// <summary>
        /// Third-party service invoices linked to a detail for one document type. For type 7,
        /// ThirdPartyBL stays unset and the invoice id comes from the row's IdDocumento. For any
        /// other type, ThirdPartyBL is set and the id comes from IdTPSInvoice. Rows whose resolved
        /// id is 0 or less are skipped.
        /// </summary>
        private IList<TPSInvoice> SelectRelationsTPSInvoices(int idServiceDetail, int idDocumentType)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdTipoDocumento = idDocumentType;
            finder.IdDetalleServicio = idServiceDetail;
            if (idDocumentType != 7) finder.ThirdPartyBL = true;
            IList<RelFacturaDetalleServicioDocumento> relFacturaDetalleServicioDocumentoList = null;
            relFacturaDetalleServicioDocumentoList = SelectDocuments(finder);
            IList<TPSInvoice> tpsInvoiceList = new List<TPSInvoice>();
            IList<TPSInvoice> tpsInvoiceResult = new List<TPSInvoice>();
            List<int> tpsInvoicesExitsInResult = new List<int>();
            TPSInvoiceFinder tpsInvoiceFinder = new TPSInvoiceFinder();
            tpsInvoiceFinder.Culture = culture;

            TPSInvoice tpsInvoice;
            foreach (RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento in relFacturaDetalleServicioDocumentoList)
            {
                tpsInvoiceFinder.IdTPSInvoice = idDocumentType == 7 ? relFacturaDetalleServicioDocumento.IdDocumento : relFacturaDetalleServicioDocumento.IdTPSInvoice;
                if(tpsInvoiceFinder.IdTPSInvoice > 0){
                    tpsInvoice = new TPSInvoice();
                    tpsInvoice.NumeroFactura = relFacturaDetalleServicioDocumento.Referencia;
                    tpsInvoiceResult = SelectTPSInvoice(tpsInvoiceFinder);
                    // An invoice is added only on a single exact match whose IdTPSInvoice is not
                    // yet in tpsInvoicesExitsInResult. For example, rows pointing at ids 5, 5 and
                    // 8 give two invoices, 5 and 8. The stub built just above is discarded when
                    // there is no match.
                    if (tpsInvoiceResult != null && tpsInvoiceResult.Count == 1 && tpsInvoicesExitsInResult.IndexOf(tpsInvoiceResult[0].IdTPSInvoice) < 0)
                    {
                        tpsInvoice = tpsInvoiceResult[0];
                        tpsInvoiceList.Add(tpsInvoice);
                        tpsInvoicesExitsInResult.Add(tpsInvoice.IdTPSInvoice);
                    }
                }
            }
            return tpsInvoiceList;
        }

        /// <summary>
        /// Reads a CatAnnexe by id and base culture. A missing annexe becomes validation error
        /// 1BLL128 instead of a null return.
        /// </summary>
        private CatAnnexe SelectAnnexe(int idAnnexe)
        {
            CatAnnexeDAL myDAL = new CatAnnexeDAL();
            myDAL.Map = mapper;
            CatAnnexe catAnexx = new CatAnnexe();
            try
            {
                catAnexx = myDAL.Select(idAnnexe, base.Culture);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:CatAnnexeDAL; Method:Select;\n" + ex.Message);
            }

            if (catAnexx == null)
            {
                throw new SupplyTrackValidationException("1BLL128");
            }
            return catAnexx;
        }

        /// <summary>
        /// Creates a service detail and its links in this order: the service id must exist in
        /// CatService (1BLL133), the fields are validated, Importe and Total are computed, and the
        /// row is inserted. Then optional transport-document relations are written, tax relations
        /// are saved, and invoice totals are recalculated. Returns the detail id, whether new or
        /// already on the object.
        /// </summary>
        public int InsertServicesDetail(FacturaDetalleServicio invoiceServiceDetail, int IdDocumentoTransporte, string module)
        {
            CatServiceDAL myDAL = new CatServiceDAL();
            myDAL.Map = mapper;
            CatService service = new CatService();

            //Valida si existe el objeto de servicio
            try
            {
                service = myDAL.Select(invoiceServiceDetail.IdServicio, culture);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:CatServiceDAL; Method:Select;\n" + ex.Message);
            }

            if (service == null)
            {
                throw new SupplyTrackValidationException("1BLL133");
            }

            ValidateServiceDetailFields(invoiceServiceDetail);

            // Total adds the Impuesto value already on the object; the Impuestos list is not
            // summed here. Example: Cantidad 3, PrecioUnitario 10.50 and Impuesto 5.04 give
            // Importe 31.50 and Total 36.54.
            invoiceServiceDetail.Importe = invoiceServiceDetail.Cantidad * invoiceServiceDetail.PrecioUnitario;
            invoiceServiceDetail.Total = invoiceServiceDetail.Importe + invoiceServiceDetail.Impuesto;
            // InsertServiceDetail commits in its own transaction, so the detail row is stored
            // before any relation or tax is written.
            invoiceServiceDetail.IdDetalleFacturaServicio = InsertServiceDetail(invoiceServiceDetail);

            // A value of -1 means no transport document is linked; any other value is loaded and
            // linked.
            if (IdDocumentoTransporte != -1)
            {
                DocumentoTransporte dtObject = SelectDocumentoTransporte(IdDocumentoTransporte);

                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();

                relFacturaDetalleServicioDocumento.Module = module;
                relFacturaDetalleServicioDocumento.Login = login;

                IList<DocumentoTransporte> result = null;

                // When the document has a BL master, every transport document sharing that
                // IdBLMaster is linked, not only the one passed in. Otherwise the single document
                // is wrapped in a list so the loop handles both cases the same way.
                if (dtObject.IdBLMaster > 0)
                {
                    DocumentoTransporteFinder dtfinder = new DocumentoTransporteFinder();
                    dtfinder.IdBLMaster = dtObject.IdBLMaster;
                    result = SelectDocumentoTransporte(dtfinder);

                }
                else
                {
                    result = new List<DocumentoTransporte>();
                    result.Add(dtObject);
                }

                // One relation object is reused for every document. Module and Login are set once
                // above, and these four fields are reassigned before each
                // InsertDocumentForReconcile call, which also receives the document's
                // IdTransportista and IdTipoTransporte.
                foreach (DocumentoTransporte itemObject in result)
                {
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 3;
                    relFacturaDetalleServicioDocumento.IdDocumento = itemObject.IdDocumentoTransporte;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdDetalleFacturaServicio;
                    relFacturaDetalleServicioDocumento.IdCargoExtra = invoiceServiceDetail.IdServiceInDocument;

                    InsertDocumentForReconcile(relFacturaDetalleServicioDocumento, itemObject.IdTransportista, itemObject.IdTipoTransporte, module);
                }
            }

            // Tax relations are saved under the detail id with the flag true, the same flag
            // UpdateServicesDetail passes.
            InsertRelationTaxs(invoiceServiceDetail.Impuestos, invoiceServiceDetail.IdDetalleFacturaServicio, true);
            CalculateInvoice(invoiceServiceDetail.IdFactura);

            return invoiceServiceDetail.IdDetalleFacturaServicio;
        }

        /// <summary>
        /// Inserts only when IdDetalleFacturaServicio is below 1, returning the id from the DAL. A
        /// detail that already has an id, for example 42, is not written, and 42 is returned as is.
        /// </summary>
        private int InsertServiceDetail(FacturaDetalleServicio invoiceServiceDetail)
        {

            FacturaDetalleServicioDAL myDAL = new FacturaDetalleServicioDAL();
            myDAL.Map = mapper;
            int idDetailCreated = 0;

            if (invoiceServiceDetail.IdDetalleFacturaServicio < 1)
            {
                try
                {
                    mapper.BeginTransaction();
                    idDetailCreated = myDAL.Insert(invoiceServiceDetail);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleServicioDAL; Method:Insert;\n" + ex.Message);
                }
            }
            else
            {
                idDetailCreated = invoiceServiceDetail.IdDetalleFacturaServicio;
            }
            return idDetailCreated;
        }

        /// <summary>
        /// Ensures a tax row exists for tax.IdTax. When the lookup finds none, the tax is inserted
        /// with Template false and IdTax is replaced by the id the DAL returns. When a row exists,
        /// nothing is written or updated, and the incoming IdTax is returned unchanged.
        /// </summary>
        private int InsertUpdateTax(Tax tax)
        {

            TaxDAL myDAL = new TaxDAL();
            myDAL.Map = mapper;

            TaxFinder finder = new TaxFinder();

            IList<Tax> result = null;

            finder.IdTax = tax.IdTax;

            try
            {
                result = myDAL.Select(finder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            if (result.Count == 0)
            {
                tax.Template = false;
                try
                {
                    mapper.BeginTransaction();
                    tax.IdTax = myDAL.Insert(tax);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:TaxDAL; Method:Insert;\n" + ex.Message);
                }
            }

            return tax.IdTax;
        }

        /// <summary>
        /// Copies the ids into a tax relation and marks it with TipoDetalle true, the same value
        /// PhysicalDeleteServicesTaxs sets when removing a service detail's tax relations.
        /// </summary>
        private void FillRelFacturaDetalleTaxFields(RelFacturaDetalleTax relFacturaDetalleTax, Tax tax, int idDetalleFacturaServicio)
        {
            relFacturaDetalleTax.IdTax = tax.IdTax;
            relFacturaDetalleTax.IdDetalleFactura = idDetalleFacturaServicio;
            relFacturaDetalleTax.TipoDetalle = true;
        }

        /// <summary>
        /// Removes a service detail in dependency order: document relations, then tax relations,
        /// then the detail row, then recalculates the invoice given by idInvoice. Each step commits
        /// on its own, so a failure part way leaves earlier deletions in place. idInvoice is not
        /// checked against the detail.
        /// </summary>
        public void PhysicalDeleteServiceDetail(int idInvoice, int idDetail)
        {
            PhysicalDeleteServicesDocuments(idDetail);
            PhysicalDeleteServicesTaxs(idDetail);
            PhysicalDeleteServiceDetail(idDetail);
            CalculateInvoice(idInvoice);
        }

        /// <summary>
        /// A RelFacturaDetalleServicioDocumento entity, not a finder type, serves as the delete
        /// criterion, with only IdDetalleServicio set.
        /// </summary>
        private void PhysicalDeleteServicesDocuments(int idDetail)
        {
            RelFacturaDetalleServicioDocumento finder = new RelFacturaDetalleServicioDocumento();
            finder.IdDetalleServicio = idDetail;
            DeleteDocument(finder);
        }
        private void PhysicalDeleteServicesTaxs(int idDetail)
        {
            RelFacturaDetalleTaxDAL myDAL = new RelFacturaDetalleTaxDAL();
            myDAL.Map = mapper;

            RelFacturaDetalleTax finder = new RelFacturaDetalleTax();
            finder.IdDetalleFactura = idDetail;
            // TipoDetalle true is set alongside the detail id, matching the value
            // FillRelFacturaDetalleTaxFields writes for service-detail tax relations.
            finder.TipoDetalle = true;

            try
            {
                mapper.BeginTransaction();
                myDAL.PhysicalDelete(finder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        private void PhysicalDeleteServiceDetail(int idDetail)
        {
            FacturaDetalleServicioDAL myDAL = new FacturaDetalleServicioDAL();
            myDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                myDAL.PhysicalDelete(idDetail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Same recomputation as InsertServicesDetail, but without the CatService existence check
        /// or transport-document linking: validate, recompute Importe and Total, update the row,
        /// save tax relations, recalculate the invoice.
        /// </summary>
        public void UpdateServicesDetail(FacturaDetalleServicio invoiceServiceDetail)
        {
            ValidateServiceDetailFields(invoiceServiceDetail);

            invoiceServiceDetail.Importe = invoiceServiceDetail.Cantidad * invoiceServiceDetail.PrecioUnitario;
            invoiceServiceDetail.Total = invoiceServiceDetail.Importe + invoiceServiceDetail.Impuesto;
            UpdateServiceDetail(invoiceServiceDetail);
            InsertRelationTaxs(invoiceServiceDetail.Impuestos, invoiceServiceDetail.IdDetalleFacturaServicio, true);
            CalculateInvoice(invoiceServiceDetail.IdFactura);
        }

        private void UpdateServiceDetail(FacturaDetalleServicio invoiceServiceDetail)
        {
            FacturaDetalleServicioDAL myDAL = new FacturaDetalleServicioDAL();
            myDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                myDAL.Update(invoiceServiceDetail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleServicioDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Checks a relation before reconciliation and throws on the first failing rule. Required
        /// are a detail id of at least 1 (1BLL129), a document type of at least 1 (1BLL130), a
        /// document id of at least 1 or a non-empty Referencia (1BLL131), and a provider id of at
        /// least 1 (1BLL107).
        /// </summary>
        private void ValidateDocumentForReconcile(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento, int idProveedor, string module)
        {
            if (relFacturaDetalleServicioDocumento.IdDetalleServicio < 1)
            {
                throw new SupplyTrackValidationException("1BLL129");
            }
            if (relFacturaDetalleServicioDocumento.IdTipoDocumento < 1)
            {
                throw new SupplyTrackValidationException("1BLL130");
            }
            if (relFacturaDetalleServicioDocumento.IdDocumento < 1 && relFacturaDetalleServicioDocumento.Referencia == string.Empty)
            {
                throw new SupplyTrackValidationException("1BLL131");
            }
            if (idProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }
            if (module != "PI")//Debido a la facturación especial que no tiene tipodocumento se realiza la siguiente validación no aplica para buscar referencias especiales
            {
                FacturaDetalleServicio detailObj = new FacturaDetalleServicio();
                // Loads the whole detail, with all its related lists, only to read IdServicio for
                // the service-to-document-type check.
                detailObj = SelectServiceDetail(relFacturaDetalleServicioDocumento.IdDetalleServicio);

                RelFinder finder = new RelFinder();
                finder.MainId = detailObj.IdServicio;
                finder.SecondaryId = relFacturaDetalleServicioDocumento.IdTipoDocumento;
                // The service must allow this document type: when no RelCatServiceCatDocument
                // exists for the pair (IdServicio, IdTipoDocumento), 1BLL134 is raised.
                IList<RelCatServiceCatDocument> resultRelCatServiceCatDocumentList = SelectDocumentTypeByService(finder);

                if (resultRelCatServiceCatDocumentList == null || resultRelCatServiceCatDocumentList.Count < 1)
                {
                    throw new SupplyTrackValidationException("1BLL134");
                }

                // Duplicate guard, applied only when a document id is given. An existing relation
                // with the same IdDocumento, IdTipoDocumento and IdCargoExtra raises 1BLL114.
                if (relFacturaDetalleServicioDocumento.IdDocumento > 0)
                {
                    RelFacturaDetalleServicioDocumentoFinder finderr = new RelFacturaDetalleServicioDocumentoFinder();

                    finderr.IdDocumento = relFacturaDetalleServicioDocumento.IdDocumento;
                    finderr.IdTipoDocumento = relFacturaDetalleServicioDocumento.IdTipoDocumento;
                    finderr.IdCargoExtra = relFacturaDetalleServicioDocumento.IdCargoExtra;

                    IList<RelFacturaDetalleServicioDocumento> result = SelectDocuments(finderr);

                    if (result != null && result.Count >= 1)
                    {
                        throw new SupplyTrackValidationException("1BLL114");
                    }
                }
            }
        }

        /// <summary>
        /// Lists authorized import pediments of the current company whose dispatch entity and
        /// goods-location entity are both the given provider, with NoRelacionados true. The list is
        /// returned exactly as SelectImportDocument gives it.
        /// </summary>
        public IList<PedimentoImpo> SelectImportDocumentForReconcile(int idProveedor)
        {
            PedimentoFinder pedimentFinder = new PedimentoFinder();
            pedimentFinder.IdCompania = idCompany;
            pedimentFinder.Autorizado = true;
            pedimentFinder.IdEntidadDespacho = idProveedor;
            pedimentFinder.IdEntidadUbicacionMercancia = idProveedor;
            pedimentFinder.NoRelacionados = true;
            pedimentFinder.Culture = culture;

            IList<PedimentoImpo> importPredimentList = null;
            importPredimentList = SelectImportDocument(pedimentFinder);
            return importPredimentList;
        }

        /// <summary>
        /// Finds one import pediment by number for the provider, with NoRelacionados false. Zero
        /// matches return null, one match returns that pediment, and two or more throw 1BLL113.
        /// </summary>
        private PedimentoImpo SelectImportDocumentForReconcile(int idProveedor, string numeroPedimento)
        {
            PedimentoFinder pedimentFinder = new PedimentoFinder();
            pedimentFinder.IdCompania = idCompany;
            pedimentFinder.Autorizado = true;
            pedimentFinder.IdEntidadDespacho = idProveedor;
            pedimentFinder.IdEntidadUbicacionMercancia = idProveedor;
            pedimentFinder.NumeroPedimento = numeroPedimento;
            pedimentFinder.Culture = culture;
            pedimentFinder.NoRelacionados = false;
            IList<PedimentoImpo> importPredimentList = null; 
            importPredimentList = SelectImportDocument(pedimentFinder);
            if (importPredimentList != null && importPredimentList.Count > 1)
            {
                throw new SupplyTrackValidationException("1BLL113");
            }

            PedimentoImpo importPredimentResult = new PedimentoImpo();
            importPredimentResult = null;
            if (importPredimentList != null && importPredimentList.Count > 0)
            {
                importPredimentResult = importPredimentList[0];
            }
            return importPredimentResult;
        }

        /// <summary>
        /// Export counterpart of the public import listing, passing the same filters to
        /// SelectExportDocument.
        /// </summary>
        public IList<PedimentoExpo> SelectExportDocumentForReconcile(int idProveedor)
        {
            PedimentoFinder pedimentFinder = new PedimentoFinder();
            pedimentFinder.IdCompania = idCompany;
            pedimentFinder.Autorizado = true;
            pedimentFinder.IdEntidadDespacho = idProveedor;
            pedimentFinder.IdEntidadUbicacionMercancia = idProveedor;
            pedimentFinder.NoRelacionados = true;
            pedimentFinder.Culture = culture;

            IList<PedimentoExpo> importPredimentList = null;
            importPredimentList = SelectExportDocument(pedimentFinder);
           
            return importPredimentList;
        }

        /// <summary>
        /// Export counterpart of the lookup by number: null on no match, the record on one match,
        /// 1BLL113 on more.
        /// </summary>
        private PedimentoExpo SelectExportDocumentForReconcile(int idProveedor, string numeroPedimento)
        {
            PedimentoFinder pedimentFinder = new PedimentoFinder();
            pedimentFinder.IdCompania = idCompany;
            pedimentFinder.Autorizado = true;
            pedimentFinder.IdEntidadDespacho = idProveedor;
            pedimentFinder.IdEntidadUbicacionMercancia = idProveedor;
            pedimentFinder.NumeroPedimento = numeroPedimento;
            pedimentFinder.Culture = culture;
            pedimentFinder.NoRelacionados = false;
            IList<PedimentoExpo> importPredimentList = null; 
            importPredimentList = SelectExportDocument(pedimentFinder);
            if (importPredimentList != null && importPredimentList.Count > 1)
            {
                throw new SupplyTrackValidationException("1BLL113");
            }

            PedimentoExpo importPredimentResult = new PedimentoExpo();
            importPredimentResult = null;
            if (importPredimentList != null && importPredimentList.Count > 0)
            {
                importPredimentResult = importPredimentList[0];
            }
            return importPredimentResult;
        }

        /// <summary>
        /// Lists active transport documents of the company for one transport type, with PackingList
        /// and NoRelacionados set. IdTransportista is assigned only when it is above 0, so 0 or a
        /// negative value leaves the finder's carrier field at its default.
        /// </summary>
        public IList<DocumentoTransporte> SelectTransportDocumentForReconcile(int idTipoTransporte, int idTransportista)
        {
           
            DocumentoTransporteFinder documentoTransporteFinder = new DocumentoTransporteFinder();
            if(idTransportista > 0)
                documentoTransporteFinder.IdTransportista = idTransportista;
            documentoTransporteFinder.IdCompania = idCompany;
            documentoTransporteFinder.PackingList = true;
            documentoTransporteFinder.Activo = true;
            documentoTransporteFinder.NoRelacionados = true;
            documentoTransporteFinder.IdTipoTransporte = idTipoTransporte;
            documentoTransporteFinder.Culture = base.Culture;

            IList<DocumentoTransporte> documentoTransporteResult = null;
            documentoTransporteResult = SelectTransportDocument(documentoTransporteFinder);

            return documentoTransporteResult;
        }
    }
}
