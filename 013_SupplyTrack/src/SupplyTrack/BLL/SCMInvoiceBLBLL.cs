/*
 * Loads SCM invoices through the generic base and adds to each one its related pedimento and
 * transport documents, their orders and invoices, and derived totals. The two public read methods
 * follow the same pattern: run base.Select, begin a mapper transaction, fill each invoice, commit,
 * and on any error roll back when a session was started. Each data-access helper creates its own
 * DAL object and sets its Map to the shared mapper, so it works through the same mapper that holds
 * the transaction. Transport-document totals count surcharges once per consecutive run of a
 * repeated BL master number. Update writes a status and remarks back to the purchase invoice whose
 * id equals each SCM invoice id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class SCMInvoiceBLBLL : GenericBLL<SCMInvoiceBL, SCMInvoiceBLDAL, int, SCMInvoiceBLFinder>
    {
        public SCMInvoiceBLBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Approval variant: unlike Select, it gets related documents through
        /// SelectDocTransporteAndPedimento, reads BL and quoted totals directly from
        /// FacturaCompraDAL, and scales amounts by SCMExchangeRate.
        /// </summary>
        public IList<SCMInvoiceBL> SelectCarrierInvoiceAproval(SCMInvoiceBLFinder param)
        {
            try
            {
                // The base query runs before BeginTransaction, so only the per-invoice lookups
                // below run inside the transaction.
                IList<SCMInvoiceBL> lstSCMInvoice = base.Select(param);

                mapper.BeginTransaction();

                // One FacturaCompraDAL instance is created here and reused for the total lookups
                // of every invoice in the loop.
                FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();

                foreach (SCMInvoiceBL item in lstSCMInvoice)
                {
                    // Document types 1, 2 and 3 are passed to the DAL as a single comma-separated
                    // string.
                    item.LstSCMRelatedDocument = SelectDocTransporteAndPedimento(new SCMRelatedDocumentFinder()
                    {
                        IdSCMInvoice = item.IdSCMInvoice,
                        LstIdDocumentType = "1,2,3"
                    });

                    // Only the first related document gets orders and invoices, and both are
                    // looked up by transport-document id whatever its document type; when there
                    // are no related documents, or the first id is 0 or less, both lookups are
                    // skipped.
                    if (item.LstSCMRelatedDocument.Count > 0)
                    {
                        if (item.LstSCMRelatedDocument[0].IdDocument > 0)
                        {
                            item.LstSCMRelatedDocument[0].LstOrden = SelectOrder(new OrdenFinder()
                            {
                                IdDocumentoTransporte = item.LstSCMRelatedDocument[0].IdDocument
                            });
                            item.LstSCMRelatedDocument[0].LstInvoice = SelectInvoice(new FacturaFinder()
                            {
                                IdDocumentoTransporte = item.LstSCMRelatedDocument[0].IdDocument
                            });
                        }
                    }
                    // Tax is removed before the rate is applied, e.g. total 1160, tax 160 and rate
                    // 20 give SCMTotal 1000, then 20000, and SCMTax 3200.
                    item.SCMTotal -= item.SCMTax;
                    item.SCMTotal = item.SCMTotal * item.SCMExchangeRate;
                    item.SCMTax = item.SCMTax * item.SCMExchangeRate;
                    // Both totals come from FacturaCompraDAL keyed by the SCM invoice id; BLTotal
                    // is stored as returned and is not multiplied by the rate.
                    item.BLTotal = facturaCompraDAL.SelectTotalAmountTransportDocument(item.IdSCMInvoice);
                    item.BLEstimatedTotal = facturaCompraDAL.SelectTotalAmountQuoted(item.IdSCMInvoice);
                    // Difference is computed after SCMTotal has been converted but before
                    // BLEstimatedTotal is, and is then scaled by the rate itself, so reordering
                    // these lines changes which amounts are in converted units.
                    item.Difference = item.BLEstimatedTotal - item.SCMTotal;
                    item.BLEstimatedTotal = item.BLEstimatedTotal * item.SCMExchangeRate;
                    item.Difference = item.Difference * item.SCMExchangeRate;


                }
                // The commit is reached only after every invoice has been filled; an exception
                // from any lookup goes to the catch blocks below.
                mapper.CommitTransaction();
                return lstSCMInvoice;
            }
            catch (SupplyTrackException ex)
            {
                // The IsSessionStarted check means a rollback is attempted only when a session is
                // actually open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Application exceptions are rethrown after the rollback without being wrapped.
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Any other exception, including the plain Exception thrown by the helpers, is
                // wrapped together with the connection, the login and the current request URL, so
                // this path depends on HttpContext.Current being set.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);

            }
        }

        /// <summary>
        /// Overrides the generic select: each invoice gets its net total, its related documents of
        /// types 1 to 3 with their orders and invoices, and actual and estimated BL totals; no
        /// exchange rate is applied in this method.
        /// </summary>
        public override IList<SCMInvoiceBL> Select(SCMInvoiceBLFinder param)
        {
            try
            {
                IList<SCMInvoiceBL> lstSCMInvoice = base.Select(param);

                mapper.BeginTransaction();

                foreach (var item in lstSCMInvoice)
                {
                    // SCMTotal becomes the amount net of tax, and the Difference at the end is
                    // measured against this net value.
                    item.SCMTotal -= item.SCMTax;
                    // Unlike the approval variant, the related documents come from the DAL's
                    // general Select.
                    item.LstSCMRelatedDocument = SelectSCMRelatedDocumentDAL(new SCMRelatedDocumentFinder() { IdSCMInvoice = item.IdSCMInvoice, LstIdDocumentType = "1,2,3" });
                    foreach (var docItem in item.LstSCMRelatedDocument)
                    {
                        // Pedimentos (types 1 and 2) have their orders and invoices looked up by
                        // pedimento id, and transport documents (type 3) by transport-document id;
                        // any other type gets neither list.
                        switch (docItem.IdDocumentType)
                        {
                            case 1://PEDIMENTO DE IMPORTACION
                            case 2://PEDIMENTO DE EXPORTACION
                                docItem.LstOrden = SelectOrder(new OrdenFinder() { IdPedimento = docItem.IdDocument });
                                docItem.LstInvoice = SelectInvoice(new FacturaFinder() { IdPedimento = docItem.IdDocument });
                                break;
                            case 3://DOCUMENTO TRANSPORTE
                                docItem.LstOrden = SelectOrder(new OrdenFinder() { IdDocumentoTransporte = docItem.IdDocument });
                                docItem.LstInvoice = SelectInvoice(new FacturaFinder() { IdDocumentoTransporte = docItem.IdDocument });
                                break;
                        }
                    }
                    // Both totals walk the related documents in list order, so the master-number
                    // de-duplication depends on the order in which the DAL returns them.
                    item.BLTotal = SelectDocumentTotal(item.LstSCMRelatedDocument);
                    item.BLEstimatedTotal = SelectEstimatedDocumentTotal(item.LstSCMRelatedDocument);
                    // For example, an estimate of 1200 against a net total of 1000 gives a
                    // Difference of 200; a negative value means the net invoice is above the
                    // estimate.
                    item.Difference = item.BLEstimatedTotal - item.SCMTotal;
                }
                mapper.CommitTransaction();
                return lstSCMInvoice;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);

            }
        }

        /// <summary>
        /// Uses the DAL's dedicated transport-document and pedimento query instead of its general
        /// Select.
        /// </summary>
        IList<SCMRelatedDocument> SelectDocTransporteAndPedimento(SCMRelatedDocumentFinder sCMRelatedDocumentFinder)
        {
            SCMRelatedDocumentDAL dal = new SCMRelatedDocumentDAL();
            dal.Map = mapper;
            return dal.SelectDocTransporteAndPedimento(sCMRelatedDocumentFinder);
        }

        IList<SCMRelatedDocument> SelectSCMRelatedDocumentDAL(SCMRelatedDocumentFinder sCMRelatedDocumentFinder)
        {
            SCMRelatedDocumentDAL dal = new SCMRelatedDocumentDAL();
            dal.Map = mapper;
            return dal.Select(sCMRelatedDocumentFinder);
        }

        /// <summary>
        /// Sums actual surcharges over a list of transport documents, counting each BL master
        /// number once per consecutive run.
        /// </summary>
        decimal SelectBLTotal(IList<DocumentoTransporte> lstBL)
        {
            decimal dclTotal = new decimal(0);
            string s = string.Empty;
            foreach (var item in lstBL)
            {
                // s holds the last counted master number: for A, A, B, A the first A, B and the
                // last A are added, which makes three surcharge queries; an item with an empty
                // master number is always added.
                if (s != item.BLMasterNumber || item.BLMasterNumber == string.Empty)
                {
                    s = item.BLMasterNumber;
                    dclTotal += SelectBLSurcharges(item.IdDocumentoTransporte);
                }
            }

            return dclTotal;
        }

        /// <summary>
        /// Select Ammounts for pedimento and Doc.Transporte (BL)
        /// </summary>
        decimal SelectDocumentTotal(IList<SCMRelatedDocument> lstRelatedDocument)
        {
            // Pedimentos add nothing to the actual total; only type 3 documents contribute,
            // through SelectBLSurcharges on IdDocument.
            decimal dclTotal = new decimal(0);
            string s = string.Empty;

            foreach (var item in lstRelatedDocument)
            {
                switch (item.IdDocumentType)
                {
                    case 1://PEDIMENTO DE IMPORTACION
                    case 2://PEDIMENTO DE EXPORTACION
                        dclTotal += 0;
                        break;
                    case 3://DOCUMENTO TRANSPORTE
                        // s is not reset by pedimentos, so a pedimento placed between two
                        // transport documents with the same master number does not make the second
                        // one count again.
                        if (s != item.BLMasterNumber || item.BLMasterNumber == string.Empty)
                        {
                            s = item.BLMasterNumber;
                            dclTotal += SelectBLSurcharges(item.IdDocument);
                        }
                        break;
                }
            }

            return dclTotal;

        }

        /// <summary>
        /// Estimated counterpart of SelectBLTotal: it sums declared packing-list amounts per
        /// transport document under the same master-number rule.
        /// </summary>
        decimal SelectEstimatedBLTotal(IList<DocumentoTransporte> lstBL)
        {
            decimal dclTotal = new decimal(0);
            string s = string.Empty;
            foreach (var item in lstBL)
            {
                if (s != item.BLMasterNumber || item.BLMasterNumber == string.Empty)
                {
                    s = item.BLMasterNumber;
                    dclTotal += SelectBLEstimatedSurcharches(item.IdDocumentoTransporte);
                }
            }
            return dclTotal;
        }

        decimal SelectEstimatedDocumentTotal(IList<SCMRelatedDocument> lstRelatedDocument)
        {
            decimal dclTotal = new decimal(0);
            string s = string.Empty;

            foreach (var item in lstRelatedDocument)
            {
                switch (item.IdDocumentType)
                {
                    case 1://PEDIMENTO DE IMPORTACION
                    case 2://PEDIMENTO DE EXPORTACION
                        // Each pedimento adds its own EstimatedAmount with no de-duplication, e.g.
                        // pedimentos of 300 and 200 plus one transport document estimated at 500
                        // give 1000.
                        dclTotal += item.EstimatedAmount;
                        break;
                    case 3://DOCUMENTO TRANSPORTE
                        if (s != item.BLMasterNumber || item.BLMasterNumber == string.Empty)
                        {
                            s = item.BLMasterNumber;
                            dclTotal += SelectBLEstimatedSurcharches(item.IdDocument);
                        }
                        break;
                }
            }

            return dclTotal;

        }

        /// <summary>
        /// Adds the Total of every surcharge row for the given BL id; an empty result gives 0.
        /// </summary>
        decimal SelectBLSurcharges(int idBL)
        {
            BLSurchargesDAL dalBLSurcharges = new BLSurchargesDAL();
            IList<BLSurcharges> lstBLSurcharges;
            BLSurchargesFinder fBLSurcharges = new BLSurchargesFinder();
            decimal dclTotal = new decimal(0);

            fBLSurcharges.IdBL = idBL;
            dalBLSurcharges.Map = mapper;
            try
            {
                lstBLSurcharges = dalBLSurcharges.Select(fBLSurcharges);
            }
            catch (Exception ex)
            {
                // A DAL failure is rethrown as a plain Exception that keeps only the original
                // message, and the public methods then wrap it a second time.
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLL.cs; Class:DocumentoTrasnporteDAL; Method:SelectPurcharseOrder;\n" + ex.Message);
            }

            foreach (var item in lstBLSurcharges)
            {
                dclTotal += item.Total;
            }

            return dclTotal;
        }

        /// <summary>
        /// The estimated amount for a transport document is the sum of TotalAmountDeclared over its
        /// packing lists, queried in the current culture.
        /// </summary>
        decimal SelectBLEstimatedSurcharches(int idBL)
        {
            PackingListDAL dal = new PackingListDAL();
            IList<PackingList> lst = new List<PackingList>();
            PackingListFinder f = new PackingListFinder();
            decimal dclTotal = new decimal(0);

            f.Culture = this.culture;
            f.IdTransportDocument = idBL;
            dal.Map = mapper;
            try
            {
                lst = dal.Select(f);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLBLL.cs; Class:CargoExtraDAL; Method:Select;\n" + ex.Message);
            }

            foreach (var item in lst)
            {
                // Each amount passes through double before becoming decimal, so it carries double
                // precision when it is added.
                dclTotal += (decimal)(double)item.TotalAmountDeclared;
            }

            return dclTotal;
        }

        /// <summary>
        /// Select BL associated to SCM Invoice (Idbl)
        /// </summary>
        IList<DocumentoTransporte> SelectBL(int idSCMInvoice)
        {
            // Loads the transport documents linked to the SCM invoice and attaches each one's
            // purchase invoices and purchase orders, running two queries per document.
            IList<DocumentoTransporte> lstBL = new List<DocumentoTransporte>();
            DocumentoTransporteDAL dalBL = new DocumentoTransporteDAL();
            DocumentoTransporteFinder fBL = new DocumentoTransporteFinder();
            fBL.IdInvoiceSCM = idSCMInvoice;

            dalBL.Map = mapper;
            try
            {
                lstBL = dalBL.Select(fBL);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLL.cs; Class:DocumentoTrasnporteDAL; Method:SelectPurcharseOrder;\n" + ex.Message);

            }

            foreach (var item in lstBL)
            {
                item.LstFacturaCompra = SelectPurcharseInvoices(item.IdDocumentoTransporte);
                item.LstOrdenCompra = SelectPurcharseOrder(item.IdDocumentoTransporte);
            }

            return lstBL;
        }

        /// <summary>
        /// Select Invoices from BL (IdBl)
        /// </summary>
        IList<FacturaCompra> SelectPurcharseInvoices(int idDocumentTransport)
        {
            IList<FacturaCompra> purchaseInvoices = new List<FacturaCompra>();
            FacturaCompraDAL facturaDAL = new FacturaCompraDAL();
            FacturaFinder finder = new FacturaFinder();
            facturaDAL.Map = mapper;
            finder.IdDocumentoTransporte = idDocumentTransport;
            try
            {
                purchaseInvoices = facturaDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLL.cs; Class:FacturaCompraDAL; Method:SelectPurcharseInvoices;\n" + ex.Message);
            }
            return purchaseInvoices;
        }

        /// <summary>
        /// Select PurchaseOrder (IdBL)
        /// </summary>
        IList<OrdenCompra> SelectPurcharseOrder(int idDocumentTransport)
        {
            IList<OrdenCompra> purchaseOrder = new List<OrdenCompra>();
            OrdenCompraDAL order = new OrdenCompraDAL();
            OrdenFinder finder = new OrdenFinder();
            order.Map = mapper;
            finder.IdDocumentoTransporte = idDocumentTransport;
            try
            {
                purchaseOrder = order.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLL.cs; Class:FacturaCompraDAL; Method:SelectPurcharseOrder;\n" + ex.Message);
            }

            return purchaseOrder;
        }

        /// <summary>
        /// Update StatusIndicator of SCMInvoice
        /// </summary>
        public void Update(IList<SCMInvoiceBL> lstSCMInvoiceBL)
        {
            // All status updates share one transaction that is committed only after the last item;
            // there is no catch here, so helper exceptions reach the caller unchanged.
            mapper.BeginTransaction();
            foreach (SCMInvoiceBL item in lstSCMInvoiceBL)
            {
                UpdateInvoiceSCM(item.IdSCMInvoice, item.StatusIndicator, item.Remarks);
            }
            mapper.CommitTransaction();
        }

        void UpdateInvoiceSCM(int idSCMInvoice, string statusIndicator, string remarks)
        {

            // The SCM invoice id is used as the FacturaCompra key, so both must share the same id.
            FacturaCompra facturaCompra = SelectFactura(idSCMInvoice);
            // Only the first character of statusIndicator is stored; a null or empty status throws
            // before this item is updated.
            facturaCompra.Status = statusIndicator[0];
            facturaCompra.Observaciones = remarks;
            // The whole loaded record is written back with the two changed fields.
            UpdateFactura(facturaCompra);
        }

        FacturaCompra SelectFactura(int idFactura)
        {

            FacturaCompra resultado = new FacturaCompra();
            FacturaCompraDAL endUserDAL = new FacturaCompraDAL();
            endUserDAL.Map = mapper;
            try
            {
                resultado = endUserDAL.Select(idFactura);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLL.cs; Class:facturaCompraDAL; Method:Select;\n" + ex.Message);
            }
            return resultado;
        }

        void UpdateFactura(FacturaCompra facturacompra)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = mapper;
            try
            {
                facturaCompraDAL.Update(facturacompra);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLL.cs; Class:facturaCompraDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns invoices matching whichever finder field the caller set, either pedimento id or
        /// transport-document id; SelectOrder below does the same for orders.
        /// </summary>
        IList<Factura> SelectInvoice(FacturaFinder finder)
        {
            FacturaDAL dal = new FacturaDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLBLL.cs; Class:FacturaDAL; Method:Select;\n" + ex.Message);
            }
        }

        IList<Orden> SelectOrder(OrdenFinder finder)
        {
            OrdenDAL dal = new OrdenDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:SCMInvoiceBLBLL.cs; Class:OrdenDAL; Method:Select;\n" + ex.Message);
            }
        }
    }
}
