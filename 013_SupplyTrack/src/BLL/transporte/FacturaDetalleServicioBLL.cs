/*
 * Loads service invoice detail lines and attaches to each line the documents linked to it, then
 * can collapse the lines by service. SelectWithRelatedDocuments opens a transaction on the
 * inherited mapper and pulls the detail rows. For each row it queries the relation table through
 * SelectDocuments with a document-type filter, and turns every relation row into a full document
 * through a per-type DAL wrapper that uses the same mapper. It counts the loaded documents to set
 * Conciliado, and takes a service id and number from the first document tied to a cargo extra or a
 * pediment contribution. SelectGroupedByService works only on a list that is already loaded,
 * copying lines and summing unit prices per IdServicio.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class FacturaDetalleServicioBLL : GenericBLL<FacturaDetalleServicio, FacturaDetalleServicioDAL, int, FacturaDetalleFinder>
    {
        /// <summary>
        /// Shared, stateless tests passed to List&lt;T&gt;.Find below. A transport document counts
        /// as tied to a cargo extra when the id copied from its relation row in
        /// SelectRelationsTransportDocuments is positive; zero or a negative value means no link.
        /// </summary>
        private static Predicate<DocumentoTransporte> DocumentUsicngMILs = delegate(DocumentoTransporte td) { return td.IdCargoExtraRelatedToSCM > 0; };
        /// <summary>
        /// Same positive-id test for import pediments, using the contribution id that
        /// SelectRelationsImpoPediments copies from each relation row.
        /// </summary>
        private static Predicate<PedimentoImpo> PediemntUsicngMILs = delegate(PedimentoImpo pe) { return pe.IdPedimentoContributionRelatedToSCM > 0; };
        /// <summary>
        /// Export counterpart of the import test, fed by the id that SelectRelationsExpoPediments
        /// copies from each relation row.
        /// </summary>
        private static Predicate<PedimentoExpo> ExpediementUsicngMILs = delegate(PedimentoExpo pe) { return pe.IdPedimentoContributionRelatedToSCM > 0; };
        
        /// <summary>
        /// Hands the login info to the base class, which supplies the mapper, li, culture and
        /// Connection members used throughout this class.
        /// </summary>
        public FacturaDetalleServicioBLL(LoginInfo info)
            : base(info)
        { }

        /// <summary>
        /// Runs the DAL's SelectItem query on this class's mapper and returns the DAL's list as it
        /// comes back; the empty list created first is always replaced.
        /// </summary>
        public IList<FacturaDetalleServicio> SelectItem(FacturaDetalleServicio param)
        {
            FacturaDetalleServicioDAL datos = new FacturaDetalleServicioDAL();
            IList<FacturaDetalleServicio> lst = new List<FacturaDetalleServicio>();
            datos.Map = mapper;
            lst = datos.SelectItem(param);
            return lst;
        }

        /// <summary>
        /// Returns the detail rows that match finder, each filled with its related documents, its
        /// reconciliation flag and, when one is found, the service recorded on a linked document.
        /// All reads share one transaction on mapper, which is committed after the loop. On any
        /// failure the transaction is rolled back if a session is open and the exception
        /// propagates, so the caller never receives a partly filled list.
        /// </summary>
        public IList<FacturaDetalleServicio> SelectWithRelatedDocuments(FacturaDetalleFinder finder)
        {
            IList<FacturaDetalleServicio> lstFacturaDetalleServicio = null;
            int numberOfDocuments;
            try
            {
                // The transaction is opened before the first query, so every DAL call below, each
                // given this same mapper, runs under it.
                mapper.BeginTransaction();

                // Failures here arrive from the wrapper as a plain Exception, so they land in the
                // second catch block.
                lstFacturaDetalleServicio = SelectFacturaDetalleServicioDAL(finder);
                foreach (var item in lstFacturaDetalleServicio)
                {
                    // Reset for each row so the count covers only this line's own documents.
                    numberOfDocuments = 0;
                    item.PedimentosImpo = SelectRelationsImpoPediments(item.IdDetalleFacturaServicio);
                    item.PedimentosExpo = SelectRelationsExpoPediments(item.IdDetalleFacturaServicio);
                    item.DocumentosTransporte = SelectRelationsTransportDocuments(item.IdDetalleFacturaServicio);
                    item.FacturasCompra = SelectRelationsInvoices(item.IdDetalleFacturaServicio);
                    item.Receptions = SelectReceptions(item.IdDetalleFacturaServicio);
                    item.CargoReleases = SelectCargoReleases(item.IdDetalleFacturaServicio);
                    // Sum of the six document kinds loaded so far; the next line uses it to decide
                    // how third-party invoices are searched.
                    numberOfDocuments += item.DocumentosTransporte.Count + item.PedimentosImpo.Count + item.PedimentosExpo.Count + item.Receptions.Count + item.CargoReleases.Count + item.FacturasCompra.Count;
                    // With no other documents, the relation rows are queried with document type 7
                    // and read by IdDocumento. Otherwise type 0 is passed with ThirdPartyBL set,
                    // and the TPS id comes from each row's IdTPSInvoice. Example: a line with one
                    // transport document and nothing else has a count of 1, so type 0 is used.
                    item.LstTPSInvoice = SelectRelationsTPSInvoices(item.IdDetalleFacturaServicio, (numberOfDocuments == 0) ? 7 : 0);
                    item.LstInsurace = SelectRelationsInsurance(item.IdDetalleFacturaServicio);
                    numberOfDocuments += item.LstTPSInvoice.Count + item.LstInsurace.Count;
                    // A line is reconciled when any of the eight collections holds at least one
                    // entry. Example: six empty collections followed by one TPS invoice give a
                    // count of 1, so Conciliado is true.
                    item.Conciliado = (numberOfDocuments > 0);

                    // Only the first non-empty collection among transport documents, import
                    // pediments and export pediments is examined. If transport documents exist but
                    // none is tied to a cargo extra, the pediments are not checked and the service
                    // fields stay as loaded.
                    if (item.DocumentosTransporte != null && item.DocumentosTransporte.Count > 0)
                    {
                        // The cast holds because SelectRelationsTransportDocuments always builds a
                        // List<DocumentoTransporte>; Find returns the first document whose cargo
                        // extra id is positive, or null.
                        DocumentoTransporte tdWithMIL = ((List<DocumentoTransporte>)item.DocumentosTransporte).Find(DocumentUsicngMILs);
                        if (tdWithMIL != null)
                        {
                            // The service id comes from the linked cargo extra, and its catalog
                            // entry supplies the service number. If the catalog lookup returns
                            // nothing, IdServiceInDocument is still set but
                            // ServiceNumberInDocument is left unchanged.
                            CargoExtra cargoExtra = SelectCargoExtraDAL(tdWithMIL.IdCargoExtraRelatedToSCM);
                            if (cargoExtra != null)
                            {
                                item.IdServiceInDocument = cargoExtra.IdServicio;
                                CatalogFinder serviceFinder = new CatalogFinder();
                                serviceFinder.IdCatalog = item.IdServiceInDocument;
                                IList<CatService> services = SelectCatServiceDAL(serviceFinder);
                                if (services != null && services.Count > 0)
                                    item.ServiceNumberInDocument = services[0].ServiceNumber;
                            }
                        }
                    }
                    else if (item.PedimentosImpo != null && item.PedimentosImpo.Count > 0)
                    {
                        // Same pattern for import pediments: the first pediment with a positive
                        // contribution id is resolved to its PedimentoContribution, and the
                        // IdService of the first returned row drives the catalog lookup.
                        PedimentoImpo peWithMILs = ((List<PedimentoImpo>)item.PedimentosImpo).Find(PediemntUsicngMILs);
                        if (peWithMILs != null)
                        {
                            PedimentoContributionFinder finder1 = new PedimentoContributionFinder();
                            finder1.IdPedimentoContribution = peWithMILs.IdPedimentoContributionRelatedToSCM;
                            IList<PedimentoContribution> pedimentosCo = SelectPedimentoContributionDAL(finder1);
                            if (pedimentosCo != null && pedimentosCo.Count > 0)
                            {
                                item.IdServiceInDocument = pedimentosCo[0].IdService;
                                CatalogFinder serviceFinder = new CatalogFinder();
                                serviceFinder.IdCatalog = item.IdServiceInDocument;
                                IList<CatService> services = SelectCatServiceDAL(serviceFinder);
                                if (services != null && services.Count > 0)
                                    item.ServiceNumberInDocument = services[0].ServiceNumber;
                            }
                        }
                    }
                    else if (item.PedimentosExpo != null && item.PedimentosExpo.Count > 0)
                    {
                        // Export pediment branch, identical to the import branch apart from the
                        // list type and the predicate.
                        PedimentoExpo peWithMILs = ((List<PedimentoExpo>)item.PedimentosExpo).Find(ExpediementUsicngMILs);
                        if (peWithMILs != null)
                        {
                            PedimentoContributionFinder finder1 = new PedimentoContributionFinder();
                            finder1.IdPedimentoContribution = peWithMILs.IdPedimentoContributionRelatedToSCM;
                            IList<PedimentoContribution> pedimentosCo = SelectPedimentoContributionDAL(finder1);
                            if (pedimentosCo != null && pedimentosCo.Count > 0)
                            {
                                item.IdServiceInDocument = pedimentosCo[0].IdService;
                                CatalogFinder serviceFinder = new CatalogFinder();
                                serviceFinder.IdCatalog = item.IdServiceInDocument;
                                IList<CatService> services = SelectCatServiceDAL(serviceFinder);
                                if (services != null && services.Count > 0)
                                    item.ServiceNumberInDocument = services[0].ServiceNumber;
                            }
                        }
                    }
                }
                // Committed only after every line has been filled, so the whole read runs as one
                // unit.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The rollback is attempted only when the mapper reports an open session.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Domain exceptions are rethrown as they are. The private wrappers turn every DAL
                // failure into a plain Exception, so those failures reach the next catch instead.
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other exception is wrapped together with the connection, the user's login
                // and the URL of the current web request. This path therefore reads
                // System.Web.HttpContext.Current and expects a request to be in progress.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            IList<FacturaDetalleServicio> lstResult = lstFacturaDetalleServicio ?? new List<FacturaDetalleServicio>();
            return lstResult;
        }

        #region MIL's PEDIMENT

        /// <summary>
        /// Pattern shared by every private Select*DAL wrapper: create a new DAL, set its Map to the
        /// shared mapper, and rethrow any exception as a plain Exception. The new exception's
        /// message is a fixed tier/class/method prefix plus the original message, and only that
        /// message carries over from the original exception.
        /// </summary>
        private IList<PedimentoContribution> SelectPedimentoContributionDAL(PedimentoContributionFinder pedimentoContributionFinder)
        {
            PedimentoContributionDAL PedimentoContributionDAL = new PedimentoContributionDAL();
            PedimentoContributionDAL.Map = mapper;
            try
            {
                return PedimentoContributionDAL.Select(pedimentoContributionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: PedimentoContributionDAL; Method: Select; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads one cargo extra by id; SelectWithRelatedDocuments checks the result for null
        /// before reading IdServicio.
        /// </summary>
        private CargoExtra SelectCargoExtraDAL(int idCargoExtra)
        {
            CargoExtraDAL CargoExtraDAL = new CargoExtraDAL();
            CargoExtraDAL.Map = mapper;
            try
            {
                return CargoExtraDAL.Select(idCargoExtra);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: CargoExtraDAL; Method: Select; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Catalog lookup by CatalogFinder.IdCatalog; callers read only the first returned entry.
        /// </summary>
        private IList<CatService> SelectCatServiceDAL(CatalogFinder serviceFinder)
        {
            CatServiceDAL CatServiceDAL = new CatServiceDAL();
            CatServiceDAL.Map = mapper;
            try
            {
                return CatServiceDAL.Select(serviceFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: CatServiceDAL; Method: Select; Error: " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Fetches the detail lines for the finder; SelectWithRelatedDocuments then fills this list
        /// in place.
        /// </summary>
        private IList<FacturaDetalleServicio> SelectFacturaDetalleServicioDAL(FacturaDetalleFinder finder)
        {
            FacturaDetalleServicioDAL facturaDetalleServicioDAL = new FacturaDetalleServicioDAL();
            facturaDetalleServicioDAL.Map = mapper;
            try
            {
                return facturaDetalleServicioDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: FacturaDetalleServicioBLL; Class: FacturaDetalleServicioDAL; Method:Select; Error:" + ex.Message);
            }

        }

        /// <summary>
        /// Collapses lines that share an IdServicio into one entry, keeping the order in which
        /// services first appear. Each entry starts as a copy of the first line for its service.
        /// Later lines add their PrecioUnitario and append their pediments, while fields such as
        /// Cantidad, Importe and Total stay as in the first line. Example: service 3 at 10, service
        /// 5 at 4 and service 3 at 6 give two entries, service 3 at 16 and service 5 at 4. An empty
        /// input gives an empty list.
        /// </summary>
        public IList<FacturaDetalleServicio> SelectGroupedByService(IList<FacturaDetalleServicio> lstInvoiceServiceDetail)
        {
            IList<FacturaDetalleServicio> lst = new List<FacturaDetalleServicio>();

            foreach (var item in lstInvoiceServiceDetail)
            {
                // The first line always starts a new entry. After that, each line either merges
                // into the existing entry for its service or starts a new one.
                if (lst.Count == 0)
                    lst.Add(copyInfo(item));
                else
                {
                    if (isSameService(lst, item.IdServicio))
                        AddQty(lst, copyInfo(item));
                    else
                        lst.Add(copyInfo(item));
                }
            }
            return lst;
        }

        /// <summary>
        /// Linear scan for an entry with the given service id; an empty list gives false.
        /// </summary>
        private bool isSameService(IList<FacturaDetalleServicio> lst, int idService)
        {
            if (lst.Count > 0)
            {
                foreach (FacturaDetalleServicio item in lst)
                    if (item.IdServicio == idService)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Merges into the first entry with the same IdServicio and then stops.
        /// SelectGroupedByService calls it only after isSameService has found such an entry.
        /// Entries are added only for services not yet seen, so there is never a second match.
        /// </summary>
        private void AddQty(IList<FacturaDetalleServicio> lst, FacturaDetalleServicio invoiceServiceDetail)
        {
            foreach (FacturaDetalleServicio item in lst)
            {
                if (item.IdServicio == invoiceServiceDetail.IdServicio)
                {
                    // Unit prices are summed, not weighted by quantity: prices of 10 and 6 give 16
                    // whatever the Cantidad values are.
                    item.PrecioUnitario += invoiceServiceDetail.PrecioUnitario;
                    // Both pediment lists are non-null here because copyInfo rebuilt them, so
                    // appending never touches the input line's own lists.
                    foreach (var docExpo in invoiceServiceDetail.PedimentosExpo)
                        item.PedimentosExpo.Add(docExpo);
                    foreach (var docImpo in invoiceServiceDetail.PedimentosImpo)
                        item.PedimentosImpo.Add(docImpo);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds a new line with the same field values. Most collections, such as
        /// DocumentosTransporte, Receptions and LstTPSInvoice, are shared by reference with the
        /// source. The two pediment lists are rebuilt as new lists, empty when the source list is
        /// null, because AddQty appends to them and must leave the caller's lists unchanged.
        /// </summary>
        private FacturaDetalleServicio copyInfo(FacturaDetalleServicio info)
        {
            FacturaDetalleServicio item = new FacturaDetalleServicio();
            item.Anexo = info.Anexo;
            item.Cantidad = info.Cantidad;
            item.CargoReleases = info.CargoReleases;
            item.Comprador = info.Comprador;
            item.Conciliado = info.Conciliado;
            item.Contrato = info.Contrato;
            item.CurrencyConversion = info.CurrencyConversion;
            item.CurrencyName = info.CurrencyName;
            item.Descripcion = info.Descripcion;
            item.DocumentosTransporte = info.DocumentosTransporte;
            item.Domestic = info.Domestic;
            item.ExchangeRate = info.ExchangeRate;
            item.ExportDocumentsEnabled = info.ExportDocumentsEnabled;
            item.FacturasCompra = info.FacturasCompra;
            item.IdAnexo = info.IdAnexo;
            item.IdContrato = info.IdContrato;
            item.IdCurrency = info.IdCurrency;
            item.IdDetalleFacturaServicio = info.IdDetalleFacturaServicio;
            item.IdFactura = info.IdFactura;
            item.IdInsurance = info.IdInsurance;
            item.IdQuotation = info.IdQuotation;
            item.IdServiceInDocument = info.IdServiceInDocument;
            item.IdServicio = info.IdServicio;
            item.ImportDocumentsEnabled = info.ImportDocumentsEnabled;
            item.Importe = info.Importe;
            item.Impuesto = info.Impuesto;

            item.Impuestos = info.Impuestos;
            item.ImpuestoSobreImpuesto = info.ImpuestoSobreImpuesto;
            item.Item = info.Item;
            item.KeyProperty = info.KeyProperty;
            item.LstInsurace = info.LstInsurace;
            item.LstTPSInvoice = info.LstTPSInvoice;
            item.NumeroServicio = info.NumeroServicio;
            item.Observaciones = info.Observaciones;
            item.Own = info.Own;
            item.PedimentosExpo = new List<PedimentoExpo>();
            if (info.PedimentosExpo != null)
            {
                foreach (PedimentoExpo pedementoExpo in info.PedimentosExpo)
                    item.PedimentosExpo.Add(pedementoExpo);
            }
            item.PedimentosImpo = new List<PedimentoImpo>();
            if (info.PedimentosImpo != null)
            {
                foreach (PedimentoImpo pedementoImpo in info.PedimentosImpo)
                    item.PedimentosImpo.Add(pedementoImpo);
            }
            item.PrecioUnitario = info.PrecioUnitario;
            item.PurchaseInvoiceEnabled = info.PurchaseInvoiceEnabled;
            item.Quotation = info.Quotation;
            item.Receptions = info.Receptions;
            item.TaxesEnabled = info.TaxesEnabled;
            item.TipoPago = info.TipoPago;
            item.Total = info.Total;
            item.TotalCargoExtra = info.TotalCargoExtra;
            item.TotalCargoExtraBL = info.TotalCargoExtraBL;
            item.TotalImpuesto = info.TotalImpuesto;
            item.TotalServiceCurrency = info.TotalServiceCurrency;
            item.TransportDocumentsEnabled = info.TransportDocumentsEnabled;

            return item;
        }

        #region SelectRelationsInsurance

        /// <summary>
        /// Turns each relation row for this detail line into its insurance record through
        /// IdInsurance, one lookup per row. The result has one entry for each relation row, in the
        /// same order.
        /// </summary>
        private IList<Insurance> SelectRelationsInsurance(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdDetalleServicio = idDetail;
            finder.IdInsurance = 0; 
            IList<RelFacturaDetalleServicioDocumento> lst = null;
            lst = SelectDocuments(finder);
            IList<Insurance> lstInsurance = new List<Insurance>();
            foreach (RelFacturaDetalleServicioDocumento item in lst)
            {
                lstInsurance.Add(SelectInsuranceDAL(item.IdInsurance));
            }
            return lstInsurance;
        }

        #endregion

        #region SelectRelationImpoPedimentsExpoPediments

        /// <summary>
        /// Loads the relation rows of document type 1 for this detail line and turns each row into
        /// a PedimentoImpo. When the pediment query returns exactly one match, that record is used.
        /// With zero or several matches, a placeholder carrying only NumeroPedimento from the row's
        /// Referencia is used instead, so every relation row yields exactly one entry.
        /// </summary>
        private IList<PedimentoImpo> SelectRelationsImpoPediments(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdTipoDocumento = 1;
            finder.IdDetalleServicio = idDetail;
            IList<RelFacturaDetalleServicioDocumento> lst = SelectDocuments(finder);
            IList<PedimentoImpo> lstPediments = new List<PedimentoImpo>();
            IList<PedimentoImpo> lstResult = null;
            PedimentoImpo objPediment = new PedimentoImpo();
            PedimentoFinder pedimentoFinder = new PedimentoFinder();
            // The finder is reused across iterations: Culture is set once, and only IdPrepedimento
            // changes for each row.
            pedimentoFinder.Culture = culture;
            foreach (RelFacturaDetalleServicioDocumento item in lst)
            {
                pedimentoFinder.IdPrepedimento = item.IdDocumento;
                objPediment = new PedimentoImpo();
                objPediment.NumeroPedimento = item.Referencia;
                lstResult = SelectImportDocumentDAL(pedimentoFinder);
                if (lstResult != null && lstResult.Count == 1)
                {
                    objPediment = lstResult[0];
                }
                // Set on both a real record and a placeholder; this is the value that
                // PediemntUsicngMILs tests later.
                objPediment.IdPedimentoContributionRelatedToSCM = item.IdPedimentoContribution;
                lstPediments.Add(objPediment);
            }
            return lstPediments;
        }

        /// <summary>
        /// Export counterpart of SelectRelationsImpoPediments, using document type 2 and the export
        /// pediment query, with the same one-entry-per-row and placeholder rules.
        /// </summary>
        private IList<PedimentoExpo> SelectRelationsExpoPediments(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdTipoDocumento =2;
            finder.IdDetalleServicio = idDetail;
            IList<RelFacturaDetalleServicioDocumento> lst = null;
            lst = SelectDocuments(finder);
            IList<PedimentoExpo> lstPediments = new List<PedimentoExpo>();
            IList<PedimentoExpo> lstResult = null;
            PedimentoExpo objPediment = new PedimentoExpo();
            PedimentoFinder pedimentoFinder = new PedimentoFinder();
            pedimentoFinder.Culture = culture;
            foreach (RelFacturaDetalleServicioDocumento item in lst)
            {
                pedimentoFinder.IdPrepedimento = item.IdDocumento;
                objPediment = new PedimentoExpo();
                objPediment.NumeroPedimento = item.Referencia;
                lstResult = SelectExportDocumentDAL(pedimentoFinder);
                if (lstResult != null && lstResult.Count == 1)
                {
                    objPediment = lstResult[0];
                }
                // Feeds ExpediementUsicngMILs in SelectWithRelatedDocuments.
                objPediment.IdPedimentoContributionRelatedToSCM = item.IdPedimentoContribution;
                lstPediments.Add(objPediment);
            }
            return lstPediments;
        }

        #endregion SelectRelationImpoPedimentsExpoPediments

        #region SelectRelationsTransportDocuments

        /// <summary>
        /// Rows of document type 3 become DocumentoTransporte entries, looked up by
        /// IdDocumentoTransporte. When the lookup does not return exactly one document, a
        /// placeholder holding only Guia1 from the row's Referencia is added.
        /// </summary>
        private IList<DocumentoTransporte> SelectRelationsTransportDocuments(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdTipoDocumento = 3;
            finder.IdDetalleServicio = idDetail;
            IList<RelFacturaDetalleServicioDocumento> lst = null;
            lst = SelectDocuments(finder);
            IList<DocumentoTransporte> lstTansportdocument = new List<DocumentoTransporte>();
            IList<DocumentoTransporte> lstResult = null;
            DocumentoTransporte objTransportDocument = new DocumentoTransporte();
            DocumentoTransporteFinder documentoFinder = new DocumentoTransporteFinder();
            documentoFinder.Culture = culture;
            foreach (RelFacturaDetalleServicioDocumento item in lst)
            {
                documentoFinder.IdDocumentoTransporte = item.IdDocumento;
                objTransportDocument = new DocumentoTransporte();
                objTransportDocument.Guia1 = item.Referencia;
                lstResult = SelectTransportDocumentDAL(documentoFinder);
                if (lstResult != null && lstResult.Count == 1)
                {
                    objTransportDocument = lstResult[0];
                }
                // Copies the relation row's cargo extra id onto the document; DocumentUsicngMILs
                // and SelectCargoExtraDAL both rely on this value.
                objTransportDocument.IdCargoExtraRelatedToSCM = item.IdCargoExtra;
                lstTansportdocument.Add(objTransportDocument);
            }
            return lstTansportdocument;
        }

        #endregion SelectRelationsTransportDocuments

        #region SelectRelationsInvoices

        /// <summary>
        /// Rows of document type 4 become FacturaCompra entries, and each lookup asks for the
        /// invoice without its service detail. When the query does not return exactly one invoice,
        /// a placeholder holding only NumeroFactura is added.
        /// </summary>
        private IList<FacturaCompra> SelectRelationsInvoices(int idDetail)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdTipoDocumento = 4;
            finder.IdDetalleServicio = idDetail;
            IList<RelFacturaDetalleServicioDocumento> lst = null;
            lst = SelectDocuments(finder);
            IList<FacturaCompra> lstInvoice = new List<FacturaCompra>();
            IList<FacturaCompra> lstResult = null;
            FacturaCompra objInvoice = new FacturaCompra();
            FacturaFinder invoiceFinder = new FacturaFinder();
            invoiceFinder.Culture = culture;
            foreach (RelFacturaDetalleServicioDocumento item in lst)
            {
                invoiceFinder.IdFactura = item.IdDocumento;
                invoiceFinder.ConDetalleServicio = false;
                objInvoice = new FacturaCompra();
                objInvoice.NumeroFactura = item.Referencia;
                lstResult = SelectPurcharseInvoiceDAL(invoiceFinder);
                if (lstResult != null && lstResult.Count == 1)
                {
                    objInvoice = lstResult[0];
                }
                lstInvoice.Add(objInvoice);
            }
            return lstInvoice;
        }

        #endregion SelectRelationsInvoices

        #region SelectRelationsTPS

        /// <summary>
        /// Differs from the other relation loaders in three ways. Rows whose TPS id is zero or
        /// negative are skipped. A lookup that does not return exactly one invoice adds nothing,
        /// where the others add a placeholder. Each IdTPSInvoice appears only once. Example: rows
        /// pointing at TPS ids 5, 5 and 8, each with a single-row lookup, give two invoices, 5 and
        /// 8.
        /// </summary>
        private IList<TPSInvoice> SelectRelationsTPSInvoices(int idServiceDetail, int idDocumentType)
        {
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            finder.IdTipoDocumento = idDocumentType;
            finder.IdDetalleServicio = idServiceDetail;
            // ThirdPartyBL is set for every type other than 7, which in SelectWithRelatedDocuments
            // means the type 0 call.
            if (idDocumentType != 7)
                finder.ThirdPartyBL = true;
            IList<RelFacturaDetalleServicioDocumento> lst = null;
            lst = SelectDocuments(finder);
            IList<TPSInvoice> lstTPSInvoice = new List<TPSInvoice>();
            IList<TPSInvoice> lstResult = new List<TPSInvoice>();
            List<int> lstIdsTPSInvoice = new List<int>();
            TPSInvoiceFinder TPSInvoiceFinder = new TPSInvoiceFinder();
            TPSInvoiceFinder.Culture = culture;
            TPSInvoice objTPSInvoice;
            foreach (RelFacturaDetalleServicioDocumento item in lst)
            {
                // With type 7 the TPS id is the row's IdDocumento; otherwise it is the row's own
                // IdTPSInvoice column.
                TPSInvoiceFinder.IdTPSInvoice = ((idDocumentType == 7) ? item.IdDocumento : item.IdTPSInvoice);
                if (TPSInvoiceFinder.IdTPSInvoice > 0)
                {
                    objTPSInvoice = new TPSInvoice();
                    objTPSInvoice.NumeroFactura = item.Referencia;
                    lstResult = SelectTPSInvoiceDAL(TPSInvoiceFinder);
                    // The IndexOf check against lstIdsTPSInvoice drops a TPS invoice that an
                    // earlier row has already added.
                    if (lstResult != null && lstResult.Count == 1 && lstIdsTPSInvoice.IndexOf(lstResult[0].IdTPSInvoice) < 0)
                    {
                        objTPSInvoice = lstResult[0];
                        lstTPSInvoice.Add(objTPSInvoice);
                        lstIdsTPSInvoice.Add(objTPSInvoice.IdTPSInvoice);
                    }
                }
            }
            return lstTPSInvoice;
        }

        #endregion SelectRelationsTPS

        #region SelectReceptionDetail
        /// <summary>
        /// Receptions are read directly from their DAL by service invoice detail id, not through
        /// the relation table, using base.Culture.
        /// </summary>
        private IList<Reception> SelectReceptions(int idServiceInvoiceDetail)
        {
            ReceptionDAL receptionDAL = new ReceptionDAL();
            ReceptionFinder Finder = new ReceptionFinder();

            Finder.IdServiceInvoiceDetail = idServiceInvoiceDetail;
            Finder.Culture = base.Culture;

            receptionDAL.Map = mapper;
            try
            {
                return receptionDAL.Select(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class:ReceptionDAL; Method:Select; " + ex.Message);
            }
        }
        #endregion SelectReceptionDetail

        #region SelectCargoReleaseDetail
        /// <summary>
        /// Cargo releases are also read directly by detail id; this finder sets no culture.
        /// </summary>
        private IList<CargoRelease> SelectCargoReleases(int idServiceInvoiceDetail)
        {
            CargoReleaseDAL cargoReleaseDAL = new CargoReleaseDAL();
            CargoReleaseFinder Finder = new CargoReleaseFinder();

            Finder.IdServiceInvoiceDetail = idServiceInvoiceDetail;

            cargoReleaseDAL.Map = mapper;
            try
            {
                return cargoReleaseDAL.Select(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class:CargoReleaseDAL; Method:Select; " + ex.Message);
            }
        }
        #endregion SelectCargoReleaseDetail

        #region RelInvoiceServiceDocument
        // Selects invoice service detail defined relation
        private IList<RelFacturaDetalleServicioDocumento> SelectDocuments(RelFacturaDetalleServicioDocumentoFinder relFacturaDetalleServicioDocumentoFinder)
        {
            // Every relation loader above goes through this method, and they differ only in the
            // IdTipoDocumento, IdDetalleServicio, IdInsurance and ThirdPartyBL values they set on
            // the finder.
            RelFacturaDetalleServicioDocumentoDAL relInvoiceServiceDocumento = new RelFacturaDetalleServicioDocumentoDAL();
            relInvoiceServiceDocumento.Map = mapper;

            try
            {
                return relInvoiceServiceDocumento.Select(relFacturaDetalleServicioDocumentoFinder);
            }
            catch (Exception ex)
            {

                throw new Exception("Error - Tier:DAL; Location:FacturaDetalleServicioBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion RelInvoiceServiceDocument
        #region SelectInsurance
        // Selects insurance information
        private Insurance SelectInsuranceDAL(int idInsurance)
        {
            // Returns a single insurance record, which SelectRelationsInsurance adds to its list
            // as returned.
            InsuranceDAL insuranceDAL = new InsuranceDAL();

            insuranceDAL.Map = mapper;
            try
            {
                return insuranceDAL.Select(idInsurance);
            }
            catch (Exception ex)
            {

                throw new Exception("Error-Tier:DAL; Class: InsuranceDAL; Method: Select; Error: " + ex.Message);
            }
        }
        #endregion SelectInsurance
        #region SelectImportDocument
        // Selects import pediments
        private IList<PedimentoImpo> SelectImportDocumentDAL(PedimentoFinder pedimentoFinder)
        {
            // Used by SelectRelationsImpoPediments, which keeps the result only when exactly one
            // pediment comes back.
            PedimentoImpoDAL pedimentoImpoDAL = new PedimentoImpoDAL();
            pedimentoImpoDAL.Map = mapper;
            try
            {
                return pedimentoImpoDAL.Select(pedimentoFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaDetalleServicioBLL.cs; Class:PedimentoImpoDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion SelectImportDocument
        #region SelectExportDocument
        // Selects export pediments
        private IList<PedimentoExpo> SelectExportDocumentDAL(PedimentoFinder pedimentoFinder)
        {
            // Used by SelectRelationsExpoPediments, which keeps the result only when exactly one
            // pediment comes back.
            PedimentoExpoDAL pedimentoExpoDAL = new PedimentoExpoDAL();
            pedimentoExpoDAL.Map = mapper;
            try
            {
                return pedimentoExpoDAL.Select(pedimentoFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaDetalleServicioBLL.cs; Class:PedimentoExpoDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion SelectExportDocument
        #region SelectTransportDocument
        // Selects transport documents
        private IList<DocumentoTransporte> SelectTransportDocumentDAL(DocumentoTransporteFinder documentoTransporteFinder)
        {
            // Used by SelectRelationsTransportDocuments, which keeps the result only when exactly
            // one document comes back.
            DocumentoTransporteDAL DocumentoTransporteDAL = new DocumentoTransporteDAL();
            DocumentoTransporteDAL.Map = mapper;
            try
            {
                return DocumentoTransporteDAL.Select(documentoTransporteFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaDetalleServicioBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion SelectTransportDocument
        #region SelectPurcharseInvoice
        // Selects Purcharse Invoice
        private IList<FacturaCompra> SelectPurcharseInvoiceDAL(FacturaFinder facturaFinder)
        {
            // Used by SelectRelationsInvoices, which keeps the result only when exactly one
            // invoice comes back.
            FacturaCompraDAL invoiceDAL = new FacturaCompraDAL();
            invoiceDAL.Map = mapper;
            try
            {
                return invoiceDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaDetalleServicioBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion SelectPurcharseInvoice
        #region SelectTPSInvoice
        // Selects TPS Invoice
        private IList<TPSInvoice> SelectTPSInvoiceDAL(TPSInvoiceFinder tPSInvoiceFinder)
        {
            // Called once for each relation row with a positive TPS id.
            TPSInvoiceDAL tPSInvoiceDAL = new TPSInvoiceDAL();
            tPSInvoiceDAL.Map = mapper;
            try
            {
                return tPSInvoiceDAL.Select(tPSInvoiceFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaDetalleServicioBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion SelectTPSInvoice

        // Insert to ORder Service #
        public void InsertFacturaServicioXOrdenServicio(Int32 IdPartesXOrdenCompra, Int32 IdDetalleFacturaServicio)
        {
            // Builds a carrier object that holds only the order-part id and the detail id, and
            // hands it to the DAL insert.
            FacturaDetalleServicioDAL facturaDetalleServicioDAL = new FacturaDetalleServicioDAL();
            FacturaDetalleServicio objPartesXOrdenCompra = new FacturaDetalleServicio();
            objPartesXOrdenCompra.IdPartesXOrdenCompra = IdPartesXOrdenCompra;
            objPartesXOrdenCompra.IdDetalleFacturaServicio = IdDetalleFacturaServicio;
            facturaDetalleServicioDAL.InsertFacturaServicioXOrdenServicio(objPartesXOrdenCompra);
        }

        public FacturaDetalleServicio SelectObjectDetalleServicioxOrdenDetalle(FacturaDetalleServicio obj)
        {
            // Passes obj unchanged to the DAL lookup and returns its result.
            FacturaDetalleServicioDAL facturaDetalleServicioDAL = new FacturaDetalleServicioDAL();
            return facturaDetalleServicioDAL.SelectObjectDetalleServicioxOrdenDetalle(obj);
        }
    }
}
