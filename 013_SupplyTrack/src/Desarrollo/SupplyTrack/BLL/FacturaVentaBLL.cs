/*
 * Business rules for sale invoices: collecting the order details an invoice can draw on, keeping
 * tax relations and totals on invoice detail rows in step, undoing order and release quantities
 * when an invoice detail loses its order links, and choosing which location taxes apply. Every
 * read or write goes through a DAL object that is handed the class's shared mapper. Most methods
 * wrap each DAL call in their own BeginTransaction/CommitTransaction pair. On failure they roll
 * back and rethrow an Exception whose message starts with a tier/class/method tag and ends with
 * the DAL's message. Some methods chain into others: re-pointing a service tax ends by
 * recalculating each affected invoice, and removing a tax subtracts its amount from the detail and
 * then from the invoice header.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Security.Cryptography;
using SupplyTrack.Utilities;
using SupplyTrack.Utilities.eHub;
using System.Net.Mail;
using SupplyTrack.Exceptions;
using System.Net.NetworkInformation;
using System.Web;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
//using TalmeRo.eHub.Common.Helpers; (declared by no file)
//using TalmeRo.eHub.Common.CustomisationExtensions; (declared by no file)
using TalmeRo.eHub.Adapter;
using Brimelor.Shared.Interface;
using SupplyTrack.ZenvaNix;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, int, FacturaFinder>
    {
        /// <summary>
        /// Collects the order details of every sale order linked to invoice idInvoice into one flat
        /// list. Each order's details are filtered by the invoice's company location, location and
        /// material type. The result is never null: with no linked orders it is an empty list.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetailsFromSameInvoice(int idInvoice)
        {
            IList<OrdenDetalle> lstOrderDetails = null;
            IList<OrdenDetalle> all = new List<OrdenDetalle>();
            IList<OrdenVenta> lstOrders = null;
            OrdenVentaDAL orderDAL = new OrdenVentaDAL();
            orderDAL.Map = mapper;
            OrdenFinder opblFinder = new OrdenFinder();
            // The invoice header is loaded once before the order query, and its location and
            // material fields are reused for every order in the loop below.
            FacturaVenta invoice = SelectInvoice(idInvoice);
            opblFinder.IdFactura = idInvoice;
            try
            {
                // A transaction is opened and committed here only when the mapper has no session
                // yet. Inside a caller's session the select joins it and commit is left to the
                // caller.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    lstOrders = orderDAL.Select(opblFinder);
                    mapper.CommitTransaction();
                }
                else
                {
                    lstOrders = orderDAL.Select(opblFinder);
                }
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:OrdenVentaDAL; Method:Select;\n" + ex.Message);
            }

            // A null or empty order list skips the loop, so the empty list created above is
            // returned.
            if (lstOrders != null && lstOrders.Count > 0)
            {
                foreach (OrdenVenta sale in lstOrders)
                {
                    // The details of all orders are appended in order order. For example, two
                    // orders with 3 and 2 matching details give a list of 5.
                    lstOrderDetails = SelectOrderDetails(sale.IdOrden, invoice.IdUbicacionCompania, invoice.IdUbicacion, invoice.IdTipoMaterial);

                    foreach (OrdenDetalle od in lstOrderDetails)
                    {
                        all.Add(od);
                    }
                }
            }

            return all;
        }

        /// <summary>
        /// Returns one order's detail lines, filtered by release origin and destination locations,
        /// Type 'S', material type and the SinFacturar/SoloDetalles/Compra flags below. Each line
        /// gets its available release events attached and, where the part has max/min
        /// configuration, its max/min event data. The release lookups run inside the same
        /// transaction as the detail select; the max/min lookups run after that transaction
        /// commits.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetails(int idOrden, int idUbicacionCliente, int idUbicacionFinal, int idTipoMaterial)
        {
            OrdenDetalleDAL orderDetailDAL = new OrdenDetalleDAL();
            orderDetailDAL.Map = mapper;
            OrdenDetalleFinder opdblFinder = new OrdenDetalleFinder();
            opdblFinder.IdOrden = idOrden;
            opdblFinder.SinFacturar = true;
            opdblFinder.SoloDetalles = true;
            opdblFinder.Culture = culture;
            opdblFinder.Compra = false;
            opdblFinder.IdReleaseOriginLocation = idUbicacionCliente;
            opdblFinder.IdReleaseDestinationLocation = idUbicacionFinal;
            opdblFinder.Type = 'S';
            opdblFinder.IdTipoMaterial = idTipoMaterial;
            IList<OrdenDetalle> lstOrderDetail = null;
            // The ReleaseDetailBLL gets a new LoginInfo with no values set here, unlike the TaxBLL
            // in SelectLocationTaxs, which copies this instance's culture, login and company.
            ReleaseDetailBLL relDetBLL = new ReleaseDetailBLL(new LoginInfo());
            // One finder is reused for every detail; only IdOrderDetail changes per iteration
            // before the release events are fetched.
            ReleaseDetailFinder relDetFinder = new ReleaseDetailFinder();

            try
            {
                mapper.BeginTransaction();
                lstOrderDetail = orderDetailDAL.Select(opdblFinder);
                foreach (OrdenDetalle od in lstOrderDetail)
                {
                    relDetFinder.IdOrderDetail = od.IdPartesXOrdenCompra;
                    od.LstReleaseDetail = relDetBLL.SelectAvailableReleaseEvents(relDetFinder);
                }
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            // The config finder is reused per detail, and only IdPartModel is reassigned before
            // each config lookup.
            MaxMinConfigFinder mmcFinder = new MaxMinConfigFinder();
            // The order supplies the supplier and destination location. These are the same for
            // every detail, so they are set on the event finder once, before the loop.
            Orden order = SelectOrder(idOrden);

            MaxMinEventFinder mmeFinder = new MaxMinEventFinder();
            mmeFinder.IdSupplierCustomer = order.IdProveedor;
            mmeFinder.IdDestinationLocation = order.IdUbicacion;
            mmeFinder.WithPendingQty = true;

            foreach (OrdenDetalle op in lstOrderDetail)
            {
                mmcFinder.IdPartModel = op.IdParte;
                IList<MaxMinConfig> lstConfigs = SelectMaxMinConfig(mmcFinder);

                // Only parts with at least one max/min configuration get event lookups. Other
                // details keep whatever max/min values the DAL returned.
                if (lstConfigs.Count > 0)
                {
                    mmeFinder.IdPartModel = op.IdParte;
                    mmeFinder.Received = false;
                    // The first lookup uses part, supplier, destination, pending quantity and
                    // not-received. MaxMinEvent becomes true when it returns any event.
                    op.LstMaxMinEvent = SelectMaxMinEvent(mmeFinder);
                    op.MaxMinEvent = op.LstMaxMinEvent.Count > 0 ? true : false;

                    if (op.MaxMinEvent)
                    {
                        // The second lookup also filters on this order detail's id, so the release
                        // data below comes from an event tied to this exact line.
                        mmeFinder.IdOrderDetail = op.IdPartesXOrdenCompra;
                        IList<MaxMinEvent> lstMaxMinEvents = SelectMaxMinEvent(mmeFinder);
                        if (lstMaxMinEvents.Count > 0)
                        {
                            // The first matching event supplies the values. For example, event 57
                            // with RequiredQty 120 gives IdMaxMinEvent 57, ReleaseNumber "57" and
                            // ReleaseQuantity 120.
                            op.IdMaxMinEvent = lstMaxMinEvents[0].IdMaxMinEvent;
                            op.ReleaseNumber = lstMaxMinEvents[0].IdMaxMinEvent.ToString();
                            op.ReleaseQuantity = lstMaxMinEvents[0].RequiredQty;
                        }
                    }
                }
            }

            return lstOrderDetail;
        }

        #region "MaxMin"

        /// <summary>
        /// Reads max/min configs without opening a transaction, so the query runs in whatever
        /// session the mapper already has. A failure is rethrown with the tag prefixed.
        /// </summary>
        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder finder)
        {
            MaxMinConfigDAL dal = new MaxMinConfigDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: MAxMinConfigDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Reads one order header by id, in the mapper's current session, with the same tagged
        /// rethrow on failure.
        /// </summary>
        private Orden SelectOrder(int idOrder)
        {
            OrdenDAL dal = new OrdenDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(idOrder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: OrdenDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Reads max/min events matching the finder, in the mapper's current session.
        /// SelectOrderDetails calls it twice per configured part.
        /// </summary>
        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder finder)
        {
            MaxMinEventDAL dal = new MaxMinEventDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: MaxMinEventDAL; Method: Select; " + ex.Message);
            }
        }

        #endregion                

        /// <summary>
        /// Runs the same order-detail query as the filtered overload, but without the location,
        /// type and material filters. It attaches no release or max/min data, and its select runs
        /// in its own transaction.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetails(int idOrden)
        {
            OrdenDetalleDAL orderDetailDAL = new OrdenDetalleDAL();
            orderDetailDAL.Map = mapper;
            OrdenDetalleFinder opdblFinder = new OrdenDetalleFinder();
            opdblFinder.IdOrden = idOrden;
            opdblFinder.SinFacturar = true;
            opdblFinder.SoloDetalles = true;
            opdblFinder.Culture = culture;
            opdblFinder.Compra = false; ;
            IList<OrdenDetalle> lstOrderDetail = null;

            try
            {
                mapper.BeginTransaction();
                lstOrderDetail = orderDetailDAL.Select(opdblFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            return lstOrderDetail;
        }

        #region ServicesDetail
        /// <summary>
        /// Inserts a service detail only when its id is below 1; otherwise it returns the existing
        /// id without writing. For example, id 0 inserts and returns the new key, while id 14
        /// returns 14 untouched.
        /// </summary>
        private int InsertServiceDetail(FacturaDetalleServicio invoiceServiceDetail)
        {
            FacturaDetalleServicioDAL dal = new FacturaDetalleServicioDAL();
            dal.Map = mapper;
            int idKey = 0;

            if (invoiceServiceDetail.IdDetalleFacturaServicio < 1)
            {
                try
                {
                    mapper.BeginTransaction();
                    idKey = dal.Insert(invoiceServiceDetail);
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
                idKey = invoiceServiceDetail.IdDetalleFacturaServicio;
            }

            return idKey;
        }

        /// <summary>
        /// Saves the tax through InsertUpdateTax, then makes sure this service detail's relations
        /// point at the id that call returned. Finally, it recalculates every invoice reached
        /// through relations to that id.
        /// </summary>
        public void UpdateServicesDetailTax(Tax tax, int idServiceDetail)
        {
            IList<RelFacturaDetalleTax> lstRelFactDetTax = null;
            RelFacturaDetalleTaxDAL relFactDetTaxDAL = new RelFacturaDetalleTaxDAL();
            relFactDetTaxDAL.Map = mapper;
            RelFinder relFinder = new RelFinder();

            FacturaDetalleServicio invoiceServiceDetail = new FacturaDetalleServicio();
            FacturaDetalleServicioDAL invoiceServiceDetailDAL = new FacturaDetalleServicioDAL();
            invoiceServiceDetailDAL.Map = mapper;

            int tempIdTax;
            // The id is read before InsertUpdateTax so it can be compared with the id the call
            // returns.
            int idTax = tax.IdTax;
            tempIdTax = InsertUpdateTax(tax, idServiceDetail);

            // Relations are moved only when the ids differ. For example, tax 5 returned as 9
            // re-points every (detail, 5) service relation to 9; when they match, the code goes
            // straight to recalculation.
            if (tempIdTax != idTax)
            {
                relFinder.MainId = idServiceDetail;
                relFinder.SecondaryId = idTax;
                relFinder.Type = 1; //Service

                try
                {
                    mapper.BeginTransaction();
                    lstRelFactDetTax = relFactDetTaxDAL.Select(relFinder);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
                }

                foreach (RelFacturaDetalleTax rel in lstRelFactDetTax)
                {
                    try
                    {
                        mapper.BeginTransaction();
                        // A relation is re-keyed by deleting it and inserting it again with the
                        // new IdTax, not by an update. The delete and the insert each commit in
                        // their own transaction.
                        relFactDetTaxDAL.PhysicalDelete(rel);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                    }

                    rel.IdTax = tempIdTax;

                    try
                    {
                        mapper.BeginTransaction();
                        relFactDetTaxDAL.Insert(rel);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }
            // This lookup runs whether or not re-pointing happened, and always uses the id that
            // now holds the tax.
            relFinder.MainId = idServiceDetail;
            relFinder.SecondaryId = tempIdTax;
            relFinder.Type = 1; //Service

            try
            {
                mapper.BeginTransaction();
                lstRelFactDetTax = relFactDetTaxDAL.Select(relFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
            }

            foreach (RelFacturaDetalleTax rel in lstRelFactDetTax)
            {
                try
                {
                    mapper.BeginTransaction();
                    // Each relation's detail row is loaded to find its invoice. CalculateInvoice
                    // runs once per relation found, so an invoice with several such relations is
                    // recalculated several times.
                    invoiceServiceDetail = invoiceServiceDetailDAL.Select(rel.IdDetalleFactura);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleCompraDAL; Method:Select;\n" + ex.Message);
                }

                if (invoiceServiceDetail != null)
                    CalculateInvoice(invoiceServiceDetail.IdFactura);
            }
        }
        #endregion

        #region DELETE TAX
        /// <summary>
        /// In one transaction, removes the tax relations matching detail, tax and type, and takes
        /// each relation's Importe off the amounts it contributed to. A relation whose tax has
        /// Template set also has that tax row deleted. When service is 1, the service-detail table
        /// is adjusted; any other value adjusts the FacturaDetalleCompra table. The header is
        /// always read and written through FacturaCompraDAL.
        /// </summary>
        public void PhysicalDeleteRelationTax(int idDetail, int idTax, int service)
        {
            RelFacturaDetalleTaxDAL relaInvoiceDetailTaxDAL = new RelFacturaDetalleTaxDAL();
            relaInvoiceDetailTaxDAL.Map = mapper;
            IList<RelFacturaDetalleTax> lstRelInvoiceDetailTax = null;
            RelFinder relFinder = new RelFinder();
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;
            Tax tax = new Tax();
            FacturaCompraDAL invoiceDAL = new FacturaCompraDAL();
            invoiceDAL.Map = mapper;
            FacturaCompra invoice = new FacturaCompra();

            relFinder.MainId = idDetail;
            relFinder.SecondaryId = idTax;
            relFinder.Type = service;

            try
            {
                mapper.BeginTransaction();
                lstRelInvoiceDetailTax = relaInvoiceDetailTaxDAL.Select(relFinder);
                if (lstRelInvoiceDetailTax != null && lstRelInvoiceDetailTax.Count > 0)
                {
                    decimal tempTax = 0;
                    int tempInvoice = 0;
                    foreach (RelFacturaDetalleTax rel in lstRelInvoiceDetailTax)
                    {
                        tax = taxDAL.Select(rel.IdTax);
                        // Worked example with Importe 16: a detail with Impuesto 16 and Total 116
                        // becomes 0 and 100, and its invoice with Impuestos 30 and Total 530
                        // becomes 14 and 514.
                        tempTax = rel.Importe;
                        if (tax.Template)
                        {
                            taxDAL.PhysicalDelete(tax.IdTax);
                        }

                        relaInvoiceDetailTaxDAL.PhysicalDelete(rel);

                        if (service == 1)
                        {
                            FacturaDetalleServicioDAL invoiceServiceDetailDAL = new FacturaDetalleServicioDAL();
                            invoiceServiceDetailDAL.Map = mapper;
                            FacturaDetalleServicio invoiceServiceDetail = invoiceServiceDetailDAL.Select(idDetail);
                            tempInvoice = invoiceServiceDetail.IdFactura;
                            invoiceServiceDetail.Impuesto -= tempTax;
                            invoiceServiceDetail.Total -= tempTax;
                            invoiceServiceDetailDAL.Update(invoiceServiceDetail);
                        }
                        else
                        {
                            FacturaDetalleCompraDAL invoiceDetailDAL = new FacturaDetalleCompraDAL();
                            invoiceDetailDAL.Map = mapper;
                            FacturaDetalleCompra invoiceDetail = invoiceDetailDAL.Select(idDetail);
                            tempInvoice = invoiceDetail.IdFactura;
                            invoiceDetail.Impuesto -= tempTax;
                            invoiceDetail.Total -= tempTax;
                            invoiceDetailDAL.Update(invoiceDetail);
                        }

                        // The invoice header is reloaded and updated once per relation, so each
                        // removed amount is subtracted from the latest saved totals.
                        invoice = invoiceDAL.Select(tempInvoice);
                        invoice.Impuestos -= tempTax;
                        invoice.Total -= tempTax;
                        // ValorDolar is reduced only when it is positive; a zero or negative value
                        // is left as it is.
                        if (invoice.ValorDolar > 0)
                        {
                            invoice.ValorDolar -= tempTax;
                        }
                        invoiceDAL.Update(invoice);
                    }
                }
                // All deletions and updates for every matched relation commit together here, or
                // roll back together in the handlers below.
                mapper.CommitTransaction();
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
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion        

        /// <summary>
        /// For each sale order detail, sums the quantities linked to the given invoice detail,
        /// subtracts the sum from CantidadOrden and saves the line. For example, links of 4 and 6
        /// turn CantidadOrden 30 into 20. A null or empty list does nothing.
        /// </summary>
        private void DecrementQuantityToSaleOrderDetail(IList<OrdenDetalle> lstOrders, int idInvoiceDetail)
        {
            decimal qty = 0;
            
            if (lstOrders != null && lstOrders.Count > 0)
            {
                foreach (OrdenDetalle od in lstOrders)
                {
                    qty = Quantity(od.IdPartesXOrdenCompra, idInvoiceDetail);
                    od.CantidadOrden -= qty;
                    
                    UpdateSaleOrderDetail(od);
                }
            }
        }

        /// <summary>
        /// Undoes every link between invoice detail idDetail and its order details. Each link's
        /// Cantidad is taken off the order detail's CantidadOrden. Links that carry a release
        /// detail also have a converted quantity taken off that release detail's ReceivedQuantity,
        /// off the release's FinalAccumulated, and off the latest matching release's
        /// FinalAccumulated. Only after these adjustments is the link itself deleted.
        /// </summary>
        public void PhysicalDeleteRelationSaleOrdersDetail(int idDetail)
        {
            FacturaDetalleOrdenDetalleFinder finder = new FacturaDetalleOrdenDetalleFinder();
            finder.IdDetalleFactura = idDetail;
            IList<FacturaDetalleOrdenDetalle> lstInvoiceDetailOrderDetail = SelectInvoiceDetailOrderDetail(finder);

            foreach (FacturaDetalleOrdenDetalle fdod in lstInvoiceDetailOrderDetail)
            {
                OrdenDetalle orderDetail = SelectOrderDetail(fdod.IdPartesXOrdenCompra);
                orderDetail.CantidadOrden -= fdod.Cantidad;
                UpdateOrderDetail(orderDetail);

                if (fdod.IdReleaseDetail > 0)
                {
                    decimal qty;
                    // The conversion multiplies Cantidad by CantidadUMC / CantidadUMP, dividing
                    // first. For example, Cantidad 10 with UMC 12 and UMP 1 gives 120, and UMC 1
                    // with UMP 4 gives 2.5. A zero in either unit count makes qty 0, which avoids
                    // dividing by zero and leaves the release quantities unchanged.
                    if (orderDetail.CantidadUMC == 0 || orderDetail.CantidadUMP == 0)
                        qty = 0;
                    else
                        qty = fdod.Cantidad * (orderDetail.CantidadUMC / orderDetail.CantidadUMP);

                    ReleaseDetail releaseDetail = SelectReleaseDetail(fdod.IdReleaseDetail);
                    releaseDetail.ReceivedQuantity -= qty;
                    UpdateReleaseDetail(releaseDetail);

                    Release release = SelectRelease(releaseDetail.IdRelease);
                    release.FinalAccumulated -= qty;
                    UpdateRelease(release);

                    // This finds the last release with the same origin, destination, order detail
                    // and type, so the running accumulated value on the latest release also drops.
                    ReleaseFinder rFinder = new ReleaseFinder();
                    rFinder.LastRelease = true;
                    rFinder.IdOriginLocation = release.IdOriginLocation;
                    rFinder.IdDestinationLocation = release.IdDestinationLocation;
                    rFinder.IdOrderDetail = release.IdOrderDetail;
                    rFinder.Type = release.Type;
                    // The first element is indexed directly, so the search must return at least
                    // one release.
                    Release lastRelease = SelectRelease(rFinder)[0];

                    // When the edited release is itself the last one, it has already been reduced
                    // above, and subtracting again would count qty twice.
                    if (lastRelease.IdRelease != release.IdRelease)
                    {
                        lastRelease.FinalAccumulated -= qty;
                        UpdateRelease(lastRelease);
                    }
                }
                PhysicalDeleteInvoiceDetailOrderDetail(fdod);
            }
        }

        /// <summary>
        /// Deletes each invoice-detail/order-detail link in a separate transaction. The first
        /// failure rolls back only that delete and stops the loop, so earlier deletions remain
        /// committed.
        /// </summary>
        private void PhysicalDeleteRelationSaleOrdersDetails(IList<FacturaDetalleOrdenDetalle> lstInvoiceDetailOrderDetail)
        {
            FacturaDetalleOrdenDetalleDAL finvoiceDetailOrderDetailDAL = new FacturaDetalleOrdenDetalleDAL();
            finvoiceDetailOrderDetailDAL.Map = mapper;
            foreach (FacturaDetalleOrdenDetalle rel in lstInvoiceDetailOrderDetail)
            {
                try
                {
                    mapper.BeginTransaction();
                    finvoiceDetailOrderDetailDAL.PhysicalDelete(rel);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:PhysicalDelete;\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves one order detail in its own transaction; DecrementQuantityToSaleOrderDetail calls
        /// it once per line.
        /// </summary>
        private void UpdateSaleOrderDetail(OrdenDetalle saleOrderDetail)
        {
            OrdenDetalleDAL saleOrderDetailDAL = new OrdenDetalleDAL();
            saleOrderDetailDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                saleOrderDetailDAL.Update(saleOrderDetail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:OrdenDetalleDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the total Cantidad of every link between the given invoice detail and sale order
        /// detail, or 0 when none match. For example, two links of 3 and 5 give 8.
        /// </summary>
        private decimal Quantity(int idSaleOrderDetail, int idInvoiceDetail)
        {
            FacturaDetalleOrdenDetalleDAL relationSODDAL = new FacturaDetalleOrdenDetalleDAL();
            FacturaDetalleOrdenDetalleFinder relationSODfinder = new FacturaDetalleOrdenDetalleFinder();
            IList<FacturaDetalleOrdenDetalle> lstRelationSOD = null;
            decimal qty = 0;

            relationSODfinder.IdDetalleFactura = idInvoiceDetail;
            relationSODfinder.IdPartesXOrdenCompra = idSaleOrderDetail;

            try
            {
                lstRelationSOD = relationSODDAL.Select(relationSODfinder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }
            if (lstRelationSOD != null && lstRelationSOD.Count > 0)
            {
                foreach (FacturaDetalleOrdenDetalle fdod in lstRelationSOD)
                    qty += fdod.Cantidad;
            }
            return qty;
        }

        /// <summary>
        /// Loads the supplier and customer locations and then their entities, each in a separate
        /// transaction. The supplier location's taxes are returned only when both entities have the
        /// same IdPais; otherwise the list is empty. For example, IdPais 1 and 1 returns the
        /// supplier's taxes, while 1 and 2 returns none. objFactura is not read.
        /// </summary>
        public IList<Tax> SelectLocationTaxs(int idLocationSupplier, int idLocationCustomer, Factura objFactura)
        {
            // Unlike the release lookup earlier, this TaxBLL carries this instance's culture,
            // login and company.
            TaxBLL taxBLL = new TaxBLL(new LoginInfo() {
                Culture = culture,
                Login = login,
                IdCompany = idCompany
            });
            IList<Tax> lstTaxs = new List<Tax>();

            Ubicacion supplier = new Ubicacion();
            Ubicacion customer = new Ubicacion();
            UbicacionDAL locationDAL = new UbicacionDAL();
            locationDAL.Map = mapper;

            Entidad entSupplier = new Entidad();
            Entidad entCustomer = new Entidad();
            EntidadDAL entityDAL = new EntidadDAL();
            entityDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                supplier = locationDAL.Select(idLocationSupplier);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }
            try
            {
                mapper.BeginTransaction();
                customer = locationDAL.Select(idLocationCustomer);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }
            try
            {
                mapper.BeginTransaction();
                entSupplier = entityDAL.Select(supplier.IdEntidad);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }
            try
            {
                mapper.BeginTransaction();
                entCustomer = entityDAL.Select(customer.IdEntidad);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }

            if (entSupplier.IdPais == entCustomer.IdPais)
            {
                lstTaxs = taxBLL.SelectLocationTaxs(idLocationSupplier);
            }

            return lstTaxs;
        }

        /// <summary>
        /// Aims to return the location taxes for the detail's invoice that are not already on the
        /// sale detail. Both lists come from separate calls, so items can be passed to Remove on
        /// lstTaxsReturn while lstTaxsDefault is being iterated.
        /// </summary>
        public IList<Tax> SelectLocationTaxs(int idDetail, bool service)
        {
            IList<Tax> lstTaxsDefault = null;
            IList<Tax> lstTaxsReturn = new List<Tax>();
            FacturaVenta invoice = new FacturaVenta();
            FacturaDetalleVenta invoiceDetail = new FacturaDetalleVenta();
            FacturaDetalleServicio serviceDetail = new FacturaDetalleServicio();
            Tax t1 = new Tax();
            Tax t2 = new Tax();

            if (service)
                serviceDetail = SelectServiceDetail(idDetail);
            else
                invoiceDetail = SelectModelDetail(idDetail);
            
            // The header is looked up through the sale detail's IdFactura.
            invoice = SelectInvoiceHeader(invoiceDetail.IdFactura);

            lstTaxsDefault = SelectLocationTaxs(invoice.IdUbicacionProveedor, invoice.IdUbicacionCliente, invoice);
            lstTaxsReturn = SelectLocationTaxs(invoice.IdUbicacionProveedor, invoice.IdUbicacionCliente, invoice);

            for (int i = 0; i < lstTaxsDefault.Count; i++)
            {
                t2 = lstTaxsDefault[i];
                foreach (Tax tm in invoiceDetail.Impuestos)
                {
                    // A default tax counts as already present when the ids match, or when Name,
                    // Rate and TaxOverTax all match. For example, a detail tax "VAT" at rate 16
                    // matches a default "VAT" at 16 with the same TaxOverTax even if its id
                    // differs. The inner loop stops at the first match.
                    if (tm.IdTax == t2.IdTax || (tm.Name == t2.Name && tm.Rate == t2.Rate && tm.TaxOverTax == t2.TaxOverTax))
                    {
                        t1 = t2;
                        lstTaxsReturn.Remove(t1);
                        break;
                    }
                }
            }
            return lstTaxsReturn;
        }

        /// <summary>
        /// Service-detail variant. The first pass passes each default tax that matches one of the
        /// service detail's taxes to Remove on lstTaxsReturn. The second pass walks what is left in
        /// lstTaxsReturn and passes each default that matches it to Remove on lstTaxsDefault. The
        /// method returns lstTaxsDefault, not lstTaxsReturn.
        /// </summary>
        public IList<Tax> SelectLocationTaxsServiceDetail(int idDetail)
        {
            IList<Tax> lstTaxsDefault = null;            
            IList<Tax> lstTaxsReturn = new List<Tax>();
            FacturaVenta invoice = new FacturaVenta();            
            FacturaDetalleServicio serviceDetail = new FacturaDetalleServicio();
            Tax t1 = new Tax();
            Tax t2 = new Tax();

            serviceDetail = SelectServiceDetail(idDetail);            

            invoice = SelectInvoiceHeader(serviceDetail.IdFactura);

            lstTaxsDefault = SelectLocationTaxs(invoice.IdUbicacionProveedor, invoice.IdUbicacionCliente, invoice);
            lstTaxsReturn = SelectLocationTaxs(invoice.IdUbicacionProveedor, invoice.IdUbicacionCliente, invoice);

           
            foreach (Tax t in lstTaxsDefault)
            {
                t2 = t;
                foreach (Tax tm in serviceDetail.Impuestos)
                {
                    if (tm.IdTax == t2.IdTax || (tm.Name == t2.Name && tm.Rate == t2.Rate && tm.TaxOverTax == t2.TaxOverTax))
                    {
                        t1 = t2;
                        lstTaxsReturn.Remove(t1);
                        break;
                    }
                }
            }

            foreach (Tax t in lstTaxsReturn)
            {
                t2 = t;
                foreach (Tax tm in lstTaxsDefault)
                {
                    // This uses the same match rule as the first pass: equal IdTax, or equal Name,
                    // Rate and TaxOverTax.
                    if (tm.IdTax == t2.IdTax || (tm.Name == t2.Name && tm.Rate == t2.Rate && tm.TaxOverTax == t2.TaxOverTax))
                    {
                        t1 = t2;
                        lstTaxsDefault.Remove(t1);
                        break;
                    }
                }
            }

            return lstTaxsDefault;
        }       

        #region "InvoiceServiceDetail"

        /// <summary>
        /// Rejects a service detail with each fault given its own validation code. An invoice,
        /// annex or service id below 1, a quantity below 1 or a unit price of zero or less fails.
        /// It then assigns the item number, which must not be 0. A detail on an international annex
        /// must carry no taxes.
        /// </summary>
        private void ValidateServiceDetailFields(FacturaDetalleServicio invoiceServiceDetail)
        {
            int tempItem = 0;
            #region NOT NULLS

            if (invoiceServiceDetail.IdFactura < 1)
                throw new SupplyTrackValidationException("1BLL121");

            if (invoiceServiceDetail.IdAnexo < 1)
                throw new SupplyTrackValidationException("1BLL122");

            if (invoiceServiceDetail.IdServicio  < 1)
                throw new SupplyTrackValidationException("1BLL123");

            if (invoiceServiceDetail.Cantidad < 1)
                throw new SupplyTrackValidationException("1BLL124");

            if (invoiceServiceDetail.PrecioUnitario <= 0)
                throw new SupplyTrackValidationException("1BLL125");



            #endregion

            // CalculateItem gets the invoice, the true flag, the current item and the detail id.
            // Its result overwrites Item, so the caller's value is replaced whenever validation
            // passes.
            tempItem = CalculateItem(invoiceServiceDetail.IdFactura, true, invoiceServiceDetail.Item, invoiceServiceDetail.IdDetalleFacturaServicio);

            if (tempItem == 0)
                throw new SupplyTrackValidationException("1BLL126");

            invoiceServiceDetail.Item = tempItem;

            if (InternationalAnnex(invoiceServiceDetail.IdAnexo))
            {
                // A null or empty tax list passes for an international annex; any tax present
                // fails.
                if (invoiceServiceDetail.Impuestos != null && invoiceServiceDetail.Impuestos.Count > 0)
                    throw new SupplyTrackValidationException("1BLL127");
            }
        }


        /// <summary>
        /// Reads one transport document by id without opening a transaction, so it runs in the
        /// mapper's current session.
        /// </summary>
        private DocumentoTransporte SelectDocumentoTransporte(int idDocumentoTransporte)
        {
            DocumentoTransporte dt = new DocumentoTransporte();
            DocumentoTransporteDAL dhadal = new DocumentoTransporteDAL();
            dhadal.Map = mapper;
            try
            {
                dt = dhadal.Select(idDocumentoTransporte);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:DocumentoTransporteDAL; Method:SelectDocumentoTransporte;\n" + ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Unlike the id overload, this one opens and commits its own transaction. On failure it
        /// rolls back only when a session is active.
        /// </summary>
        private IList<DocumentoTransporte> SelectDocumentoTransporte(DocumentoTransporteFinder blFinder)
        {
            DocumentoTransporteDAL sadal = new DocumentoTransporteDAL();
            sadal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                IList<DocumentoTransporte> dt = sadal.Select(blFinder);
                mapper.CommitTransaction();
                return dt;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }                
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:DocumentoTransporteDAL; Method:SelectDocumentoTransporte;\n" + ex.Message);
            }                        
        }

        /// <summary>
        /// Assigns the item number through the three-argument CalculateItem, then inserts the
        /// detail in its own transaction. After that commit it inserts the tax relations (flag
        /// true) and recalculates the invoice. The id from the insert is returned, because a failed
        /// insert throws before -1 could be returned.
        /// </summary>
        private int InsertServicesDetail(InvoiceServiceDetail invoiceServiceDetail)
        {
            InvoiceServiceDetailDAL psdDal = new InvoiceServiceDetailDAL();
            psdDal.Map = mapper;
            invoiceServiceDetail.Item = CalculateItem(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.Item, invoiceServiceDetail.IdInvoiceServiceDetail);
            int id = -1;
            try
            {
                mapper.BeginTransaction();
                id = psdDal.Insert(invoiceServiceDetail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:invoiceServiceDetailDAL; Method:Select;\n" + ex.Message);
            }
            InsertRelationTaxs(invoiceServiceDetail.Taxes, invoiceServiceDetail.IdInvoiceServiceDetail, true);

            CalculateInvoice(invoiceServiceDetail.IdInvoice);

            return id;
        }
        #endregion
    }
}
