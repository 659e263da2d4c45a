/*
 * Extends the generic purchase-invoice business layer with logistic-billing queries, invoice
 * closing, validation against purchase orders and prepacking lists, authorization notifications
 * and automatic creation of base invoices from a purchase order and its release. Most methods
 * create collaborating BLL or DAL objects on the spot and pass them the same login info `li`; the
 * web-service queries and the order-detail update in `CreateDetailPurchaseInvoiceBase` also share
 * this instance's `mapper`, so they run in its session and transaction. Business events are
 * created in `using` blocks, given the invoice id and disposed at the end of the block. `Close`
 * branches on invoice type: service invoices go to `LogisticBillingOnCloseBusinessEvents`,
 * material invoices get per-detail quantity checks, and both can get the hazmat event.
 * `CreatePurchaseInvoiceBase` inserts the header first and then calls
 * `CreateDetailPurchaseInvoiceBase` with the new id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Events;
using Brimelor.Shared.Security;
using XmlV2Class;
using SupplyTrack.Services;
using SupplyTrack.Objects.Interfaces;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase publica FacturaCompraBLL de tipo GenericBLL
    /// </summary>
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        /// <summary>
        /// Returns the logistic-billing rows for the company in the login info. The DAL is given
        /// this BLL's mapper so the query runs in the same session. On any error the open
        /// transaction is rolled back, but only if a session was started, and the exception is
        /// thrown again.
        /// </summary>
        public IList<ObjectWS> SelectLogisticBillingWS()
        {
            FacturaCompraDAL MyInstance = new FacturaCompraDAL();
            MyInstance.Map = this.mapper;
            FacturaFinder finder = new FacturaFinder();
            finder.IdCompania = li.IdCompany;
            try { return MyInstance.SelectLogisticBillingWS(finder); }
            catch (Exception exp)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exp;
            }
        }

        /// <summary>
        /// Same flow as `SelectLogisticBillingWS`, scoped to the login's company, but reads the
        /// extra-charge rows of logistic billing.
        /// </summary>
        public IList<ObjectWS> SelectLogisticBillingExtraChargesWS()
        {
            FacturaCompraDAL MyInstance = new FacturaCompraDAL();
            MyInstance.Map = this.mapper;
            FacturaFinder finder = new FacturaFinder();
            finder.IdCompania = li.IdCompany;
            try { return MyInstance.SelectLogisticBillingExtraChargesWS(finder); }
            catch (Exception exp)
            {
                // Rollback is guarded because calling it with no session started is not assumed to
                // be valid here.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exp;
            }
        }

        /// <summary>
        /// Closes an invoice. The status indicator is changed to "F" first, and only then is the
        /// invoice reloaded and the events raised, so events see an invoice that is already marked.
        /// The release-detail and invoice-to-PO BLLs are created up front but are only used on the
        /// material path.
        /// </summary>
        public void Close(int IdFactura)
        {
            FacturaBLL facturaBLL = new FacturaBLL(this.li);
            facturaBLL.ChangeStatusIndicator(IdFactura, "F", false);
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(this.li);
            InvoiceXPurchaseOrderBLL invxpoBLL = new InvoiceXPurchaseOrderBLL(this.li);
            // Loaded after the status change so the header and `Detalles` reflect the updated
            // record.
            FacturaCompra ObjFacturaCompra = Select(IdFactura);

            // Procesos si la factura es un servicio logístico
            if (facturaBLL.Select(IdFactura).Tipo == 'S')
            {
                // Enviar evento nacional o internacional
                UbicacionBLL locationBLL = new UbicacionBLL(this.li);
                Ubicacion locationFrom = locationBLL.Select(ObjFacturaCompra.IdUbicacionProveedor);
                Ubicacion locationTo = locationBLL.Select(ObjFacturaCompra.IdUbicacion);

                // National versus international is decided only by comparing the country of the
                // supplier location with the country of the invoice's location. For example, if
                // both have the same `IdPais`, the national event is raised.
                if (locationFrom.IdPais == locationTo.IdPais)
                {
                    // The event is only created, given the id and disposed here; any dispatch is
                    // left to the event type itself.
                    using (LogisticBillingNationalClosed ObjNationalEvent = new LogisticBillingNationalClosed())
                    {
                        ObjNationalEvent.IdLogisticInvoice = IdFactura;
                    }
                }
                else
                {
                    using (LogisticBillingInternationalClosed ObjInternationalEvent = new LogisticBillingInternationalClosed())
                    {
                        ObjInternationalEvent.IdLogisticInvoice = IdFactura;
                    }
                }

                // Ejecutar eventos del detalle
                LogisticBillingOnCloseBusinessEvents(IdFactura);
            }
            // Procesos si la factura es material
            else
            {
                // Invocar evento de factura en tránsito 
                if (ObjFacturaCompra.TransitType is bool && ObjFacturaCompra.TransitType.Value)
                {
                    using (PurchasetransitInvoiceClosed ObjTransitEvent = new PurchasetransitInvoiceClosed())
                    {
                        ObjTransitEvent.IdPurchaseInvoice = ObjFacturaCompra.IdFactura;
                    }
                }

                // Invocar eventos de cierre de factura
                if (ObjFacturaCompra.TypeMiscelaneous == null && ObjFacturaCompra.TransitType == null)
                {
                    using (PurchaseFiscalInvoiceClosed ObjClosedEvent = new PurchaseFiscalInvoiceClosed())
                    {
                        ObjClosedEvent.IdPurchaseInvoice = ObjFacturaCompra.IdFactura;
                    }
                }
                else
                {
                    using (PurchaseInvoiceClosed ObjClosedEvent = new PurchaseInvoiceClosed())
                    {
                        ObjClosedEvent.IdPurchaseInvoice = IdFactura;
                    }
                }

                // For each invoice detail, the relation rows to purchase-order lines are read, and
                // each row tied to a release is compared with the confirmed quantity of the
                // release detail. An invoice can raise several short or over events, one per
                // mismatching row.
                foreach (FacturaDetalleCompra Detail in ObjFacturaCompra.Detalles)
                {
                    InvoiceXPurchaseOrderFinder invxpoFinder = new InvoiceXPurchaseOrderFinder();
                    invxpoFinder.IdInvoiceDetail = Detail.IdDetalleFactura;
                    IList<InvoiceXPurchaseOrder> listResult = invxpoBLL.SelectSmall(invxpoFinder);

                    foreach (InvoiceXPurchaseOrder item in listResult)
                    {
                        if (item.IdReleaseDetail > 0)
                        {
                            // The release detail is loaded by the invoice detail's
                            // `IdReleaseDetail`, while the guard above tests the relation row's
                            // id.
                            ReleaseDetail ObjReleaseDetail = releaseDetailBLL.Select(Detail.IdReleaseDetail);

                            // For example, invoiced 8 against 10 confirmed raises the short event,
                            // 12 raises the over event, and exactly 10 raises nothing.
                            if (item.Quantity < ObjReleaseDetail.ConfirmedQuantity)
                            {
                                using (PurchaseInvoiceDetailPartQuantityShort ObjEvent = new PurchaseInvoiceDetailPartQuantityShort())
                                {
                                    ObjEvent.IdPurchaseInvoice = IdFactura;
                                }
                            }
                            else if (item.Quantity > ObjReleaseDetail.ConfirmedQuantity)
                            {
                                using (PurchaseInvoiceDetailPartQuantityOver ObjEvent = new PurchaseInvoiceDetailPartQuantityOver())
                                {
                                    ObjEvent.IdPurchaseInvoice = IdFactura;
                                }
                            }
                        }
                    }
                }
            }

            // Invocar evento de cierre de factura hazmat
            if (ObjFacturaCompra.Hazmat)
            {
                using (PartModelHazmatPurchaseClosed ObjEvent = new PartModelHazmatPurchaseClosed())
                {
                    ObjEvent.IdPurchaseInvoice = IdFactura;
                }
            }
        }

        /// <summary>
        /// Relates the global insurance policy of the transport document to the invoice. The policy
        /// id is chosen by `FacturaBLL`. The update is done only when the id is positive, so a
        /// result of 0 or less leaves the stored invoice unchanged. The assignment to
        /// `invoice.IdInsurance` only lives in memory and is saved through
        /// `UpdateFacturaInsurance`.
        /// </summary>
        public void GlobalInsuranceToRelate(int IdFactura)
        {
            FacturaCompra invoice = this.Select(IdFactura);
            FacturaBLL facturaBLL = new FacturaBLL(this.li);

            //Seleccionando la póliza del documento de transporte
            invoice.IdInsurance = facturaBLL.idGlobalInsuranceToRelate(invoice);

            //Relacionando la poliza a la factura
            if (invoice.IdInsurance > 0) facturaBLL.UpdateFacturaInsurance(invoice.IdFactura, invoice.IdInsurance);
        }

        /// <summary>
        /// Returns the invoice details that are still pending serial numbers. The query is driven
        /// by a detail object whose only set field is `IdFactura`.
        /// </summary>
        public IList<FacturaDetalleCompra> ValidSerialNumber(int IdFactura)
        {
            FacturaDetalleCompraBLL facturaDetalleCompraBLL = new FacturaDetalleCompraBLL(this.li);
            FacturaDetalleCompra invoiceDetail = new FacturaDetalleCompra();
            FacturaBLL invoiceBLL = new FacturaBLL(this.li);
            Factura invoice = new Factura();
            invoiceDetail.IdFactura = IdFactura;
            IList<FacturaDetalleCompra> pendingDetails = facturaDetalleCompraBLL.SelectPendingSN(invoiceDetail);
            return pendingDetails;
        }

        /// <summary>
        /// Returns true only when the invoice already has at least one prepacking list and the
        /// detail comparison returns a positive count. Otherwise it may build a prepacking for the
        /// invoice and returns false, so a true result never comes together with a new prepacking
        /// being created.
        /// </summary>
        public bool validPrepackingList(int IdFactura)
        {
            bool Validate = false;
            PrePackingListDAL objPrePackingListDAL = new PrePackingListDAL();
            PrePackingListBLL InvoiceLineBLL = new PrePackingListBLL(this.li);
            PrePackingListDetailDAL objPrePackingListDetailDAL = new PrePackingListDetailDAL();
            PackagesConfigurationBLL PackagesConfigurationBLL = new PackagesConfigurationBLL(this.li);
            IList<MLDPrePackingList> listPrePacking = new List<MLDPrePackingList>();
            List<int> prepackingsID = new List<int>();
            // Number of prepacking lists linked to this invoice. 0 and 1 both fall into the `else`
            // branch below.
            int NumOfPrepackings = objPrePackingListDAL.NumberOfPrePackingListInInvoice(IdFactura);
            int Equals = objPrePackingListDetailDAL.CompareInvoiceDetailsVsPrePackingListDetails(IdFactura);
            // Short-circuit: with matching details nothing is created.
            if (NumOfPrepackings > 0 && Equals > 0)
            {
                Validate = true;
                return Validate;
            }
            // With several prepacking lists, their ids are gathered and merged into one prepacking
            // for the invoice. For example, two lists with ids 4 and 9 give [4, 9].
            if (NumOfPrepackings > 1)
            {
                listPrePacking = objPrePackingListDAL.SelectPrePackingListsByInvoice(IdFactura);
                foreach (MLDPrePackingList item in listPrePacking)
                {
                    prepackingsID.Add(item.IdPrePackingList);
                }
                PackagesConfigurationBLL.CreatePrePackingInvoiceFromPrePackingRelease(prepackingsID, IdFactura);
            }
            else
            {
                // With one or no list, a new prepacking is made only when the prepacking is shared
                // by more than one invoice, and it is built from the first list returned.
                if (InvoiceLineBLL.SelectNumberOfInvoicesInPrepacking(IdFactura) > 1)
                {
                    listPrePacking = objPrePackingListDAL.SelectPrePackingListsByInvoice(IdFactura);
                    FacturaCompra invoice = this.Select(IdFactura);
                    PackagesConfigurationBLL.CreateNewPrepackingForInvoice(listPrePacking[0].IdPrePackingList, invoice);
                }
            }
            return Validate;
        }

        /// <summary>
        /// Checks invoice prices against the purchase order. SCM true selects the service path
        /// (document code "FS"), and false selects the material path ("FC"). Each detail with a
        /// price difference gets a PriceDifference exception unless one is already recorded for it,
        /// so calling this again adds no duplicates. Returns true only when there are no difference
        /// rows and `SelectDifferencesFromCUM` returns 0.
        /// </summary>
        public bool ValidateAgainstPO(FacturaCompra invoice, bool SCM)
        {
            FacturaBLL facturaBLL = new FacturaBLL(this.li);
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(this.li);
            string IdString = string.Empty;
            int IdInvoice = invoice.IdFactura;
            int result = 0;
            bool GreaterPrice = true;
            IList<FacturaDetalle> listResult = new List<FacturaDetalle>();
            if (SCM)
            {
                IdString = "FS";
                listResult = facturaBLL.SelectInvoiceServicePriceDifference(IdInvoice);
            }
            else
            {
                IdString = "FC";
                listResult = facturaBLL.SelectInvoicePriceDifference(IdInvoice);
            }
            ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
            ExceptionTrack exceptionResult = new ExceptionTrack();

            //verificar si existe la causa
            CausaBLL causaBLL = new CausaBLL(this.li);
            Causa causa = new Causa();
            Causa result1 = new Causa();

            // The cause is looked up by the enum member's name, and its `IdCausa` is used for
            // every exception inserted below.
            causa.Name = SupplierPunctuation.CauseName.PriceDifference.ToString();

            result1 = causaBLL.SelectCausaByName(causa);
            //Insertando en la tabla de excepciones


            foreach (FacturaDetalle Detail in listResult)
            {
                // The document type used for the lookup must match the one used for the insert, so
                // both branch on the same `IdString`.
                if (IdString == "FC")
                    exceptionResult = exceptionTrackBLL.selectExDoc(Detail.IdDetalleFactura, DocumentType.PurchaseInvoiceDetail);
                else
                    exceptionResult = exceptionTrackBLL.selectExDoc(Detail.IdDetalleFactura, DocumentType.PurchaseInvoiceService);

                // A null result means no exception exists yet for this detail and document type;
                // existing ones are left alone.
                if (exceptionResult == null)
                {
                    if (IdString == "FC")
                        exceptionTrackBLL.InsertException(Detail.IdDetalleFactura, "PID", true, result1.IdCausa, 0, "");
                    else
                        exceptionTrackBLL.InsertException(Detail.IdDetalleFactura, "DetalleFacturaServicio", true, result1.IdCausa, 0, "");
                }
            }
            // Uses a separate `FacturaCompraBLL` instance built from the same login info, with the
            // same "FS"/"FC" code.
            result = facturaCompraBLL.SelectDifferencesFromCUM(IdInvoice, IdString);
            // Either source of differences makes the result false. For example, no detail rows but
            // a result of 1 still returns false.
            if (result > 0 || listResult.Count > 0)
                GreaterPrice = false;
            return GreaterPrice;
        }

        /// <summary>
        /// In automatic mode this delegates to the seven-argument overload, passing true, three
        /// nulls and the automatic flag. In manual mode it only sends the authorization
        /// notification.
        /// </summary>
        public void Authorize(int idInvoice, string comments, bool automatic = false)
        {
            if (automatic)
            {
                Authorize(idInvoice, comments, true, null, null, null, automatic);
            }
            else
            {
                SendNotificationAutorized(idInvoice);
            }
        }

        /// <summary>
        /// Builds the notification inputs from server-mapped paths. `HttpContext.Current` must be
        /// available, so this only works inside a web request.
        /// </summary>
        private void SendNotificationAutorized(int IdInvoice)
        {
            FacturaCompra thisInvoice = Select(IdInvoice);
            string SCM = System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompraA.xslt");
            string[] reportCompra = { System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"), System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
            // The attachment path is the PDF named "FC" plus the invoice number under the
            // temporary reports folder, for both invoice types.
            string[] ArchivosAnexar = { System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Temp/FC" + thisInvoice.NumeroFactura + ".pdf") };
            // Service invoices ('S') are notified as "FS" documents, and every other type as "FC".
            if (thisInvoice.Tipo == 'S')
                SendNotificaction("FS", "Autorizar", IdInvoice, SCM, ArchivosAnexar, reportCompra);
            else
                SendNotificaction("FC", "Autorizar", IdInvoice, SCM, ArchivosAnexar, reportCompra);
        }

        /// <summary>
        /// Compares the summed service-detail amounts with the first CFD record of the invoice. It
        /// is true only when subtotal, taxes and total all match exactly, and false when no CFD
        /// record exists.
        /// </summary>
        private bool GetDifferences(int IdInvoice)
        {
            bool SubtotalResult = false;
            bool ImpuestosResult = false;
            bool TotalResult = false;
            decimal SubtotalDetail = 0;
            decimal ImpuestosDetail = 0;
            decimal TotalDetail = 0;
            FacturaDetalleServicioBLL facturaDetalleServicioBLL = new FacturaDetalleServicioBLL(li);
            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
            IList<FacturaDetalleServicio> ListServicios = new List<FacturaDetalleServicio>();

            facturaDetalleFinder.IdFactura = IdInvoice;
            facturaDetalleFinder.Culture = li.Culture;
            ListServicios = facturaDetalleServicioBLL.Select(facturaDetalleFinder);
            // Example: two services with `Importe` 100 and 50 give `SubtotalDetail` 150, which
            // must equal the CFD `SubTotal` of 150.
            foreach (FacturaDetalleServicio item in ListServicios)
            {
                SubtotalDetail += item.Importe;
                ImpuestosDetail += item.Impuesto;
                TotalDetail += item.Total;
            }

            decimal SubtotalCFD = 0;
            decimal ImpuestosCFD = 0;
            decimal TotalCFD = 0;

            InvoiceCFDDAL objInvoiceCFDDAL = new InvoiceCFDDAL();

            InvoiceCFDFinder invoiceCFDFinder = new InvoiceCFDFinder();

            invoiceCFDFinder.IdInvoice = IdInvoice;

            IList<InvoiceCFD> listResult = objInvoiceCFDDAL.Select(invoiceCFDFinder);

            // Only the first CFD row is compared; any further rows are ignored.
            if (listResult.Count > 0)
            {
                SubtotalCFD = listResult[0].SubTotal;
                ImpuestosCFD = listResult[0].Impuestos;
                TotalCFD = listResult[0].Total;
                decimal ResultSubtotal = SubtotalDetail - SubtotalCFD;
                // Exact decimal equality with no tolerance, so a difference of 0.01 makes the
                // whole result false.
                SubtotalResult = ResultSubtotal == 0 ? true : false;
                decimal ResultImpuestos = ImpuestosDetail - ImpuestosCFD;
                ImpuestosResult = ResultImpuestos == 0 ? true : false;
                decimal ResultTotal = TotalDetail - TotalCFD;
                TotalResult = ResultTotal == 0 ? true : false;
            }
            return SubtotalResult && ImpuestosResult && TotalResult;
        }

        /// <summary>
        /// Automatic a creacion de facturacion de compra base con los datos de la orden, orden de detalle y released que se hizo en automatico
        /// </summary>
        /// <param name="IdOrdenCompra">Identificador de la tabla Orden</param>
        /// <param name="IdOrdenCompraDetalle">Identificador de la tabla OrdenDetalle</param>
        /// <param name="IdReleaseDetail">Identificador de la tabla ReleaseDetail</param>
        public void CreatePurchaseInvoiceBase(int IdOrdenCompra, int IdOrdenCompraDetalle, int IdReleaseDetail, string numRelease)
        {
            // Creando BLLs y Objetos
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            // Only the order is read here. The release and order details are read later, once the
            // order is known to exist.
            OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL(li);
            OrdenCompra objOrdenCompra = new OrdenCompra();
            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(li);
            ReleaseDetail objReleaseDetail = new ReleaseDetail();
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(li);
            OrdenDetalle objOrdenDetalle = new OrdenDetalle();
            // Seleccionando Datos
            objOrdenCompra = objOrdenCompraBLL.Select(IdOrdenCompra);

            // Creando FacturaCompra
            FacturaCompra objInsert = new FacturaCompra();

            // Poblando datos de objFacturaCompra
            if (objOrdenCompra != null)
            {
                objInsert.Compra = true;
                objInsert.Login = objOrdenCompra.Login;
                objInsert.IdProveedor = objOrdenCompra.IdProveedor;
                objInsert.IdUbicacionProveedor = objOrdenCompra.IdUbicacionProveedor;
                objInsert.IdCliente = objOrdenCompra.IdCompania;
                objInsert.IdUbicacionCliente = objOrdenCompra.IdUbicacionCompania;
                objInsert.IdUbicacion = objOrdenCompra.IdUbicacion;
                objInsert.IdCompania = objOrdenCompra.IdCompania;
                // The invoice number is the "PrefijoReleaseBase" setting joined to the order
                // number with a hyphen. For example, prefix "RB" and order "1234" give "RB-1234".
                objInsert.NumeroFactura = new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("PrefijoReleaseBase").StringResult + "-" + objOrdenCompra.NumeroOrden;
                objInsert.FechaFactura = DateTime.Now;
                objInsert.IdMoneda = objOrdenCompra.IdMoneda;

                CatCurrencyBLL currencyBLL = new CatCurrencyBLL(li);
                CatCurrency currency = new CatCurrency();
                // The currency factor is taken for the invoice date. If no currency row is found,
                // `FactorMoneda` keeps its default.
                currency = currencyBLL.SelectCurrency(objInsert.IdMoneda, objInsert.FechaFactura.Value);

                if (currency != null) objInsert.FactorMoneda = decimal.Parse(currency.Factor.ToString());

                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(li);
                // The exchange rate is taken for today's date, not the invoice date, and is also
                // left unset when missing.
                TipoCambio tipoCambio = tipoCambioBLL.SelectExchangeRate(System.DateTime.Today);
                if (tipoCambio != null) objInsert.TipoCambio = decimal.Parse(tipoCambio.TipoDeCambio.ToString());

                // The incoterm is looked up by name in catalog domain 8, trying "No Aplica" first
                // and then "N_A". If neither exists, `IdIncoterm` stays unset.
                CatalogoFinder filters = new CatalogoFinder();
                filters.Nombre = "No Aplica";
                filters.IdDominio = 8;
                IList<Catalogo> results = objCatalogoBLL.Select(filters);

                if (results.Count == 0)
                {
                    filters.Nombre = "N_A";
                    results = objCatalogoBLL.Select(filters);
                }

                if (results.Count > 0)
                    objInsert.IdIncoterm = results[0].IdCatalogo;

                objInsert.Activo = true;
                objInsert.IndicadorEstado = "F";
                objInsert.Tipo = 'C';

                // Seleccionando la informacion de ReleaseDetail
                objReleaseDetail = objReleaseDetailBLL.Select(IdReleaseDetail);
                // Seleccionando la informacion de OrdenDetalle
                objOrdenDetalle = objOrdenDetalleBLL.Select(IdOrdenCompraDetalle);

                // Example: 5 confirmed units at a unit price of 12.50 give 62.50, which is used as
                // the total, the subtotal and the materials value, with services set to 0.
                decimal Importe = objReleaseDetail.ConfirmedQuantity * objOrdenDetalle.PrecioUnitario;

                objInsert.Total = Importe;
                objInsert.ValorMateriales = objInsert.Total;
                objInsert.Subtotal = Importe;
                objInsert.ValorServicios = 0;
                objInsert.ModoCreacion = 'W';
                objInsert.ExtraCharges = false;
                objInsert.Elaboro = objOrdenCompra.Login;
                // Insertando la factura y guardando el id
                objInsert.IdFactura = Insert(objInsert);

                //Send evets for transit invoices
                if (objInsert.TransitType is bool && objInsert.TransitType.Value)
                {
                    using (PurchasetransitInvoiceCreated ObjTransitEvent = new PurchasetransitInvoiceCreated())
                    {
                        ObjTransitEvent.IdPurchaseInvoice = objInsert.IdFactura;
                    }
                }
                else
                {
                    // Send evets for default invoices
                    if (objInsert.TypeMiscelaneous == null && objInsert.TransitType == null)
                    {
                        using (PurchaseFiscalInvoiceCreated ObjEvent = new PurchaseFiscalInvoiceCreated())
                        {
                            ObjEvent.IdPurchaseInvoice = objInsert.IdFactura;
                        }
                    }
                    else
                    {
                        using (PurchaseInvoiceCreated ObjEvent = new PurchaseInvoiceCreated())
                        {
                            ObjEvent.IdPurchaseInvoice = objInsert.IdFactura;
                        }
                    }
                }

                //Guardar Detalles de Factura de Compra
                CreateDetailPurchaseInvoiceBase(objOrdenCompra, objInsert.IdFactura, objOrdenDetalle, objReleaseDetail);
            }
        }

        /// <summary>
        /// Automatic a creacion de detalle de Factura de Compra con los datos de la orden de detalle y released que se hizo en automatico
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <param name="objOrdenDetalle"></param>
        /// <param name="objReleaseDetail"></param>
        private void CreateDetailPurchaseInvoiceBase(OrdenCompra objOrdenCompra, int IdFactura, OrdenDetalle objOrdenDetalle, ReleaseDetail objReleaseDetail)
        {
            // Creando BLLs y Objetos
            FacturaDetalleCompraBLL objFacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(li);
            FacturaDetalleCompra objInsert = new FacturaDetalleCompra();
            OrdenDetalleDAL objOrdenDetalleDAL = new OrdenDetalleDAL();
            // The order-detail DAL shares this BLL's mapper so its update runs inside the
            // transaction opened below.
            objOrdenDetalleDAL.Map = this.mapper;

            // Poblando datos de FacturaDetalleCompra
            objInsert.IdFactura = IdFactura;
            // The automatic base invoice always has exactly one line, numbered 10.
            objInsert.Item = 10;
            objInsert.IdParte = objOrdenDetalle.IdParte;
            objInsert.PrecioUnitario = objOrdenDetalle.PrecioUnitario;
            objInsert.CantidadUMC = objReleaseDetail.ConfirmedQuantity;
            objInsert.IdUMC = objOrdenDetalle.IdUMC;
            objInsert.IdUMP = objOrdenDetalle.IdUMP;
            // `Importe` and `Total` are both quantity × unit price, with no tax added. For
            // example, 5 × 12.50 = 62.50.
            decimal Importe = objInsert.CantidadUMC * objInsert.PrecioUnitario;
            objInsert.Importe = Importe;
            objInsert.Total = Importe;

            // Insertando
            try
            {
                objInsert.IdDetalleFactura = objFacturaDetalleCompraBLL.Insert(objInsert);
                // Insertando en tabla de relacion
                this.InsertRelationPurchaseOrderDetail(objInsert.IdDetalleFactura, objOrdenDetalle.IdPartesXOrdenCompra, objInsert.CantidadUMC, objReleaseDetail.IdReleaseDetail, -1, true);
                // Actualizando cantidades en tabla OrdenDetalle
                objOrdenDetalle.CantidadOrden += objInsert.CantidadUMC;
                // `CantidadOrden` was only increased in memory; the update inside this transaction
                // is what saves it.
                this.mapper.BeginTransaction();
                objOrdenDetalleDAL.Update(objOrdenDetalle);
                this.mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:OrdenDetalleDAL; Method:Update;\n" + exp.Message);
            }
        }

        /// <summary>
        /// Prices and inserts one service line of an invoice and returns its new id. When the
        /// linked quote detail has `MinimumType` 'U', the unit price is multiplied by the total
        /// part weight of every purchase invoice on the same transport document. The line is then
        /// linked to its service order when it has one, the default taxes are attached, and the
        /// extra charge is updated with the final amount.
        /// </summary>
        private int SetQuoteDetailsAndInsertServiceDetail(FacturaDetalleServicio facturaDetalleServicio, int idDocumentoTransporte, FacturaCompra invoice)
        {
            IList<Tax> taxs = SelectDefaultTax(invoice);
            int idFacturaDetalleServicio = -1;
            CargoExtraBLL objCargoExtraBLL = new CargoExtraBLL(this.li);
            CargoExtra ObjCargoExtra = new CargoExtra();
            ServiceQuoteDetailBLL objServiceQuoteDetailBLL = new ServiceQuoteDetailBLL(this.li);
            FacturaDetalleCompraBLL objFacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(this.li);
            ParteBLL objParteBLL = new ParteBLL(this.li);
            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
            // These are all the purchase invoices that share the transport document. Their
            // material details are what the weight is summed over.
            IList<FacturaCompra> listFacturaCompra = objFacturaCompraDAL.Select(new FacturaFinder() { IdDocumentoTransporte = idDocumentoTransporte });
            decimal sumWeight = 0;

            facturaDetalleServicio.IdFactura = invoice.IdFactura;

            // The quote relation is found through the service line's order detail. No relation, or
            // an id of 0 or less, leaves the weight at 0.
            ServiceQuoteDetail objRelation = objServiceQuoteDetailBLL.selectRelQuoteOrderDetailByOrderDetaill(new ServiceQuoteDetail() { IdOrderDetail = facturaDetalleServicio.IdPartesXOrdenCompra });

            if (objRelation != null && objRelation.IdQuoteDetail > 0)
            {
                objRelation = objServiceQuoteDetailBLL.Select(objRelation.IdQuoteDetail);
                if (objRelation.MinimumType == 'U')
                {
                    foreach (FacturaCompra fc in listFacturaCompra)
                    {
                        IList<FacturaDetalleCompra> detailsLF = objFacturaDetalleCompraBLL.Select(new FacturaDetalleFinder() { IdFactura = fc.IdFactura });
                        foreach (FacturaDetalleCompra det in detailsLF)
                        {
                            Parte p = objParteBLL.Select(det.IdParte);
                            if (p != null)
                            {
                                // When the part's unit already equals the quote's unit, weight ×
                                // quantity is added directly. For example, a part weighing 10 with
                                // 3 units adds 30.
                                if (objRelation.IdMeasureUnit == p.IdUMP)
                                    sumWeight += (p.Peso * det.CantidadUMP);
                                else
                                {
                                    ConversionesUnidadesMedidaBLL objConversionesUnidadesMedidaBLL = new ConversionesUnidadesMedidaBLL(this.li);
                                    ConversionesUnidadesMedida objConversionesUnidadesMedidaFinder = new ConversionesUnidadesMedida();
                                    objConversionesUnidadesMedidaFinder.IdUnidadOrigen = p.IdUMP;
                                    objConversionesUnidadesMedidaFinder.IdUnidadDestino = objRelation.IdMeasureUnit;
                                    ConversionesUnidadesMedida objResult = objConversionesUnidadesMedidaBLL.SelectConversion(objConversionesUnidadesMedidaFinder);

                                    // Parts whose weight cannot be converted to the quote's unit
                                    // are skipped and add nothing.
                                    if (objResult.CanConvert(p.IdUMP, objRelation.IdMeasureUnit)) {
                                        sumWeight += (objResult.Convert(p.IdUMP, objRelation.IdMeasureUnit, p.Peso) * det.CantidadUMP);
                                    }
                                }   
                            }
                        }
                    }
                }
            }
            
            if (sumWeight > 0)
            {
                // With a positive weight, the unit price times the weight becomes every amount of
                // the line, and `Cantidad` is ignored. For example, a price of 2 and a weight of
                // 30 give 60.
                facturaDetalleServicio.PrecioUnitario = facturaDetalleServicio.PrecioUnitario * sumWeight;
                facturaDetalleServicio.TotalServiceCurrency = facturaDetalleServicio.PrecioUnitario;
                facturaDetalleServicio.Importe = facturaDetalleServicio.TotalServiceCurrency;
                facturaDetalleServicio.Total = facturaDetalleServicio.TotalServiceCurrency;
            }
            else
            {
                // Otherwise every amount is price × quantity. For example, 2 × 4 = 8.
                facturaDetalleServicio.Total = facturaDetalleServicio.TotalServiceCurrency = facturaDetalleServicio.Importe = facturaDetalleServicio.PrecioUnitario * facturaDetalleServicio.Cantidad;
            }
            
            idFacturaDetalleServicio = InsertServiceDetail(facturaDetalleServicio);

            // -1 means the line has no service order line, so no relation is inserted.
            if (facturaDetalleServicio.IdPartesXOrdenCompra > -1)
            {
                FacturaDetalleServicioBLL objFacturaDetalleServicioBLL = new FacturaDetalleServicioBLL(this.li);
                objFacturaDetalleServicioBLL.InsertFacturaServicioXOrdenServicio(facturaDetalleServicio.IdPartesXOrdenCompra, idFacturaDetalleServicio);
            }

            // Taxes are attached only after the insert, because the relation needs the new line
            // id.
            if (taxs.Count > 0)
            {
                facturaDetalleServicio.Impuestos = taxs;
                InsertRelationTaxs(taxs, idFacturaDetalleServicio, true);
            }

            // The extra charge is matched by its charge-document id and gets the final line amount
            // as both `Monto` and `Total`.
            ObjCargoExtra.IdCargoExtraDocumento = facturaDetalleServicio.IdChargeDocument;
            ObjCargoExtra.IdInvoiceDetailService = idFacturaDetalleServicio;
            ObjCargoExtra.Monto = facturaDetalleServicio.TotalServiceCurrency;
            ObjCargoExtra.Total = facturaDetalleServicio.TotalServiceCurrency;
            objCargoExtraBLL.UpdateCargoExtraAndTotalsDetalleFS(ObjCargoExtra);

            return idFacturaDetalleServicio;
        }

        /// <summary>
        /// Raises quote-related events for a service invoice being closed. For each service line
        /// with `IdQuotation` greater than 1, the quote's details are loaded and the first one with
        /// the same service is checked. A unit price above the quoted cost raises the
        /// cost-difference event, and a premium quote detail raises the premium-freight event. If
        /// no line has such a quotation, the not-related event is raised once.
        /// </summary>
        public void LogisticBillingOnCloseBusinessEvents(int IdLogisticInvoice)
        {
            FacturaDetalleServicioBLL ObjFacturaDetBLL = new FacturaDetalleServicioBLL(this.li);
            FacturaDetalleFinder ObjFacturaDetFinder = new FacturaDetalleFinder() { IdFactura = IdLogisticInvoice };
            ServiceQuoteBLL ObjQuoteBLL = new ServiceQuoteBLL(this.li);
            ServiceQuoteDetailDAL ObjQuoteDetDAL = new ServiceQuoteDetailDAL();
            // One finder object is reused for every line, with only `IdQuote` being overwritten on
            // each pass.
            ServiceQuoteDetail ObjQuoteDetFinder = new ServiceQuoteDetail() { Culture = li.Culture };
            IList<ServiceQuoteDetail> listQuoteDetResult = new List<ServiceQuoteDetail>();
            bool QuoteIdPresent = false;

            IList<FacturaDetalleServicio> listResult = ObjFacturaDetBLL.Select(ObjFacturaDetFinder);

            foreach (FacturaDetalleServicio item in listResult)
            {
                // Only values above 1 count as a quotation; lines with 0 or 1 never set
                // `QuoteIdPresent`.
                if (item.IdQuotation > 1)
                {
                    ObjQuoteDetFinder.IdQuote = item.IdQuotation;
                    listQuoteDetResult = ObjQuoteDetDAL.SelectDetailsFull(ObjQuoteDetFinder);

                    foreach (ServiceQuoteDetail itemDet in listQuoteDetResult)
                    {
                        if (item.IdServicio == itemDet.IdService)
                        {
                            // Only a higher price raises the event; a lower price than the quote
                            // raises nothing.
                            if (item.PrecioUnitario > itemDet.Cost)
                            {
                                using (LogisticBillingServiceDetailsCostDifferentToServiceQuote ObjEvent = new LogisticBillingServiceDetailsCostDifferentToServiceQuote())
                                {
                                    ObjEvent.IdLogisticInvoice = IdLogisticInvoice;
                                }
                            }

                            if (itemDet.Premium)
                            {
                                using (LogisticBillingWithPremiumFreight ObjEvent = new LogisticBillingWithPremiumFreight())
                                {
                                    ObjEvent.IdLogisticInvoice = IdLogisticInvoice;
                                }
                            }

                            // Stops at the first quote detail for the service, so at most one pair
                            // of events is raised per invoice line.
                            break;
                        }
                    }

                    // Set for any line with a quotation, even when none of the quote's details
                    // matched its service.
                    QuoteIdPresent = true;
                }
            }

            // Example: three lines, all with `IdQuotation` 0, give a single not-related event.
            if (!QuoteIdPresent)
            {
                using (LogisticBillingNotRelatedToServiceQuote ObjEvent = new LogisticBillingNotRelatedToServiceQuote())
                {
                    ObjEvent.IdLogisticInvoice = IdLogisticInvoice;
                }
            }
        }
    }
}
