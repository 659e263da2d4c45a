/*
 * Builds and stores purchase invoices from purchase-order data and gathers invoice proposals for a
 * cargo release. The two AutoCreate methods walk from a release detail or an order detail up to
 * its purchase order, insert or update one invoice header keyed by the order number, and write one
 * matching invoice line plus its order relation. GetInvoices makes one unsaved invoice per
 * supplier, and GetInvoiceDetail fills in its lines from reception and packing data.
 * IsTransitInvoce decides which lines are reused. CreateInvoices then stores those proposals,
 * raising an event per invoice before writing its details. Every helper BLL is created with the
 * shared li value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper;
using log4net;
using Brimelor.Logic.Util;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data;
using SupplyTrack.Util;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Maneja Purchase Invoice
    /// </summary>
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        /// <summary>
        /// Autocreateinvoice of release order detail.
        /// </summary>
        /// <returns>The create invoice of release order detail.</returns>
        /// <param name="idReleaseDetail">Identifier release detail.</param>
        public int AutoCreateInvoiceOfReleaseOrderDetail(int idReleaseDetail)
        {
            // Set to true only after an invoice line has been inserted or updated. It decides
            // whether the method returns the invoice id or -1.
            bool detailInvoice = false;
            ReleaseBLL releaseBLL = new ReleaseBLL(li);
            Release release = new Release();
            ReleaseDetailBLL releaseDetailsBLL = new ReleaseDetailBLL(li);
            ReleaseDetail releaseDetail = new ReleaseDetail();
            IList<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();
            OrdenDetalleBLL orderDetailsBLL = new OrdenDetalleBLL(li);
            OrdenDetalle orderDetail = new OrdenDetalle();
            OrdenCompraBLL orderBLL = new OrdenCompraBLL(li);
            OrdenCompra order = new OrdenCompra();
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(li);
            FacturaCompra invoice = new FacturaCompra();
            CatalogoBLL catalogBLL = new CatalogoBLL(li);
            FacturaCompra existInvoice = new FacturaCompra();
            ReleaseDetailFinder finder = new ReleaseDetailFinder()
            {
                IdReleaseDetail = idReleaseDetail
            };
            // The finder filters on a single release detail id. Only the first row returned is
            // used later, for the release, the confirmed quantity and the relation record.
            lstReleaseDetails = releaseDetailsBLL.Select(finder);
            if (lstReleaseDetails.Count > 0)
            {
                // Each step of the chain release → order detail → purchase order must resolve. If
                // any step fails, nothing is written and -1 is returned.
                release = releaseBLL.Select(lstReleaseDetails[0].IdRelease);
                if (release != null && release.IdRelease > 0)
                {
                    orderDetail = orderDetailsBLL.Select(release.IdOrderDetail);
                    if (orderDetail.IdPartesXOrdenCompra > 0)
                    {
                        // The order detail passed the IdPartesXOrdenCompra > 0 check above, so its
                        // IdOrden is used to load the purchase order header.
                        order = orderBLL.Select(orderDetail.IdOrden);
                        if(order != null){
                            FacturaFinder invoiceFinder = new FacturaFinder();
                            // The same order number is used both as the order filter and as the
                            // invoice number filter. This is because the invoice created below
                            // takes the order number as its NumeroFactura.
                            invoiceFinder.Orden = invoiceFinder.NumeroFactura = order.NumeroOrden;
                            invoiceFinder.IdCompania = order.IdCompania;
                            // A null result means no invoice exists yet for this order and
                            // company. That sends the header down the Insert branch below;
                            // otherwise the existing IdFactura is reused.
                            existInvoice = invoiceBLL.ExistsInvoiceByPurchaseOrder(invoiceFinder);
                            // Supplier, locations, currency and login are copied straight from the
                            // purchase order. The ordering company is also recorded as the client
                            // of the invoice.
                            invoice.Login = order.Login;
                            invoice.Compra = true;
                            invoice.IdCompania = order.IdCompania;
                            invoice.NumeroFactura = order.NumeroOrden;
                            invoice.Activo = true;
                            invoice.IdProveedor = order.IdProveedor;
                            invoice.IdUbicacionProveedor = order.IdUbicacionProveedor;
                            invoice.IdCliente = order.IdCompania;
                            invoice.IdUbicacionCliente = order.IdUbicacionCompania;
                            invoice.IdUbicacion = order.IdUbicacion;
                            // The invoice date is the current moment. It is also the date used to
                            // look up the currency factor on the next lines.
                            invoice.FechaFactura = DateTime.Now;
                            invoice.IdMoneda = order.IdMoneda;
                            CatCurrencyBLL currencyBLL = new CatCurrencyBLL(li);
                            CatCurrency currency = new CatCurrency();
                            currency = currencyBLL.SelectCurrency(invoice.IdMoneda, invoice.FechaFactura.Value);
                            // FactorMoneda is set only when a currency row is found for the order
                            // currency on that date; otherwise the property keeps its default.
                            if (currency != null) invoice.FactorMoneda = decimal.Parse(currency.Factor.ToString());
                            TipoCambioBLL exchangeRateBLL = new TipoCambioBLL(li);
                            TipoCambio exchangeRate = exchangeRateBLL.SelectExchangeRate(DateTime.Today);
                            // The exchange rate is taken for today's date, independent of the
                            // order. It is left at its default when no rate row exists.
                            if (exchangeRate != null) invoice.TipoCambio = decimal.Parse(exchangeRate.TipoDeCambio.ToString());
                            CatalogoFinder catalogFinder = new CatalogoFinder();
                            catalogFinder.Nombre = "N_A";
                            catalogFinder.IdDominio = 8;
                            // Looks up the catalog entry named N_A within domain 8 to use as the
                            // incoterm.
                            IList<Catalogo> lstCatalogs = catalogBLL.Select(catalogFinder);
                            if (lstCatalogs.Count == 0)
                            {
                                catalogFinder.Nombre = "N_A";
                                lstCatalogs = catalogBLL.Select(catalogFinder);
                            }
                            // When no such entry is found, IdIncoterm is left unset.
                            if (lstCatalogs.Count > 0)
                                invoice.IdIncoterm = lstCatalogs[0].IdCatalogo;
                            invoice.IndicadorEstado = "F";
                            invoice.Tipo = 'C';
                            // The header total covers only this one release line. For example, a
                            // confirmed quantity of 10 at a unit price of 2.50 gives a Subtotal,
                            // Total and ValorMateriales of 25.00, with ValorServicios set to 0.
                            decimal subTotal = lstReleaseDetails[0].ConfirmedQuantity * orderDetail.PrecioUnitario;
                            invoice.Total = subTotal;
                            invoice.ValorMateriales = invoice.Total;
                            invoice.Subtotal = subTotal;
                            invoice.ValorServicios = 0;
                            invoice.ModoCreacion = 'W';
                            invoice.ExtraCharges = false;
                            invoice.Elaboro = order.Login;
                            invoice.TransitType = true;
                            // An update overwrites the existing header with the freshly built
                            // values, including the totals. So the stored totals always reflect
                            // the latest release line processed for that order.
                            if (existInvoice == null)
                            {
                                invoice.IdFactura = Insert(invoice);
                            }
                            else
                            {
                                invoice.IdFactura = existInvoice.IdFactura;
                                Update(invoice);
                                invoice.IdFactura = existInvoice.IdFactura;
                            } 
                            // The release detail supplies the quantities for the invoice line and
                            // its id for the relation record.
                            releaseDetail = lstReleaseDetails[0];
                            FacturaDetalleCompraBLL invoceDetailBLL = new FacturaDetalleCompraBLL(li);
                            FacturaDetalleCompra invoiceDetail = new FacturaDetalleCompra();
                            OrdenDetalleDAL orderDetailDAL = new OrdenDetalleDAL();
                            orderDetailDAL.Map = mapper;
                            // The line is tied to the header id obtained from the Insert or Update
                            // branch. That branch must therefore run first.
                            invoiceDetail.IdFactura = invoice.IdFactura;
                            invoiceDetail.Item = orderDetail.Item;
                            invoiceDetail.IdParte = orderDetail.IdParte;
                            invoiceDetail.PrecioUnitario = orderDetail.PrecioUnitario;
                            // The confirmed quantity goes into CantidadUMC, while the raw release
                            // quantity goes into CantidadUMP.
                            invoiceDetail.CantidadUMC = releaseDetail.ConfirmedQuantity;
                            invoiceDetail.IdUMC = orderDetail.IdUMC;
                            invoiceDetail.IdUMP = orderDetail.IdUMP;
                            invoiceDetail.CantidadUMP = releaseDetail.Quantity;
                            // The line amount uses the confirmed quantity, so it equals the header
                            // subtotal computed above. For example, 10 × 2.50 gives 25.00 for both
                            // Importe and Total.
                            decimal total = invoiceDetail.CantidadUMC * invoiceDetail.PrecioUnitario;
                            invoiceDetail.Importe = total;
                            invoiceDetail.Total = total;
                            FacturaDetalleBLL invoiceDetailBLL1 = new FacturaDetalleBLL(li);
                            // An existing line is matched by item, part and invoice id. Running
                            // the method again for the same order line updates that row rather
                            // than adding a second one.
                            FacturaDetalleFinder detailFinder = new FacturaDetalleFinder()
                            {
                                Item = orderDetail.Item,
                                IdPart = invoiceDetail.IdParte,
                                IdFactura = invoiceDetail.IdFactura
                            };
                            IList<FacturaDetalle> lstInvoiceDetail = new List<FacturaDetalle>();
                            lstInvoiceDetail = invoiceDetailBLL1.Select(detailFinder);
                            // In both branches the order-detail relation is written through
                            // InsertRelationPurchaseOrderDetail with the release detail id. The
                            // only difference between the branches is whether the line is inserted
                            // or updated.
                            if (!(lstInvoiceDetail.Count > 0))
                            {
                                invoiceDetail.IdDetalleFactura = invoceDetailBLL.Insert(invoiceDetail);
                                // The relation links the invoice line to the order line, carrying
                                // the confirmed quantity and the release detail id; the fifth
                                // argument is passed as -1.
                                InsertRelationPurchaseOrderDetail(invoiceDetail.IdDetalleFactura, orderDetail.IdPartesXOrdenCompra, invoiceDetail.CantidadUMC, releaseDetail.IdReleaseDetail, -1, true);
                                detailInvoice = true;
                            }
                            else
                            {
                                invoiceDetail.IdDetalleFactura = lstInvoiceDetail[0].IdDetalleFactura;
                                invoceDetailBLL.Update(invoiceDetail);
                                InsertRelationPurchaseOrderDetail(invoiceDetail.IdDetalleFactura, orderDetail.IdPartesXOrdenCompra, invoiceDetail.CantidadUMC, releaseDetail.IdReleaseDetail, -1, true);
                                detailInvoice = true;
                            }
                        }
                    }
                }
            }
            // -1 signals that no invoice line was written, because some lookup in the chain did
            // not resolve.
            if (detailInvoice)
            {
                return invoice.IdFactura;
            }else{
                return -1;
            }
        }

        /// <summary>
        /// Autocreateinvoice of order detail.
        /// </summary>
        /// <returns>The create invoice of order detail.</returns>
        /// <param name="idOrderDetail">Identifier order detail.</param>
        public int AutoCreateInvoiceOfOrderDetail(int idOrderDetail, decimal Quantity)
        {
            // Same header and line logic as AutoCreateInvoiceOfReleaseOrderDetail, but it starts
            // from an order detail id and takes the quantity from the caller instead of from a
            // release.
            bool detailInvoice = false;
            OrdenDetalleBLL orderDetailsBLL = new OrdenDetalleBLL(li);
            OrdenDetalle orderDetail = new OrdenDetalle();
            OrdenCompraBLL orderBLL = new OrdenCompraBLL(li);
            OrdenCompra order = new OrdenCompra();
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(li);
            FacturaCompra invoice = new FacturaCompra();
            CatalogoBLL catalogBLL = new CatalogoBLL(li);
            FacturaCompra existInvoice = new FacturaCompra();
            // The order detail is loaded directly. An IdPartesXOrdenCompra of zero or less leaves
            // the method returning -1.
            orderDetail = orderDetailsBLL.Select(idOrderDetail);
            if (orderDetail.IdPartesXOrdenCompra > 0)
            {
                order = orderBLL.Select(orderDetail.IdOrden);
                if(order != null){
                    FacturaFinder invoiceFinder = new FacturaFinder();
                    // The existence check again keys on the order number and company. An earlier
                    // call for any line of the same order therefore finds and reuses the same
                    // invoice header.
                    invoiceFinder.Orden = invoiceFinder.NumeroFactura = order.NumeroOrden;
                    invoiceFinder.IdCompania = order.IdCompania;
                    existInvoice = invoiceBLL.ExistsInvoiceByPurchaseOrder(invoiceFinder);
                    invoice.Login = order.Login;
                    invoice.Compra = true;
                    invoice.IdCompania = order.IdCompania;
                    invoice.NumeroFactura = order.NumeroOrden;
                    invoice.Activo = true;
                    invoice.IdProveedor = order.IdProveedor;
                    invoice.IdUbicacionProveedor = order.IdUbicacionProveedor;
                    invoice.IdCliente = order.IdCompania;
                    invoice.IdUbicacionCliente = order.IdUbicacionCompania;
                    invoice.IdUbicacion = order.IdUbicacion;
                    invoice.FechaFactura = DateTime.Now;
                    invoice.IdMoneda = order.IdMoneda;
                    CatCurrencyBLL currencyBLL = new CatCurrencyBLL(li);
                    CatCurrency currency = new CatCurrency();
                    currency = currencyBLL.SelectCurrency(invoice.IdMoneda, invoice.FechaFactura.Value);
                    if(currency != null) invoice.FactorMoneda = decimal.Parse(currency.Factor.ToString());
                    TipoCambioBLL exchangeRateBLL = new TipoCambioBLL(li);
                    TipoCambio exchangeRate = exchangeRateBLL.SelectExchangeRate(DateTime.Today);
                    if(exchangeRate != null) invoice.TipoCambio = decimal.Parse(exchangeRate.TipoDeCambio.ToString());
                    CatalogoFinder catalogFinder = new CatalogoFinder();
                    catalogFinder.Nombre = "N_A";
                    catalogFinder.IdDominio = 8;
                    IList<Catalogo> lstCatalogs = catalogBLL.Select(catalogFinder);
                    if(lstCatalogs.Count == 0){
                        catalogFinder.Nombre = "N_A";
                        lstCatalogs = catalogBLL.Select(catalogFinder);
                    }
                    if(lstCatalogs.Count > 0)
                        invoice.IdIncoterm = lstCatalogs[0].IdCatalogo;
                    invoice.IndicadorEstado = "F";
                    invoice.Tipo = 'C';
                    // The header amounts use the caller's Quantity. For example, Quantity 4 at
                    // price 3.00 gives a Subtotal and Total of 12.00.
                    decimal subTotal = Quantity * orderDetail.PrecioUnitario;
                    invoice.Total = subTotal;
                    invoice.ValorMateriales = invoice.Total;
                    invoice.Subtotal = subTotal;
                    invoice.ValorServicios = 0;
                    invoice.ModoCreacion = 'W';
                    invoice.ExtraCharges = false;
                    invoice.Elaboro = order.Login;
                    invoice.TransitType = true;
                    // When an invoice already exists, its id is reused and the header is
                    // overwritten with the new totals.
                    if(existInvoice == null){
                        invoice.IdFactura = Insert(invoice);
                    }else{
                        invoice.IdFactura = existInvoice.IdFactura;
                        Update(invoice);
                    }
                    FacturaDetalleCompraBLL invoceDetailBLL = new FacturaDetalleCompraBLL(li);
                    FacturaDetalleCompra invoiceDetail = new FacturaDetalleCompra();
                    OrdenDetalleDAL orderDetailDAL = new OrdenDetalleDAL();
                    orderDetailDAL.Map = mapper;

                    invoiceDetail.IdFactura = invoice.IdFactura;
                    invoiceDetail.Item = orderDetail.Item;
                    invoiceDetail.IdParte = orderDetail.IdParte;
                    invoiceDetail.PrecioUnitario = orderDetail.PrecioUnitario;
                    invoiceDetail.IdUMC = orderDetail.IdUMC;
                    invoiceDetail.IdUMP = orderDetail.IdUMP;
                    // Cantidad holds the caller's quantity. CantidadUMC and CantidadUMP are copied
                    // from the order detail as they stand.
                    invoiceDetail.Cantidad = Quantity;
                    invoiceDetail.CantidadUMC = orderDetail.CantidadUMC;
                    invoiceDetail.CantidadUMP = orderDetail.CantidadUMP;
                    // The line amount is based on the order detail's CantidadUMC, not on Quantity.
                    // For example, CantidadUMC 10 at 3.00 gives a line Total of 30.00, while a
                    // Quantity of 4 set the header to 12.00.
                    decimal total = invoiceDetail.CantidadUMC * invoiceDetail.PrecioUnitario;
                    invoiceDetail.Importe = total;
                    invoiceDetail.Total = total;

                    FacturaDetalleBLL invoiceDetailBLL1 = new FacturaDetalleBLL(li);
                    FacturaDetalleFinder detailFinder = new FacturaDetalleFinder()
                    {
                        Item = orderDetail.Item,
                        IdPart = invoiceDetail.IdParte,
                        IdFactura = invoiceDetail.IdFactura
                    };
                    IList<FacturaDetalle> lstInvoiceDetail = new List<FacturaDetalle>();
                    lstInvoiceDetail = invoiceDetailBLL1.Select(detailFinder);
                    // An existing line for the same item, part and invoice is updated; otherwise a
                    // new line is inserted.
                    if (!(lstInvoiceDetail.Count > 0))
                    {
                        invoiceDetail.IdDetalleFactura = invoceDetailBLL.Insert(invoiceDetail);
                        // No release is involved here, so -1 is passed in the release detail
                        // position of the relation call.
                        InsertRelationPurchaseOrderDetail(invoiceDetail.IdDetalleFactura, orderDetail.IdPartesXOrdenCompra, invoiceDetail.CantidadUMC, -1, -1, true);
                        detailInvoice = true;
                    }
                    else
                    {
                        invoiceDetail.IdDetalleFactura = lstInvoiceDetail[0].IdDetalleFactura;
                        invoceDetailBLL.Update(invoiceDetail);
                        InsertRelationPurchaseOrderDetail(invoiceDetail.IdDetalleFactura, orderDetail.IdPartesXOrdenCompra, invoiceDetail.CantidadUMC, -1, -1, true);
                        detailInvoice = true;
                    }
                }
            }


            // Returns the header id only when a line was written; otherwise it returns -1.
            if (detailInvoice)
            {
                return invoice.IdFactura;
            }else{
                return -1;
            }
        }

        /// <summary>
        /// Logically deletes the document reference relation.
        /// </summary>
        /// <param name="idDetail">Identifier detail.</param>
        private void LogicalDeleteDocumentReferenceRelation(int idDetail)
        {
            // Delegates directly to the DAL with the given detail id.
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.LogicalDeleteDocumentReferenceRelation(idDetail);
        }

        /// <summary>
        /// Select the specified finder.
        /// </summary>
        /// <returns>The select.</returns>
        /// <param name="finder">Finder.</param>
        public IList<FacturaCompra> SelectTotallyAll(FacturaFinder finder)
        {
            // The DAL receives this instance's mapper before querying. The result list is returned
            // unchanged.
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = mapper;
            try
            {
                IList<FacturaCompra> list = facturaCompraDAL.SelectTotallyAll(finder);
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the invoices.
        /// </summary>
        /// <returns>The invoices.</returns>
        /// <param name="p_idCargoRelease">P identifier cargo release.</param>
        public IList<FacturaCompra> GetInvoices(int p_idCargoRelease)
        {
            IList<FacturaCompra> lstInvoices = new List<FacturaCompra>();
            CargoReleaseBLL crossDockBLL = new CargoReleaseBLL(li);
            UbicacionBLL locationBLL = new UbicacionBLL(li);
            EntidadBLL entityBLL = new EntidadBLL(li);
            SettingsBLL settingsBLL = new SettingsBLL(li);
            TipoCambioBLL typeChangeBLL = new TipoCambioBLL(li);

            //Cross Dock Information
            Settings settings = settingsBLL.SelectCompany(li.IdCompany);
            // Builds one unsaved invoice proposal per supplier of the cargo release. The supplier
            // list is chosen by whether company settings exist.
            IList<Entidad> entities = new List<Entidad>();
            if (settings != null)
            {
                // When settings exist, only the entity that owns the default supplier location is
                // used. If settings exist but no default supplier location is set, the list stays
                // empty and no invoices are returned.
                if (settings.IdSupplierLocationDefault > 0)
                {
                    Ubicacion supplierLocation = locationBLL.Select(settings.IdSupplierLocationDefault);
                    if (supplierLocation != null)
                    {
                        Entidad entity = entityBLL.Select(supplierLocation.IdEntidad);
                        entities.Add(entity);
                    }
                }
            }
            else
            {
                // Without settings, the suppliers come from the cargo release itself.
                entities = crossDockBLL.GetEntities(p_idCargoRelease);
            }
            Ubicacion supplierLocation1 = new Ubicacion();

            // The company is the entity named by the cargo release's IdCompany. Its location is
            // used as both the company location and the client location of each invoice.
            Entidad compania = entityBLL.Select(crossDockBLL.Select(p_idCargoRelease).IdCompany);
            Ubicacion UbicacionCompania = new Ubicacion();
            // A company without a default location is matched to a location through its entity id
            // and entity number.
            if (compania.IdDefaultLocation > 0)
            {
                UbicacionCompania = locationBLL.Select(compania.IdDefaultLocation);
            }
            else
            {
                UbicacionCompania.IdEntidad = compania.IdEntidad;
                UbicacionCompania.NumeroEntidad = compania.NumeroEntidad;
                UbicacionCompania = locationBLL.selectLocationEntity(UbicacionCompania);
            }

            // The loaded cargo release supplies the fallback destination location further down.
            CargoRelease crossdock = crossDockBLL.Select(p_idCargoRelease);

            // Each supplier gets its own invoice, and its lines come from GetInvoiceDetail for
            // that supplier.
            foreach (Entidad proveedor in entities)
            {
                FacturaCompra invoice = new FacturaCompra();
                //Settings Information
                invoice.Compra = true;
                invoice.IdCompania = compania.IdEntidad;
                invoice.IdProveedor = proveedor.IdEntidad;
                invoice.FechaFactura = DateTime.Now;

                //General
                invoice.Login = crossDockBLL.GetSellerCustomer(p_idCargoRelease, proveedor.IdEntidad);
                // Currency, incoterm and payment terms are taken per supplier from the cargo
                // release. Settings fill them in below only when these come back negative.
                invoice.IdMoneda = crossDockBLL.GetCurrency(p_idCargoRelease, proveedor.IdEntidad);
                invoice.IdIncoterm = crossDockBLL.GetIncoterm(p_idCargoRelease, proveedor.IdEntidad);
                invoice.IdFormaPago = crossDockBLL.GetPaymentTerms(p_idCargoRelease, proveedor.IdEntidad);
                // The currency factor is looked up for the invoice date only when a currency id is
                // present.
                if (invoice.IdMoneda > 0)
                {
                    CatCurrencyBLL currencyBLL = new CatCurrencyBLL(li);
                    CatCurrency currency = new CatCurrency();

                    currency = currencyBLL.SelectCurrency(invoice.IdMoneda, invoice.FechaFactura.Value);
                    invoice.FactorMoneda = currency.Factor;
                }

                // The company location is applied only when a real location id was found.
                if (UbicacionCompania != null && UbicacionCompania.IdUbicacion > 0)
                {
                    invoice.IdUbicacionCompania = UbicacionCompania.IdUbicacion;
                    invoice.IdUbicacionCliente = UbicacionCompania.IdUbicacion;
                }

                //Settings Information
                invoice.Activo = true;
                invoice.Tipo = 'C';
                invoice.ModoCreacion = 'A';
                invoice.ExtraCharges = false;
                invoice.Temporary = false;
                invoice.Discharged = false;
                invoice.AuthorizedAuto = false;

                // Same lookup as for the company: the supplier's default location, or else a match
                // by entity id and entity number.
                if (proveedor.IdDefaultLocation > 0)
                {
                    supplierLocation1 = locationBLL.Select(proveedor.IdDefaultLocation);
                }
                else
                {
                    supplierLocation1 = new Ubicacion();
                    supplierLocation1.IdEntidad = proveedor.IdEntidad;
                    supplierLocation1.NumeroUbicacion = proveedor.NumeroEntidad;
                    supplierLocation1 = locationBLL.selectLocationEntity(supplierLocation1);
                }
                if (supplierLocation1 != null && supplierLocation1.IdUbicacion > 0)
                {
                    invoice.IdUbicacionProveedor = supplierLocation1.IdUbicacion;
                }

                invoice.IdCliente = compania.IdEntidad;

                // Settings act only as fallbacks. The buyer is applied when no login is set, and
                // currency, incoterm and payment terms only when the cargo release gave a value
                // below zero.
                if (settings != null)
                {
                    //Settings Information
                    if (string.IsNullOrEmpty(invoice.Login) && !string.IsNullOrEmpty(settings.DefaultBuyer))
                    {
                        invoice.Login = settings.DefaultBuyer;
                    }
                    if (invoice.IdMoneda < 0 && settings.IdCurrency > 0)
                    {
                        invoice.IdMoneda = settings.IdCurrency;
                    }
                    if (invoice.IdIncoterm < 0 && settings.IdIncoterm > 0)
                    {
                        invoice.IdIncoterm = settings.IdIncoterm;
                    }
                    if (invoice.IdFormaPago < 0 && settings.IdPaymentTerms > 0)
                    {
                        invoice.IdFormaPago = settings.IdPaymentTerms;
                    }


                    // A configured default port location sets both the invoice location and the
                    // destination entity.
                    if (settings.IdPortLocationPurchaseInvoiceDefault > 0)
                    {
                        Ubicacion ubication = locationBLL.Select(settings.IdPortLocationPurchaseInvoiceDefault);
                        if (ubication != null)
                        {
                            invoice.IdUbicacion = ubication.IdUbicacion;
                            invoice.IdEntidadDestino = ubication.IdEntidad;
                        }
                    }
                }
                // Without that default, or when it is not found, the cargo release's own location
                // is used.
                if (invoice.IdUbicacion < 0)
                {
                    Ubicacion ubication = locationBLL.Select(crossdock.IdLocation);
                    invoice.IdUbicacion = ubication.IdUbicacion;
                    invoice.IdEntidadDestino = ubication.IdEntidad;
                }

                invoice.Elaboro = li.Login;
                // Every invoice records the cargo release as its cross dock and that release's
                // transport supplier as its carrier.
                invoice.IdTransportista = crossDockBLL.Select(p_idCargoRelease).IdTransportSupplier;
                invoice.IdCrossDock = p_idCargoRelease;
                // The exchange rate is looked up for the current moment.
                TipoCambio exchangeRate = typeChangeBLL.SelectExchangeRate(DateTime.Now);
                invoice.TipoCambio = exchangeRate.TipoDeCambio;
                // The lines are built for this cargo release and supplier. Some of them may be
                // existing stored invoice lines.
                invoice.Detalles = GetInvoiceDetail(p_idCargoRelease, proveedor.IdEntidad);

                // If any line already belongs to a stored invoice, the proposal is replaced by
                // that stored invoice, loaded by id. The first such line wins, and the remaining
                // lines are not examined.
                foreach (FacturaDetalleCompra detail in invoice.Detalles)
                {
                    if (detail.IdFactura > 0)
                    {
                        invoice = Select(detail.IdFactura);
                        break;
                    }
                }

                // The list may therefore mix new proposals (IdFactura not set) with existing
                // invoices. CreateInvoices inserts only the former.
                lstInvoices.Add(invoice);
            }

            return lstInvoices;
        }

        /// <summary>
        /// Gets the invoice detail.
        /// </summary>
        /// <returns>The invoice detail.</returns>
        /// <param name="p_idCargoRelease">P identifier cargo release.</param>
        /// <param name="p_idSupplier">P identifier supplier.</param>
        public IList<FacturaDetalleCompra> GetInvoiceDetail(int p_idCargoRelease, int p_idSupplier)
        {
            // Produces one invoice line per cargo release detail, reusing stored lines where
            // possible.
            IList<FacturaDetalleCompra> lstInvoiceDetails = new List<FacturaDetalleCompra>();
            CargoReleaseDetailsBLL crossDockDetailsBLL = new CargoReleaseDetailsBLL(li);
            CargoReleaseDetailFinder cfinder = new CargoReleaseDetailFinder()
            {
                IdCargoRelease = p_idCargoRelease
            };
            RelCargoReleaseDetailFinder relfinder = new RelCargoReleaseDetailFinder();

            ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(li);
            PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(li);
            FacturaDetalleCompraBLL invoiceDetailsBLL = new FacturaDetalleCompraBLL(li);
            OrdenDetalleBLL orderDetailBLL = new OrdenDetalleBLL(li);
            ConversionesUnidadesMedidaBLL conversionBLL = new ConversionesUnidadesMedidaBLL(li);
            SettingsBLL settingsBLL = new SettingsBLL(li);

            Settings settings = settingsBLL.SelectCompany(li.IdCompany);
            IList<CargoReleaseDetails> lstCargoReleaseDetails = new List<CargoReleaseDetails>();
            // With settings and a default supplier location, every detail of the cargo release is
            // taken regardless of supplier. With settings but no default, none are taken. Without
            // settings, the details are filtered to the given supplier.
            if (settings != null)
            {
                if (settings.IdSupplierLocationDefault > 0)
                {
                    lstCargoReleaseDetails = crossDockDetailsBLL.Select(cfinder);
                }
            }
            else
            {
                cfinder.IdSupplier = p_idSupplier;
                lstCargoReleaseDetails = crossDockDetailsBLL.getDetailsBySupplier(cfinder);
            }
            // A line is added for every detail, even when no reception relation exists. In that
            // case the line is left as a new, empty object.
            foreach (CargoReleaseDetails detail in lstCargoReleaseDetails)
            {
                FacturaDetalleCompra invoiceDetail = new FacturaDetalleCompra();
                relfinder.IdCargoReleaseDetail = detail.IdCargoReleaseDetail;
                IList<RelCargoReleaseDetailReceptionDetail> lstRelInvoicesDetails = crossDockDetailsBLL.SelectRelCargoReleaseDetailReceptionDetail(relfinder);
                // Only the first reception relation of the detail is followed, through the
                // reception detail to its packing list detail.
                if (lstRelInvoicesDetails.Count > 0)
                {
                    ReceptionDetail recepDetail = receptionDetailBLL.Select(lstRelInvoicesDetails[0].IdReceptionDetail);
                    PackingListDetail packingDetail = packingListDetailBLL.Select(recepDetail.IdPackingListDetail);
                    // A packing detail already linked to a non-transit invoice line reuses that
                    // stored line. Transit lines, or packing details without an invoice line, get
                    // a fresh line built from the order detail.
                    if (packingDetail.IdInvoiceDetail > 0 && !IsTransitInvoce(packingDetail.IdInvoiceDetail))
                    {
                        invoiceDetail = invoiceDetailsBLL.Select(packingDetail.IdInvoiceDetail);
                    }
                    else
                    {
                        // The fresh line takes the item from the cargo release detail, and the
                        // part, price and purchase unit from the order detail.
                        OrdenDetalle orderDetail = orderDetailBLL.Select(packingDetail.IdOrderDetail);
                        invoiceDetail.Item = detail.Item;
                        invoiceDetail.IdParte = orderDetail.IdParte;
                        ParteBLL partBLL = new ParteBLL(getLoginInfo());
                        Parte part = new Parte();
                        part = partBLL.Select(orderDetail.IdParte);
                        if (part != null)
                        {
                            invoiceDetail.Descripcion = part.Description;
                            invoiceDetail.DescripcionEN = part.DescParteIngles;
                        }
                        // The shipped quantity is recorded in the shipped unit of measure.
                        invoiceDetail.CantidadUMC = detail.ShippedQuantity;
                        invoiceDetail.IdUMC = detail.IdCUM;
                        // When the shipped unit equals the order's purchase unit, both quantities
                        // are the same. Otherwise a conversion factor is looked up.
                        if (detail.IdCUM == orderDetail.IdUMP)
                        {
                            invoiceDetail.CantidadUMP = invoiceDetail.CantidadUMC;
                        }
                        else
                        {
                            CatalogoBLL catalogBLL = new CatalogoBLL(li);
                            Catalogo umc = catalogBLL.Select(detail.IdCUM);
                            Catalogo ump = catalogBLL.Select(orderDetail.IdUMP);

                            // Stays -1 unless a conversion factor row is found below.
                            double convertion = -1;

                            OrdenDetalleDAL rederDetailDAL = new OrdenDetalleDAL();
                            OrdenDetalleFinder finderorder = new OrdenDetalleFinder()
                            {
                                IdPartesXOrdenCompra = orderDetail.IdPartesXOrdenCompra
                            };

                            // The conversion is keyed on the supplier-part record. So the order
                            // detail's supplier is resolved first, then the supplier's record for
                            // this part.
                            int idSupplier = rederDetailDAL.getOnlyIdSupplier(finderorder);

                            finderorder.IdProveedor = idSupplier;
                            finderorder.IdPartModel = orderDetail.IdParte;
                            int proovedorpart = rederDetailDAL.getOnlyIdParteXProveedor(finderorder);
                            if (proovedorpart > 0)
                            {
                                ConversionesUnidadesMedidaFinder convfinder = new ConversionesUnidadesMedidaFinder();
                                ConversionesUnidadesMedidaDAL convdao = new ConversionesUnidadesMedidaDAL();
                                convfinder.UMP = ump.Name;
                                convfinder.UMC = umc.Name;
                                convfinder.IdParteProveedor = proovedorpart;
                                // Conversion factors are searched by the two unit names and the
                                // supplier part. Only the first factor returned is used.
                                IList<double> listfactor = convdao.GetConversionFactorWs(convfinder);
                                if (listfactor.Count > 0)
                                {
                                    convertion = listfactor[0];

                                }
                            }
                            // The quantity in the purchase unit is the shipped quantity divided by
                            // the factor. For example, 120 shipped with a factor of 12 gives 10.
                            invoiceDetail.CantidadUMP = invoiceDetail.CantidadUMC / Convert.ToDecimal(convertion);
                        }
                        invoiceDetail.IdUMP = orderDetail.IdUMP;
                        invoiceDetail.PrecioUnitario = orderDetail.PrecioUnitario;
                        // Amounts are priced in the purchase unit. Continuing the example, 10 ×
                        // 5.00 gives a Total and Importe of 50.00.
                        invoiceDetail.Total = invoiceDetail.PrecioUnitario * invoiceDetail.CantidadUMP;
                        invoiceDetail.Importe = invoiceDetail.PrecioUnitario * invoiceDetail.CantidadUMP;
                        invoiceDetail.IdStatusInvoiceDetailERP = 1;
                        invoiceDetail.IdDetalleOrden = orderDetail.IdPartesXOrdenCompra;
                        // Packing data is copied only when present or positive, so otherwise the
                        // line keeps its defaults.
                        if (packingDetail.PackagesQuantity > 0)
                        {
                            invoiceDetail.Bulks = packingDetail.PackagesQuantity;
                        }
                        if (packingDetail.PackagePercentWeight != null)
                        {
                            invoiceDetail.PackagePercentWeight = Convert.ToSingle(packingDetail.PackagePercentWeight.Value);
                        }
                        if (packingDetail.GrossWeight > 0)
                        {
                            invoiceDetail.TotalWeight = Convert.ToDecimal(packingDetail.GrossWeight);
                        }
                        if (packingDetail.CountryOfOrigin > 0 && packingDetail.CountryOfOrigin != null)
                        {
                            invoiceDetail.IdCountryOfOrigin = packingDetail.CountryOfOrigin;
                        }
                        if (packingDetail.IdPackageType > 0)
                        {
                            invoiceDetail.IdPackageType = packingDetail.IdPackageType;
                        }
                    }
                }
                // Reused stored lines and freshly built lines go into the same list, in the order
                // of the cargo release details.
                lstInvoiceDetails.Add(invoiceDetail);
            }

            return lstInvoiceDetails;
        }

        /// <summary>
        /// Determines whether this instance is transit invoce the specified p_idDetailInvoice.
        /// </summary>
        /// <returns><c>true</c> if this instance is transit invoce the specified p_idDetailInvoice; otherwise, <c>false</c>.</returns>
        /// <param name="p_idDetailInvoice">P identifier detail invoice.</param>
        public bool IsTransitInvoce(int p_idDetailInvoice)
        {
            // A line counts as transit when its invoice is returned by a search on that invoice id
            // with TransitType set to true.
            bool isTransitInvoice = false;
            FacturaDetalle invoiceDetail = new FacturaDetalle();
            FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaFinder invoiceFinder = new FacturaFinder();
            IList<FacturaCompra> lstInvoices = new List<FacturaCompra>();
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(getLoginInfo());

            // An id that loads no line gives false.
            invoiceDetail = invoiceDetailBLL.Select(p_idDetailInvoice);

            if (invoiceDetail != null)
            {
                invoiceFinder.IdFactura = invoiceDetail.IdFactura;
                invoiceFinder.TransitType = true;
                // Any returned invoice makes the answer true. An empty result falls through to
                // false.
                lstInvoices = invoiceBLL.Select(invoiceFinder);
                if (lstInvoices.Count > 0)
                    return true;
            }

            return isTransitInvoice;
        }

        /// <summary>
        /// Creates the invoices.
        /// </summary>
        /// <returns>The invoices.</returns>
        /// <param name="p_lstInvoices">P lst invoices.</param>
        public IList<FacturaCompra> CreateInvoices(IList<FacturaCompra> p_lstInvoices)
        {
            // Stores the proposals from GetInvoices and returns the same list, with the new ids
            // written into it.
            FacturaDetalleCompraBLL facturaDetalleCompraBLL = new FacturaDetalleCompraBLL(li);
            NumberPatternBLL facturaPatternBLL = new NumberPatternBLL(li);
            // The numbering pattern for purchase invoices is fetched once and applied to every
            // invoice in the list.
            NumberPattern invoiceCreatPattern = facturaPatternBLL.SearchPatternFor(InvoiceObjectType.Purchases);

            foreach (FacturaCompra invoice in p_lstInvoices)
            {
                // With an automatic pattern, each invoice gets the next number before the checks
                // below. An invoice that then fails those checks still has its number replaced.
                if (invoiceCreatPattern != null && invoiceCreatPattern.Automatic)
                {
                    invoice.NumeroFactura = facturaPatternBLL.NextInvoiceNumber(invoiceCreatPattern);
                }
                
                // Only invoices not yet stored (IdFactura below zero) are inserted, and only when
                // currency, incoterm, location, login and number are all set. Existing invoices
                // from GetInvoices pass through untouched.
                if (invoice.IdFactura < 0 && invoice.IdMoneda > 0 && invoice.IdIncoterm > 0
                    && invoice.IdUbicacion > 0 && !string.IsNullOrEmpty(invoice.Login)
                    && !string.IsNullOrEmpty(invoice.NumeroFactura))
                {
                    try
                    {
                        invoice.IdFactura = Insert(invoice);

                        // The event class depends on the invoice kind. TransitType true raises the
                        // transit event.
                        if (invoice.TransitType != null && invoice.TransitType.Value)
                        {
                            using (Events.PurchasetransitInvoiceCreated script = new Events.PurchasetransitInvoiceCreated())
                            {
                                script.IdPurchaseInvoice = invoice.IdFactura;
                            }
                        }
                        else
                        {
                            // With both TypeMiscelaneous and TransitType null, the fiscal event is
                            // raised. Any other combination, such as TransitType false, raises the
                            // general created event.
                            if (invoice.TypeMiscelaneous == null && invoice.TransitType == null)
                            {
                                using (Events.PurchaseFiscalInvoiceCreated script = new Events.PurchaseFiscalInvoiceCreated())
                                {
                                    script.IdPurchaseInvoice = invoice.IdFactura;
                                }
                            }
                            else
                            {
                                using (Events.PurchaseInvoiceCreated script = new Events.PurchaseInvoiceCreated())
                                {
                                    script.IdPurchaseInvoice = invoice.IdFactura;
                                }
                            }
                        }

                        // Details are written under the new id only after the event object has
                        // been disposed.
                        CreateInvoiceDetails(invoice.Detalles, invoice.IdFactura);
                    }
                    catch
                    {
                    }
                }
            }
            // Exceptions from the insert, the event or the details are dropped, and the loop moves
            // on to the next invoice. An invoice may therefore carry a new id without all of its
            // details stored.
            return p_lstInvoices;
        }
    }
}
