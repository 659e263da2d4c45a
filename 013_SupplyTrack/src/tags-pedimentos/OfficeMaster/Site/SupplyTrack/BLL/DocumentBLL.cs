/*
 * Resolves a document's database id from its number, a three-letter document code and a company
 * id. It switches on the code to the business class that owns that document kind and runs that
 * class's lookup. The return value carries the outcome: -1 for rejected input or an unknown code,
 * int.MinValue when a known code finds no match, otherwise the matching id. Any exception from the
 * lookups is rethrown as SupplyTrackUnhandledException.
 */
using System;
using SupplyTrack.Objects;
using BrimelorD.Logic;
using System.Collections.Generic;
using Brimelor.Shared.Enums;
using SupplyTrack.DAL;
using Brimelor.Shared.Objects;


namespace SupplyTrack.BLL
{
    public class DocumentBLL : GenericBLL<DocumentGeneric, DocumentDAL, int, DocumentFinder>
    {
        #region Methods

        public DocumentBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Metodo para obtener el Id del documento, con el numero y el codigo del mismo
        /// </summary>
        /// <param name="p_Number">Número de documento</param>
        /// <param name="p_DocCode">Codigo del KT_Document</param>
        /// <param name="idCompany">Id de compañia</param>
        public int GetDocumentID(string p_Number, string p_DocCode, int idCompany)
        {
            // Both strings must be non-null and non-empty and idCompany must be at least 1; e.g.
            // idCompany 0 returns -1 without any lookup.
            if (p_Number != string.Empty && p_Number != null &&
                p_DocCode != string.Empty && p_DocCode != null &&
                idCompany > -1 && idCompany > 0)
            {
                // This fresh LoginInfo goes to the POR, TDO, PIN, PRE, LPO and LBI lookups; PQU
                // and WRE use this instance's li instead.
                LoginInfo loginInfo = new LoginInfo();
                try
                {
                    switch (p_DocCode)
                    {
                        // The loop returns the id of the first order in the list; an empty list
                        // falls through to break and ends at int.MinValue.
                        case "POR"://Orden de compra
                            OrdenCompraFinder purchaseOrderFinder = new OrdenCompraFinder() { NumeroOrden = p_Number, IdCompania = idCompany };
                            OrdenCompraBLL purchaseOrderBLL = new OrdenCompraBLL(loginInfo);
                            IList<OrdenCompra> purchaseOrders = purchaseOrderBLL.SelectOrdenCompraByCompany(purchaseOrderFinder);
                            foreach (OrdenCompra item in purchaseOrders)
                            {
                                return item.IdOrden;
                            }
                            break;
                        // Looks up transport documents by guide number within the company and
                        // returns the first one's IdDocumentoTransporte.
                        case "TDO"://Carta Porte
                            DocumentoTransporteFinder packageTransportFinder = new DocumentoTransporteFinder() { NumeroGuia = p_Number, IdCompania = idCompany };
                            DocumentoTransporteBLL packageTransportBLL = new DocumentoTransporteBLL(loginInfo);
                            IList<DocumentoTransporte> packageTransport = packageTransportBLL.SelectDocumentoTransporteXGuiasCompany(packageTransportFinder);
                            foreach (DocumentoTransporte purchaseOrder in packageTransport)
                            {
                                return purchaseOrder.IdDocumentoTransporte;
                            }
                            break;
                        // Single-invoice lookup by number; a null result falls through to
                        // int.MinValue.
                        case "PIN"://Invoice
                            FacturaCompra invoiceFinder = new FacturaCompra() { NumeroFactura = p_Number, IdCompania = idCompany };
                            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(loginInfo);
                            FacturaCompra invoice = invoiceBLL.SelectFacturaCompraByNumber(invoiceFinder);
                            if (invoice != null)
                            {
                                return invoice.IdFactura;
                            }
                            break;
                        // Single-release lookup by release number; a null result falls through to
                        // int.MinValue.
                        case "PRE"://Release
                            ReleaseFinder releaseFinder = new ReleaseFinder() { ReleaseNumber = p_Number, IdCompany = idCompany };
                            ReleaseBLL releaseBLL = new ReleaseBLL(loginInfo);
                            Release release = releaseBLL.SelectReleaseNumber(releaseFinder);
                            if (release != null)
                            {
                                return release.IdRelease;
                            }
                            break;
                        // Runs the same order lookup as POR but returns IdOrdenCompra instead of
                        // IdOrden.
                        case "LPO"://Orden de compra
                            OrdenCompraFinder PurchaseOrderFinder = new OrdenCompraFinder() { NumeroOrden = p_Number, IdCompania = idCompany };
                            OrdenCompraBLL PurchaseOrderBLL = new OrdenCompraBLL(loginInfo);
                            IList<OrdenCompra> PurchaseOrders = PurchaseOrderBLL.SelectOrdenCompraByCompany(PurchaseOrderFinder);
                            foreach (OrdenCompra purchaseOrder in PurchaseOrders)
                            {
                                return purchaseOrder.IdOrdenCompra;
                            }
                            break;
                        // Same invoice lookup as PIN, but the id is returned directly rather than
                        // after a null test, so this case never yields int.MinValue.
                        case "LBI"://Invoice
                            FacturaCompra InvoiceFinder = new FacturaCompra() { NumeroFactura = p_Number, IdCompania = idCompany };
                            FacturaCompraBLL InvoiceBLL = new FacturaCompraBLL(loginInfo);
                            FacturaCompra Invoice = InvoiceBLL.SelectFacturaCompraByNumber(InvoiceFinder);
                            return Invoice.IdFactura;
                        // Quote lookup by number and company; the first match's IdQuote is
                        // returned.
                        case "PQU"://Quote
                            ServiceQuoteBLL quoteBLL = new ServiceQuoteBLL(li);
                            IList<ServiceQuote> quote = quoteBLL.SelectIdQuote(new ServiceQuote() { QuoteNumber = p_Number, IdCompany = idCompany });
                            foreach (ServiceQuote QUOTE in quote)
                            {
                                return QUOTE.IdQuote;
                            }
                            break;
                        // Uses the generic Select with a ReceptionFinder and returns the first
                        // match's IdReception.
                        case "WRE"://Reception
                            ReceptionBLL receptionBLL = new ReceptionBLL(li);
                            IList<Reception> reception = receptionBLL.Select(new ReceptionFinder() { ReceptionNumber = p_Number, IdCompany = idCompany });
                            foreach (Reception RECEPTION in reception)
                            {
                                return RECEPTION.IdReception;
                            }
                            break;
                        // An unknown code gives the same -1 as rejected input, so callers cannot
                        // tell the two apart.
                        default:
                            return -1;
                    }

                    // Reached only when a known code found no matching document.
                    return int.MinValue;
                }
                catch (Exception ex)
                {
                    // The new exception keeps the caught message and the caught exception's
                    // InnerException, not the caught exception itself.
                    throw new Exceptions.SupplyTrackUnhandledException(ex.Message, ex.InnerException);
                }
            }
            else
                return -1;
        }

        #endregion
    }
}
