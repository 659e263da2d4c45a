/*
 * Links purchase-invoice detail lines to purchase-order detail lines and works out which location
 * taxes apply to a detail line. Each link is a FacturaDetalleOrdenDetalle row written by
 * InsertRelationPurchaseOrderDetail. That method inserts a new row or adds to the quantity of an
 * existing one. InsertRelationPurchaseOrdersDetails converts quantities, then updates release and
 * order-detail totals, and relateInvoiceDetailsWithOrderDetails can fold a line into an existing
 * line with the same part and price. Every DAL object gets the class's shared mapper, so begin,
 * commit and rollback calls all act on one session and run in sequence. The tax methods compare a
 * location's taxes with a detail's taxes by id, or by name, rate and tax-over-tax.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        #region private
        #region PurchaseOrder

        /// <summary>
        /// Creates one order detail per invoice detail line and links each pair, using the order
        /// detail's CantidadUMP as the linked quantity.
        /// </summary>
        private void InsertPurchaseOrdersDetails(int idOrderPurchase, IList<FacturaDetalleCompra> lstInvoiceDetails)
        {
            int idOrder = 0;
            // This single OrdenDetalle instance is refilled by FillPurchaseOrderDetailFields for
            // every item, so its fields hold only the current item's values.
            OrdenDetalle orderDetail = new OrdenDetalle();
            ReleaseDetail releaseDetail = new ReleaseDetail();
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            int idReleaseDetail = -1;
            IList<ReleaseDetail> lstReleaseDetail = new List<ReleaseDetail>();
            // A null or empty list inserts nothing.
            if (lstInvoiceDetails != null && lstInvoiceDetails.Count > 0)
            {
                foreach (FacturaDetalleCompra item in lstInvoiceDetails)
                {
                    FillPurchaseOrderDetailFields(idOrderPurchase, orderDetail, item);

                    // InsertPurchaseOrderDetail commits in its own transaction, so the new id is
                    // stored before the release lookup filters on it.
                    idOrder = InsertPurchaseOrderDetail(orderDetail);
                    orderDetail.IdPartesXOrdenCompra = idOrder;

                    releaseDetailFinder.IdOrderDetail = orderDetail.IdPartesXOrdenCompra;
                    lstReleaseDetail = SelectReleaseDetail(releaseDetailFinder);
                    // Only the first release detail found is used; with none, -1 is passed on as
                    // the release id.
                    idReleaseDetail = lstReleaseDetail.Count > 0 ? lstReleaseDetail[0].IdReleaseDetail : -1;
                    // The -1 max-min event id marks a link with no max-min event, and true makes
                    // the upsert run in its own transaction.
                    InsertRelationPurchaseOrderDetail(
                        item.IdDetalleFactura,
                        orderDetail.IdPartesXOrdenCompra,
                        orderDetail.CantidadUMP,
                        idReleaseDetail,
                        -1,
                        true);
                }
            }
        }

        /// <summary>
        /// Runs the finder query through a ReleaseDetailDAL bound to the shared mapper. On failure
        /// it rolls back and rethrows with a DAL location prefix on the message.
        /// </summary>
        private IList<ReleaseDetail> SelectReleaseDetail(ReleaseDetailFinder releaseDetailFinder)
        {
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
            releaseDetailDAL.Map = mapper;
            IList<ReleaseDetail> lstReleaseDetail = new List<ReleaseDetail>();
            try
            {
                lstReleaseDetail = releaseDetailDAL.Select(releaseDetailFinder);
            }
            catch (Exception ex)
            {
                // No transaction is begun here, so this rollback ends whatever transaction the
                // caller has open on the mapper.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + ex.Message);
            }
            return lstReleaseDetail;
        }

        /// <summary>
        /// Insert a Orden Detalle
        /// </summary>
        /// <param name="orderDetail">Orden Detalle</param>
        /// <returns>Id of the inserted Orden Detalle</returns>
        private int InsertPurchaseOrderDetail(OrdenDetalle orderDetail)
        {
            OrdenDetalleDAL orderDetailDAL = new OrdenDetalleDAL();
            orderDetailDAL.Map = mapper;
            int idOrderDetail = 0;
            try
            {
                // The insert is committed at once, so a later failure in the caller cannot undo
                // this row through the mapper.
                mapper.BeginTransaction();
                idOrderDetail = orderDetailDAL.Insert(orderDetail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ordenDetalleDAL; Method:Insert;\n" + ex.Message);
            }
            return idOrderDetail;
        }

        /// <summary>
        /// Returns the location taxes not yet on the detail line; service picks whether a service
        /// or a part detail is loaded.
        /// </summary>
        public IList<Tax> SelectLocationTaxs(int idDetail, bool service)
        {
            IList<Tax> lstTaxLocation = null;
            IList<Tax> lstNewTaxLocation = new List<Tax>();
            FacturaCompra objFactura = new FacturaCompra();
            FacturaDetalleCompra objInvoicePartDetail = new FacturaDetalleCompra();
            FacturaDetalleServicio objInvoiceServiceDetail = new FacturaDetalleServicio();
            Tax objTax = new Tax();
            Tax objTaxExist = new Tax();

            //Parts Detail
            if (service == true)
            {
                objInvoiceServiceDetail = SelectServiceDetail(idDetail);
            }
            else
            {
                objInvoicePartDetail = SelectPartDetail(idDetail);
            }
            
            objFactura = SelectInvoiceHeader(objInvoicePartDetail.IdFactura);
            lstTaxLocation = SelectLocationTaxs(objFactura.IdUbicacionProveedor, objFactura.IdUbicacionCliente, objFactura);
            // A second identical call gives a separate list that can shrink while the first one is
            // walked, so the loop never changes the list it enumerates.
            lstNewTaxLocation = SelectLocationTaxs(objFactura.IdUbicacionProveedor, objFactura.IdUbicacionCliente, objFactura);
            for (int i = 0; i < lstTaxLocation.Count; i++)
            {
                objTaxExist = lstTaxLocation[i];
                foreach (Tax tax in objInvoicePartDetail.Impuestos)
                {
                    // A location tax counts as already applied when its IdTax matches, or when
                    // name, rate and TaxOverTax all match. Example: location taxes {A, B} and
                    // detail taxes {A} leave {B}.
                    if (tax.IdTax == objTaxExist.IdTax || (tax.Name == objTaxExist.Name && tax.Rate == objTaxExist.Rate && tax.TaxOverTax == objTaxExist.TaxOverTax))
                    {
                        objTax = objTaxExist;
                        // IList.Remove locates the entry in the second list through Tax equality,
                        // and break stops after the first matching detail tax.
                        lstNewTaxLocation.Remove(objTax);
                        break;
                    }
                }
            }
            return lstNewTaxLocation;
        }

        /// <summary>
        /// Same as the part branch of SelectLocationTaxs(idDetail, service): returns the location
        /// taxes for the part detail's invoice that the detail does not already carry.
        /// </summary>
        public IList<Tax> SelectLocationTaxsPartDetail(int idDetail)
        {
            IList<Tax> lstTaxLocation = null;
            IList<Tax> lstNewTaxLocation = new List<Tax>();
            FacturaCompra objFactura = new FacturaCompra();
            FacturaDetalleCompra objInvoicePartDetail = new FacturaDetalleCompra();
            Tax objTax = new Tax();
            Tax objTaxExist = new Tax();

            //Parts Detail
            objInvoicePartDetail = SelectPartDetail(idDetail);
            objFactura = SelectInvoiceHeader(objInvoicePartDetail.IdFactura);
            lstTaxLocation = SelectLocationTaxs(objFactura.IdUbicacionProveedor, objFactura.IdUbicacionCliente, objFactura);
            lstNewTaxLocation = SelectLocationTaxs(objFactura.IdUbicacionProveedor, objFactura.IdUbicacionCliente, objFactura);
            for (int i = 0; i < lstTaxLocation.Count; i++)
            {
                objTaxExist = lstTaxLocation[i];
                foreach (Tax tax in objInvoicePartDetail.Impuestos)
                {
                    if (tax.IdTax == objTaxExist.IdTax || (tax.Name == objTaxExist.Name && tax.Rate == objTaxExist.Rate && tax.TaxOverTax == objTaxExist.TaxOverTax))
                    {
                        objTax = objTaxExist;
                        lstNewTaxLocation.Remove(objTax);
                        break;
                    }
                }
            }
            return lstNewTaxLocation;
        }

        /// <summary>
        /// Returns the location taxes that the service detail already carries, found by subtracting
        /// twice.
        /// </summary>
        public IList<Tax> SelectLocationTaxsServiceDetail(int idDetail)
        {
            IList<Tax> lstTaxLocation = null;
            IList<Tax> lstNewTaxLocation = new List<Tax>();
            FacturaCompra objFactura = new FacturaCompra();
            FacturaDetalleServicio objInvoiceServiceDetail = new FacturaDetalleServicio();
            Tax objTax = new Tax();
            Tax objTaxExist = new Tax();
            
            objInvoiceServiceDetail = SelectServiceDetail(idDetail);

            objFactura = SelectInvoiceHeader(objInvoiceServiceDetail.IdFactura);
            lstTaxLocation = SelectLocationTaxs(objFactura.IdUbicacionProveedor, objFactura.IdUbicacionCliente, objFactura);
            lstNewTaxLocation = SelectLocationTaxs(objFactura.IdUbicacionProveedor, objFactura.IdUbicacionCliente, objFactura);
            // First pass: lstNewTaxLocation ends up holding the location taxes absent from the
            // detail.
            foreach (Tax locationTax in lstTaxLocation)
            {
                objTaxExist = locationTax;
                foreach (Tax tax in objInvoiceServiceDetail.Impuestos)
                {
                    if (tax.IdTax == objTaxExist.IdTax || (tax.Name == objTaxExist.Name && tax.Rate == objTaxExist.Rate && tax.TaxOverTax == objTaxExist.TaxOverTax))
                    {
                        objTax = objTaxExist;
                        lstNewTaxLocation.Remove(objTax);
                        break;
                    }
                }
            }
            // Second pass: each absent tax is removed from lstTaxLocation, leaving only taxes
            // present on the detail. Example: location {A, B}, detail {A}; the first pass gives
            // {B}, and this pass leaves {A}.
            foreach (Tax tax in lstNewTaxLocation)
            {
                objTaxExist = tax;
                foreach (Tax tax1 in lstTaxLocation)
                {
                    if (tax1.IdTax == objTaxExist.IdTax 
                        || (tax1.Name == objTaxExist.Name && tax1.Rate == objTaxExist.Rate && tax1.TaxOverTax == objTaxExist.TaxOverTax))
                    {
                        objTax = objTaxExist;
                        lstTaxLocation.Remove(objTax);
                        break;
                    }
                }
            }
            return lstTaxLocation;
        }

        /// <summary>
        /// Selecciona los impuestos de una factura (Que son cargados de manera automática posteriormente de una transacción)
        /// </summary>
        /// <param name="idLocationSupplier">Id Ubicacion Proveedor</param>
        /// <param name="idLocationCustomer">Id Ubicacion Cliente</param>
        /// <param name="objFactura">Factura</param>
        /// <returns>Lista de Taxs</returns>
        public IList<Tax> SelectLocationTaxs(int idLocationSupplier, int idLocationCustomer, Factura objFactura)
        {
            // TaxBLL is built from this instance's culture, login and company, so its queries run
            // in the same user context.
            TaxBLL taxBLL = new TaxBLL(new LoginInfo() { Culture = culture, Login = login, IdCompany = idCompany });
            IList<Tax> lstTaxLocation = new List<Tax>();
            Ubicacion ubicacionProveedor = new Ubicacion();
            Ubicacion ubicacionCliente = new Ubicacion();
            
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = mapper;

            Entidad entidadProveedor = new Entidad();
            Entidad entidadCliente = new Entidad();
            EntidadDAL entidadDAL = new EntidadDAL();
            entidadDAL.Map = mapper;

            // Supplier location is read without its own transaction; a failure rolls back any
            // transaction the caller has open.
            try
            {
                ubicacionProveedor = ubicacionDAL.Select(idLocationSupplier);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }

            try
            {
                // Customer location is read inside a short begin/commit pair.
                mapper.BeginTransaction();
                ubicacionCliente = ubicacionDAL.Select(idLocationCustomer);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }

            try
            {
                entidadProveedor = entidadDAL.Select(ubicacionProveedor.IdEntidad);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }

            try
            {
                mapper.BeginTransaction();
                entidadCliente = entidadDAL.Select(ubicacionCliente.IdEntidad);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }
            
            // Location taxes are returned only when issuer and receiver share a country; otherwise
            // the list stays empty. Example: a supplier and customer in the same country get the
            // supplier location's taxes.
            if (objFactura.EmisorIdPais == objFactura.ReceptorIdPais)
            {
                lstTaxLocation = taxBLL.SelectLocationTaxs(idLocationSupplier);
            }
            return lstTaxLocation;
        }

        /// <summary>
        /// Relaciona una parte en proveedor con una parte en distribuidor
        /// </summary>
        /// <param name="idInvoiceDetail">Id Invoice Detail</param>
        /// <param name="idOrderDetail">Id Orden Detalle</param>
        /// <param name="quantityToRelationInUMP">Cantidad</param>
        /// <param name="idReleaseDetail">Id Release Detail</param>
        /// <param name="idMaxMinEvent">Id Max Min Event</param>
        /// <param name="UseTransaction">Runs inside its own transaction</param>
        /// <returns></returns>
        public int InsertRelationPurchaseOrderDetail(int idInvoiceDetail, int idOrderDetail, decimal quantityToRelationInUMP, int idReleaseDetail, int idMaxMinEvent, bool UseTransaction = true)
        {
            int id = 0;
            FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle = null;
            // A link is identified by invoice detail, order detail and release detail together;
            // repeat calls with the same three ids hit the same row.
            FacturaDetalleOrdenDetalleFinder facturaDetalleOrdenDetalleFinder = new FacturaDetalleOrdenDetalleFinder();
            facturaDetalleOrdenDetalleFinder.IdDetalleFactura = idInvoiceDetail;
            facturaDetalleOrdenDetalleFinder.IdPartesXOrdenCompra = idOrderDetail;
            facturaDetalleOrdenDetalleFinder.IdReleaseDetail = idReleaseDetail;
            try
            {
                // With UseTransaction false, the caller must own the transaction and commit it.
                if (UseTransaction)
                    mapper.BeginTransaction();
                IList<FacturaDetalleOrdenDetalle> facturaDetalleOrdenDetalles = SelectFacturaDetalleOrdenDetalleDAL(facturaDetalleOrdenDetalleFinder);
                // With no existing link, a new row is inserted, and its id becomes the return
                // value.
                if (facturaDetalleOrdenDetalles == null || facturaDetalleOrdenDetalles.Count == 0)
                {
                    facturaDetalleOrdenDetalle = new FacturaDetalleOrdenDetalle();
                    facturaDetalleOrdenDetalle.Cantidad = quantityToRelationInUMP;
                    facturaDetalleOrdenDetalle.IdDetalleFactura = idInvoiceDetail;
                    facturaDetalleOrdenDetalle.IdPartesXOrdenCompra = idOrderDetail;
                    facturaDetalleOrdenDetalle.FechaAplicacion = DateTime.Now;
                    facturaDetalleOrdenDetalle.IdReleaseDetail = idReleaseDetail;
                    facturaDetalleOrdenDetalle.IdMaxMinEvent = idMaxMinEvent;

                    FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL() { Map = mapper };
                    id = facturaDetalleOrdenDetalleDAL.Insert(facturaDetalleOrdenDetalle);
                }
                else
                {
                    // An existing link is accumulated, not replaced, and id stays 0 on this path.
                    // Example: a stored Cantidad of 5 plus 3 becomes 8, and the call returns 0.
                    facturaDetalleOrdenDetalle = facturaDetalleOrdenDetalles[0];
                    facturaDetalleOrdenDetalle.Cantidad += quantityToRelationInUMP;
                    facturaDetalleOrdenDetalle.FechaAplicacion = DateTime.Now;
                    facturaDetalleOrdenDetalle.IdMaxMinEvent = idMaxMinEvent;
                    UpdateFacturaDetalleOrdenDetalleDAL(facturaDetalleOrdenDetalle);
                }
                if (UseTransaction)
                    mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                // Rollback happens only when this call opened the transaction and a session is
                // active.
                if (UseTransaction && mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (UseTransaction && mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Wrapping reads the URL from System.Web.HttpContext.Current, so this path needs a
                // current HTTP request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return id;
        }

        /// <summary>
        /// Updates a link row on the shared mapper; it does not roll back on failure and leaves
        /// that to the caller.
        /// </summary>
        private void UpdateFacturaDetalleOrdenDetalleDAL(FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle)
        {
            try
            {
                FacturaDetalleOrdenDetalleDAL dal = new FacturaDetalleOrdenDetalleDAL() { Map = mapper };
                dal.Update(facturaDetalleOrdenDetalle);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: UpdateFacturaDetalleOrdenDetalleDAL; Class: FacturaDetalleOrdenDetalleDAL; Method: Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Queries link rows with the finder on the shared mapper; like the update helper, it
        /// leaves rollback to the caller.
        /// </summary>
        private IList<FacturaDetalleOrdenDetalle> SelectFacturaDetalleOrdenDetalleDAL(FacturaDetalleOrdenDetalleFinder finder)
        {
            try
            {
                FacturaDetalleOrdenDetalleDAL dal = new FacturaDetalleOrdenDetalleDAL() { Map = mapper };
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: SelectFacturaDetalleOrdenDetalleDAL; Class: FacturaDetalleOrdenDetalleDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Loads a purchase order detail by id for the current culture, restricted to purchase
        /// details only.
        /// </summary>
        private OrdenDetalle SelectPurchaseOrderDetail(int idPurchaseOrderDetail)
        {
            OrdenDetalleDAL orderDetailDAL = new OrdenDetalleDAL();
            orderDetailDAL.Map = mapper;

            OrdenDetalleFinder orderDetailFinder = new OrdenDetalleFinder();
            orderDetailFinder.IdPartesXOrdenCompra = idPurchaseOrderDetail;
            orderDetailFinder.Culture = culture;
            // SoloDetalles and Compra narrow the query to purchase order detail rows.
            orderDetailFinder.SoloDetalles = true;
            orderDetailFinder.Compra = true;
            IList<OrdenDetalle> lstOrderDetail = null;

            try
            {
                lstOrderDetail = orderDetailDAL.Select(orderDetailFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            OrdenDetalle orderDetail = new OrdenDetalle();
            orderDetail = null;
            // Returns null unless exactly one row matches, so both zero and several matches yield
            // null.
            if (lstOrderDetail != null && lstOrderDetail.Count == 1)
            {
                orderDetail = lstOrderDetail[0];
            }
            return orderDetail;
        }
        #endregion


        /// <summary>
        /// Saves a new invoice part detail linked to one order detail, then brings its taxes,
        /// serial numbers and totals up to date.
        /// </summary>
        private int updateInvoiceDetailFromOrderDetail(FacturaDetalleCompra invoicePartDetail, FacturaDetalleOrdenDetalle relationsInvoiceDetailPurchaseOrderDetail, int idInvoice)
        {
            IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail = new List<FacturaDetalleOrdenDetalle>();
            lstRelationsInvoiceDetailPurchaseOrderDetail.Add(relationsInvoiceDetailPurchaseOrderDetail);

            // The insert must come first because every later step keys on the returned
            // IdDetalleFactura.
            invoicePartDetail.IdDetalleFactura = InsertInvoiceDetail(invoicePartDetail, relationsInvoiceDetailPurchaseOrderDetail);
            // An empty conversion factor makes the linked quantity scale by the order detail's
            // CantidadUMP/CantidadUMC ratio.
            InsertRelationPurchaseOrdersDetails(invoicePartDetail.IdDetalleFactura, lstRelationsInvoiceDetailPurchaseOrderDetail, string.Empty);
            InsertRelationTaxs(invoicePartDetail.Impuestos, invoicePartDetail.IdDetalleFactura, false);
            InsertUpdateSerialNumber(invoicePartDetail.NumerosSerie, invoicePartDetail.IdDetalleFactura);
            // The detail is recalculated before the invoice so the invoice totals include this
            // line's new values.
            CalculatePartsDetail(invoicePartDetail.IdDetalleFactura);
            CalculateInvoice(invoicePartDetail.IdFactura);
            return invoicePartDetail.IdDetalleFactura;
        }

        /// <summary>
        /// Relaciona los detalles de Factura con los detalles de Orden
        /// </summary>
        /// <param name="lstInvoiceDetailsOrderDetails">Lista de Detalles Factura - Detalles Ordern</param>
        public void relateInvoiceDetailsWithOrderDetails(int idInvoiceDetail, IList<FacturaDetalleOrdenDetalle> lstInvoiceDetailsOrderDetails)
        {
            try
            {
                // A missing detail makes the whole method do nothing.
                FacturaDetalleCompra invoicePartDetail = SelectInvoiceDetailDAL(idInvoiceDetail);
                if (invoicePartDetail != null)
                {
                    // Looks for lines on the same invoice with the same part and unit price; the
                    // first one found is the line that absorbs the relations.
                    FacturaDetalleFinder invoicePartDetailBuscar = new FacturaDetalleFinder();
                    invoicePartDetailBuscar.Culture = Culture;
                    invoicePartDetailBuscar.IdFactura = invoicePartDetail.IdFactura;
                    invoicePartDetailBuscar.IdPart = invoicePartDetail.IdParte;
                    invoicePartDetailBuscar.UnitPrice = invoicePartDetail.PrecioUnitario;
                    invoicePartDetailBuscar.NoRelDetalleorden = false;

                    IList<FacturaDetalleCompra> invoicePartsDetalles = SelectInvoiceDetailDAL(invoicePartDetailBuscar);
                    if (invoicePartsDetalles != null && invoicePartsDetalles.Count > 0)
                    {
                        foreach (FacturaDetalleOrdenDetalle relationsInvoicePartDetailPurchaseOrderDetail in lstInvoiceDetailsOrderDetails)
                        {
                            // Each relation's Cantidad is added to both the UMC and the UMP
                            // quantity of the first matching line, without any unit conversion.
                            FacturaDetalleCompra facturaDetalleCompra = invoicePartsDetalles[0];
                            facturaDetalleCompra.CantidadUMC += relationsInvoicePartDetailPurchaseOrderDetail.Cantidad;
                            facturaDetalleCompra.CantidadUMP += relationsInvoicePartDetailPurchaseOrderDetail.Cantidad;
                            mapper.BeginTransaction();
                            UpdateInvoiceDetailDAL(facturaDetalleCompra);
                            mapper.CommitTransaction();

                            // The full relation list is linked to the matching line, with no
                            // conversion factor.
                            InsertRelationPurchaseOrdersDetails(invoicePartsDetalles[0].IdDetalleFactura, lstInvoiceDetailsOrderDetails, string.Empty);
                            mapper.BeginTransaction();
                            // The tax relations of the original detail are moved onto the matching
                            // line.
                            RelFinder relFinder = new RelFinder();
                            relFinder.MainId = idInvoiceDetail;
                            IList<RelFacturaDetalleTax> relInvoicePartDetailTaxs = SelectRelInvoiceDetailTaxDAL(relFinder);
                            foreach (RelFacturaDetalleTax relFacturaDetalleTax in relInvoicePartDetailTaxs)
                            {
                                relFacturaDetalleTax.IdDetalleFactura = invoicePartsDetalles[0].IdDetalleFactura;
                                UpdateRelInvoiceDetailDAL(relFacturaDetalleTax);
                            }

                            // Serial numbers recorded against the original detail are moved to the
                            // matching line within the same transaction as the taxes.
                            PartModelSerialNumberFinder partModelSerialNumberFinder = new PartModelSerialNumberFinder();
                            partModelSerialNumberFinder.IdInvoiceDetail = idInvoiceDetail;
                            IList<PartModelSerialNumber> partModelSerialNumbers = SelectPartModelSerialNumberDAL(partModelSerialNumberFinder);
                            foreach (PartModelSerialNumber partModelSerialNumber in partModelSerialNumbers)
                            {
                                partModelSerialNumber.IdInvoiceDetail = invoicePartsDetalles[0].IdDetalleFactura;
                                UpdatePartModelSerialNumberDAL(partModelSerialNumber);
                            }
                            mapper.CommitTransaction();
                        }
                        // Once everything has been moved, the original detail row is physically
                        // deleted and the surviving line's invoice is recalculated.
                        mapper.BeginTransaction();
                        DeleteInvoiceDetailDAL(invoicePartDetail.IdDetalleFactura);
                        mapper.CommitTransaction();
                        CalculateInvoice(invoicePartsDetalles[0].IdFactura);
                    }
                    else
                    {
                        // With no matching line, the relations attach to the original detail
                        // itself.
                        InsertRelationPurchaseOrdersDetails(idInvoiceDetail, lstInvoiceDetailsOrderDetails, string.Empty);
                        CalculateInvoice(invoicePartDetail.IdFactura);
                    }
                }
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Updates one serial-number row on the shared mapper; failures are rethrown with a
        /// location prefix and no rollback.
        /// </summary>
        private void UpdatePartModelSerialNumberDAL(PartModelSerialNumber serialNumber)
        {
            try
            {
                PartModelSerialNumberDAL dal = new PartModelSerialNumberDAL() { Map = mapper };
                dal.Update(serialNumber);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: UpdatePartModelSerialNumberDAL; Class: PartModelSerialNumberDAL; Method: Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the serial-number rows matching the finder, through the shared mapper.
        /// </summary>
        private IList<PartModelSerialNumber> SelectPartModelSerialNumberDAL(PartModelSerialNumberFinder serialNumberFinder)
        {
            try
            {
                PartModelSerialNumberDAL dal = new PartModelSerialNumberDAL() { Map = mapper };
                return dal.Select(serialNumberFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: SelectPartModelSerialNumberDAL; Class: PartModelSerialNumberDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Updates one invoice-detail tax relation row; failures are rethrown without a rollback.
        /// </summary>
        private void UpdateRelInvoiceDetailDAL(RelFacturaDetalleTax tax)
        {
            try
            {
                RelFacturaDetalleTaxDAL dal = new RelFacturaDetalleTaxDAL() { Map = mapper };
                dal.Update(tax);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: UpdateRelInvoiceDetailTaxDAL; Class: RelInvoiceDetailTaxDAL; Method: Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the invoice-detail tax relations that match the finder's MainId.
        /// </summary>
        private IList<RelFacturaDetalleTax> SelectRelInvoiceDetailTaxDAL(RelFinder taxFinder)
        {
            try
            {
                RelFacturaDetalleTaxDAL dal = new RelFacturaDetalleTaxDAL() { Map = mapper };
                return dal.Select(taxFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: SelectRelInvoiceDetailTaxDAL; Class: RelInvoiceDetailTaxDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Uses PhysicalDelete, so the detail row is removed rather than marked.
        /// </summary>
        private void DeleteInvoiceDetailDAL(int idInvoiceDetail)
        {
            try
            {
                FacturaDetalleCompraDAL dal = new FacturaDetalleCompraDAL() { Map = mapper };
                dal.PhysicalDelete(idInvoiceDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: DeleteInvoiceDetailDAL; Class: FacturaDetalleCompraDAL; Method: Delete; " + ex.Message);
            }
        }

        /// <summary>
        /// Loads one purchase invoice detail by id; the caller checks for null.
        /// </summary>
        private FacturaDetalleCompra SelectInvoiceDetailDAL(int idInvoiceDetail)
        {
            try
            {
                FacturaDetalleCompraDAL dal = new FacturaDetalleCompraDAL() { Map = mapper };
                return dal.Select(idInvoiceDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: SelectInvoiceDetailDAL; Class: FacturaDetalleCompraDAL; Method: Select; " + ex.Message);
            }
        }
        
        /// <summary>
        /// Relaciona una parte en Factura con una parte en Orden
        /// </summary>
        /// <param name="invoicePartDetail">Id Invoice Part Detail</param>
        /// <param name="lstRelationsInvoiceDetailPurchaseOrderDetail">Detalles Factura y Orden</param>
        /// <param name="ConversionFactor">Factor de Conversion de la parte</param>
        public void InsertRelationPurchaseOrdersDetails(int invoicePartDetail, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail, string ConversionFactor)
        {
            // Loads the order and invoice details for each relation, works out the quantity, and
            // updates release totals, the link row and the order's CantidadOrden.
            OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
            ordenDetalleDAL.Map = mapper;

            OrdenDetalle ordenDetalle = new OrdenDetalle();
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            Release release = new Release();
            ReleaseDetail releaseDetail = new ReleaseDetail();
            int idReleaseDetail = -1;
            decimal cantidad = 0;
            int idFacturaDetalleOrdenDetalle = 0;
            if (lstRelationsInvoiceDetailPurchaseOrderDetail != null && lstRelationsInvoiceDetailPurchaseOrderDetail.Count > 0)
            {
                FacturaDetalle facturaDetalle;
                decimal conversionFactor;
                foreach (FacturaDetalleOrdenDetalle relationsInvoicePartDetailPurchaseOrderDetail in lstRelationsInvoiceDetailPurchaseOrderDetail)
                {
                    // Each relation triggers fresh reads of the order detail and the invoice
                    // detail.
                    ordenDetalle = SelectPurchaseOrderDetail(relationsInvoicePartDetailPurchaseOrderDetail.IdPartesXOrdenCompra);
                    facturaDetalle = SelectPartDetail(invoicePartDetail);

                    // A supplied factor applies only when the invoice line's purchase and price
                    // units differ; otherwise the order's own unit ratio is used.
                    if (facturaDetalle.IdUMC != facturaDetalle.IdUMP && ConversionFactor != string.Empty)
                    {
                        // decimal.Parse throws FormatException on text that is not a number in the
                        // current culture.
                        conversionFactor = decimal.Parse(ConversionFactor);
                        if (conversionFactor > 0)
                        {
                            // A positive factor divides the relation's Cantidad in place, so the
                            // caller's object changes. Example: 12 with factor 4 becomes 3.
                            relationsInvoicePartDetailPurchaseOrderDetail.Cantidad = relationsInvoicePartDetailPurchaseOrderDetail.Cantidad / conversionFactor;
                            cantidad = relationsInvoicePartDetailPurchaseOrderDetail.Cantidad;
                        }
                        else
                        {
                            // A zero or negative factor falls back to the order ratio; a
                            // CantidadUMC of 0 throws DivideByZeroException.
                            cantidad = relationsInvoicePartDetailPurchaseOrderDetail.Cantidad * ordenDetalle.CantidadUMP / ordenDetalle.CantidadUMC;
                        }
                    }
                    else
                    {
                        // Example: a relation Cantidad of 10 on an order with CantidadUMP 24 and
                        // CantidadUMC 2 gives 10 × 24 / 2 = 120.
                        cantidad = relationsInvoicePartDetailPurchaseOrderDetail.Cantidad * ordenDetalle.CantidadUMP / ordenDetalle.CantidadUMC;
                    }

                    // Release quantities are touched only for relations without a max-min event
                    // that do carry a release detail id.
                    if (!(relationsInvoicePartDetailPurchaseOrderDetail.IdMaxMinEvent > 0))
                    {
                        if (relationsInvoicePartDetailPurchaseOrderDetail.IdReleaseDetail > 0)
                        {
                            releaseDetail = SelectReleaseDetail(relationsInvoicePartDetailPurchaseOrderDetail.IdReleaseDetail);
                            idReleaseDetail = relationsInvoicePartDetailPurchaseOrderDetail.IdReleaseDetail;
                            // Release totals grow by the relation's Cantidad, which may already
                            // have been divided by the factor above, not by the converted
                            // cantidad.
                            releaseDetail.ReceivedQuantity += relationsInvoicePartDetailPurchaseOrderDetail.Cantidad;
                            UpdateReleaseDetail(releaseDetail);

                            release = SelectRelease(releaseDetail.IdRelease);
                            release.FinalAccumulated += relationsInvoicePartDetailPurchaseOrderDetail.Cantidad;
                            UpdateRelease(release);
                            // After both release totals are saved, the invoice detail is tied to
                            // the release detail's pre-packing list.
                            RelateInvoiceDetailPrePackingList(invoicePartDetail, idReleaseDetail);
                        }
                    }
                    
                    // The link is upserted with the converted quantity, so repeat calls add to an
                    // existing link.
                    idFacturaDetalleOrdenDetalle = InsertRelationPurchaseOrderDetail(invoicePartDetail, ordenDetalle.IdPartesXOrdenCompra, cantidad, idReleaseDetail, relationsInvoicePartDetailPurchaseOrderDetail.IdMaxMinEvent, true);
                    
                    // CantidadOrden grows by the same converted quantity and is committed
                    // separately from the link.
                    ordenDetalle.CantidadOrden += cantidad;
                    try
                    {
                        mapper.BeginTransaction();
                        ordenDetalleDAL.Update(ordenDetalle);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        if (mapper.IsSessionStarted)
                            mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:OrdenDetalleDAL; Method:Update;\n" 
                            + ex.Message, ex.InnerException); 
                    }
                }
            }
        }

        /// <summary>
        /// Generates the next number: a numeric value is incremented, otherwise a trailing "-n" suffix is incremented or "-1" is appended.
        /// </summary>
        /// <param name="number">The number to be incremented.</param>
        /// <returns>The incremented number.</returns>
        private string GenerateNumber(string number)
        {
            double numberRetrieved = 0;
            string numberGenerated = number;
            // Checks to make sure the number is numeric.
            if (Double.TryParse(number, out numberRetrieved))
            {
                // Example: "0041" parses to 41 and becomes "42", so leading zeros are lost.
                numberRetrieved += 1;
                numberGenerated = numberRetrieved.ToString();
            }
            else
            {
                // Handles text ending in "-" followed by at least one character, such as "INV-7";
                // text ending in "-" itself, such as "INV-", goes to the last branch and gives
                // "INV--1".
                if (number.Contains("-") && number.LastIndexOf("-") < number.Length - 1)
                {
                    string aux = number.Substring(number.LastIndexOf("-") + 1);
                    bool isNumber = Double.TryParse(aux, out numberRetrieved);
                    // A failed TryParse leaves 0, so a non-numeric suffix gives 1. Example: "A-B"
                    // stays whole and becomes "A-B-1".
                    numberRetrieved += 1;
                    if (isNumber)
                    {
                        // A numeric suffix is cut off and replaced. Example: "INV-7" becomes
                        // "INV-8".
                        numberGenerated = number.Substring(0, number.LastIndexOf("-"));
                    }
                    numberGenerated = numberGenerated + "-" + numberRetrieved;
                }
                else
                {
                    // Example: "ABC" becomes "ABC-1".
                    numberGenerated = number + "-1";
                }
            }

            return numberGenerated;
        }
        #endregion
    }
}
