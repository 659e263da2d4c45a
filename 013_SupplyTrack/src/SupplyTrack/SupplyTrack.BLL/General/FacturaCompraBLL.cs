/*
 * Business-logic operations for purchase invoices: recomputing part and service line amounts and
 * taxes, inserting or updating part lines, and physically deleting a part line together with the
 * rows tied to it (purchase-order links and release quantities, taxes, serial numbers, exception
 * records, pre-packing-list links). Most data-access objects created here are given the shared
 * mapper through their Map property, so their work runs over one session. Each method either opens
 * its own transaction or, where it checks IsSessionStarted, joins one the caller already began.
 * PhysicalDeletePartsDetails is the entry point that chains the private delete helpers in a fixed
 * order and then reloads and recalculates the invoice. Data-layer failures are mostly rolled back
 * and rethrown as a plain Exception whose message names tier, class and method, followed by the
 * inner message.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
//using SupplyTrack.BLL.Persepolis; (declared by no file)
//using SupplyTrack.Purchases; (declared by no file)
//using SupplyTrack.Shipping; (declared by no file)
//using SupplyTrack.XML; (declared by no file)
//using SupplyTrack.XMLv2; (declared by no file)
using System.Web;

//using NotifLoggerControl; (declared by no file)

using InventoryEngine.Shared;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Manager for Invoice queries.
    /// </summary>
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        #region Methods
        /// <summary>
        /// Saves a single part line inside its own begin/commit pair on the shared mapper. Any
        /// failure rolls back and is rethrown as a plain Exception carrying only the inner message,
        /// so the original exception type is not what callers catch.
        /// </summary>
        private void UpdatePartDetail(FacturaDetalleCompra invoicePartDetail)
        {
            FacturaDetalleCompraDAL invoicePartDetailDAO = new FacturaDetalleCompraDAL();
            // Assigning the mapper ties the DAO to this manager's session, which is what lets the
            // BeginTransaction and CommitTransaction calls on this.mapper cover the update.
            invoicePartDetailDAO.Map = this.mapper;

            try
            {
                this.mapper.BeginTransaction();
                invoicePartDetailDAO.Update(invoicePartDetail);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts a part line only when it has no key yet. A line whose IdDetalleFactura is
        /// already 1 or more is left untouched and its id is returned. For example,
        /// IdDetalleFactura 42 returns 42 with no database call, while 0 or a negative value
        /// triggers the insert and returns the new id.
        /// </summary>
        private Int32 InsertPartDetail(FacturaDetalleCompra invoicePartDetail)
        {
            FacturaDetalleCompraDAL invoicePartDetailDAO = new FacturaDetalleCompraDAL();
            invoicePartDetailDAO.Map = this.mapper;
            Int32 idInvoicePartDetail = 0;
            if (invoicePartDetail.IdDetalleFactura < 1)
            {
                try
                {
                    this.mapper.BeginTransaction();
                    idInvoicePartDetail = invoicePartDetailDAO.Insert(invoicePartDetail);
                    this.mapper.CommitTransaction();
                    // Runs only after the insert has been committed, using the invoice and part of
                    // the new line. An exception here is also caught below and reported with the
                    // Insert message.
                    DetailInvoiceHazmat(invoicePartDetail.IdFactura, invoicePartDetail.IdParte);
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Insert;\n" + ex.Message);
                }
            }
            else
                idInvoicePartDetail = invoicePartDetail.IdDetalleFactura;

            return idInvoicePartDetail;
        }

        /// <summary>
        /// Only sums the Total already stored on each line. Unlike the WithoutTransactions variant,
        /// it recomputes no amounts and writes nothing. A null or empty list yields 0.
        /// </summary>
        private decimal CalculatePartsDetails(IList<FacturaDetalleCompra> lstInvoicePartsDetails)
        {
            FacturaDetalleCompraDAL invoicePartDetailDAO = new FacturaDetalleCompraDAL();
            RelFacturaDetalleTaxDAL invoicePartDetailTaxDAO = new RelFacturaDetalleTaxDAL();
            invoicePartDetailTaxDAO.Map = this.mapper;
            invoicePartDetailDAO.Map = this.mapper;
            decimal totalValue = 0;
            if (lstInvoicePartsDetails != null && lstInvoicePartsDetails.Count > 0)
            {
                foreach (FacturaDetalleCompra invoicePartDetail in lstInvoicePartsDetails)
                {
                    totalValue += invoicePartDetail.Total;
                }
            }

            return totalValue;
        }

        /// <summary>
        /// Recomputes each part line from unit price and quantity, writes one tax-relation row per
        /// tax and then the updated line, and returns the sum of the line totals. It opens no
        /// transaction itself, so the caller manages the session. A failure is rethrown without
        /// rollback.
        /// </summary>
        private decimal CalculatePartsDetailsWithoutTransactions(IList<FacturaDetalleCompra> lstInvoicePartsDetails)
        {
            FacturaDetalleCompraDAL invoicePartDetailDAO = new FacturaDetalleCompraDAL();
            RelFacturaDetalleTaxDAL invoicePartDetailTaxDAO = new RelFacturaDetalleTaxDAL();
            invoicePartDetailTaxDAO.Map = this.mapper;
            invoicePartDetailDAO.Map = this.mapper;
            decimal totalValue = 0;
            decimal tempTaxValue;
            decimal tempTaxOverTaxValue;
            RelFacturaDetalleTax relation;
            if (lstInvoicePartsDetails != null && lstInvoicePartsDetails.Count > 0)
            {
                foreach (FacturaDetalleCompra invoicePartDetail in lstInvoicePartsDetails)
                {
                    // Both rate sums are reset for each line, so the taxes of one line don't carry
                    // into the next.
                    tempTaxValue = 0;
                    tempTaxOverTaxValue = 0;
                    // Importe is the unit price times CantidadUMC, e.g. 12.50 x 8 = 100.00.
                    invoicePartDetail.Importe = invoicePartDetail.PrecioUnitario * invoicePartDetail.CantidadUMC;
                    if (invoicePartDetail.Impuestos != null) {
                        foreach (Tax tax in invoicePartDetail.Impuestos) {
                            relation = new RelFacturaDetalleTax();
                            // Ordinary rates are summed into one percentage applied to Importe.
                            // Tax-over-tax rates are summed separately and later applied to the
                            // resulting tax, not to Importe.
                            if (!tax.TaxOverTax)
                                tempTaxValue += tax.Rate;
                            else
                                tempTaxOverTaxValue += tax.Rate;

                            relation.IdDetalleFactura = invoicePartDetail.IdDetalleFactura;
                            relation.IdTax = tax.IdTax;
                            // TipoDetalle false marks the relation as belonging to a part line.
                            // The service variants set it to true and put the service-line id into
                            // the same IdDetalleFactura field.
                            relation.TipoDetalle = false;
                            // Each relation stores its own share, computed from that tax's rate
                            // alone, e.g. 100.00 x (16 / 100) = 16.00, independent of the other
                            // taxes on the line.
                            relation.Importe = invoicePartDetail.Importe * (tax.Rate / 100);
                            try {
                                invoicePartDetailTaxDAO.Update(relation);
                            }
                            catch (Exception ex) {
                                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                            }
                        }
                    }
                    // Worked example: Importe 100.00 with an ordinary rate of 16 gives Impuesto
                    // 16.00. A tax-over-tax rate of 10 then gives ImpuestoSobreImpuesto 1.60, so
                    // Total is 117.60 and TotalImpuesto is 17.60. With no taxes, both tax fields
                    // are 0 and Total equals Importe.
                    invoicePartDetail.Impuesto = invoicePartDetail.Importe * (tempTaxValue / 100);
                    invoicePartDetail.ImpuestoSobreImpuesto = invoicePartDetail.Impuesto * (tempTaxOverTaxValue / 100);
                    invoicePartDetail.Total = invoicePartDetail.Importe + invoicePartDetail.Impuesto + invoicePartDetail.ImpuestoSobreImpuesto;
                    invoicePartDetail.TotalImpuesto = invoicePartDetail.Impuesto + invoicePartDetail.ImpuestoSobreImpuesto;
                    // The running total uses the recomputed Total, so the returned value reflects
                    // the new amounts even if the update below fails and throws.
                    totalValue += invoicePartDetail.Total;
                    try {
                        invoicePartDetailDAO.Update(invoicePartDetail);
                    }
                    catch (Exception ex) {
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }

            return totalValue;
        }

        /// <summary>
        /// Returns the quantity invoiced against one purchase-order line by one invoice line,
        /// adding Cantidad over every matching link row. For example, links of 3 and 2 give 5; no
        /// rows or a null result give 0.
        /// </summary>
        private decimal Quantity(int idPurchaseOrderDetail, int idInvoiceDetail)
        {
            FacturaDetalleOrdenDetalleDAL relinvoiceordendetailDAO = new FacturaDetalleOrdenDetalleDAL();
            FacturaDetalleOrdenDetalleFinder invoiceordendetailfinder = new FacturaDetalleOrdenDetalleFinder();
            IList<FacturaDetalleOrdenDetalle> lstRelations = null;
            decimal invoicedQuantity = 0;

            invoiceordendetailfinder.IdDetalleFactura = idInvoiceDetail;
            invoiceordendetailfinder.IdPartesXOrdenCompra = idPurchaseOrderDetail;

            try
            {
                lstRelations = relinvoiceordendetailDAO.Select(invoiceordendetailfinder);
            }
            catch (SupplyTrackException ste)
            {
                // A running session is rolled back before rethrowing, so a failed read doesn't
                // leave the caller's transaction open. A SupplyTrackException passes up as is,
                // while any other exception is wrapped with the connection, the login and the
                // current request URL.
                if (mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                // The URL comes from HttpContext.Current.Request, so this path relies on running
                // within an active web request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            if (lstRelations != null && lstRelations.Count > 0)
            {
                foreach (FacturaDetalleOrdenDetalle invoiceordendetail in lstRelations)

                    invoicedQuantity += invoiceordendetail.Cantidad;
            }

            return invoicedQuantity;
        }

        /// <summary>
        /// Loads the tax-relation rows for one detail id, passing type through to the finder's
        /// Type. Its error handling matches Quantity: roll back a running session, rethrow
        /// SupplyTrackException, and wrap anything else.
        /// </summary>
        private IList<RelFacturaDetalleTax> FindPartsTaxs(int idDetail, int type)
        {
            RelFacturaDetalleTaxDAL relInvoicePartDetailsTaxesDAO = new RelFacturaDetalleTaxDAL();
            RelFinder relPartDetailTaxFinder = new RelFinder();
            IList<RelFacturaDetalleTax> lstRelations = null;

            relPartDetailTaxFinder.MainId = idDetail;
            relPartDetailTaxFinder.Type = type;
            try
            {
                lstRelations = relInvoicePartDetailsTaxesDAO.Select(relPartDetailTaxFinder);
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstRelations;
        }

        /// <summary>
        /// Deletes each tax relation of a part line and then the tax record it points to, one row
        /// at a time. A failure rolls back and stops the loop, so rows already removed in their own
        /// committed transactions stay deleted.
        /// </summary>
        private void PhysicalDeletePartsTaxs(int idDetail)
        {
            FacturaDetalleCompra partDetailInvPurOrdDAO = new FacturaDetalleCompra();
            FacturaDetalleCompraDAL partDetailDAO = new FacturaDetalleCompraDAL();
            partDetailDAO.Map = this.mapper;
            RelFacturaDetalleTaxDAL relPartDetailTaxDAO = new RelFacturaDetalleTaxDAL();
            relPartDetailTaxDAO.Map = this.mapper;
            IList<RelFacturaDetalleTax> lstRelations = null;
            TaxDAL taxDAO = new TaxDAL();

            lstRelations = FindPartsTaxs(idDetail, 0);
            if (lstRelations != null && lstRelations.Count > 0)
            {
                foreach (RelFacturaDetalleTax relation in lstRelations)
                {

                    try
                    {
                        // IsSessionStarted decides ownership. With no session, each delete gets
                        // its own begin and commit; with a session already running, the delete
                        // joins it and the caller controls the commit.
                        if(!mapper.IsSessionStarted)
                        {
                            this.mapper.BeginTransaction();
                            relPartDetailTaxDAO.PhysicalDelete(relation);
                            this.mapper.CommitTransaction();
                        }
                        else
                        {
                            relPartDetailTaxDAO.PhysicalDelete(relation);
                        }

                    }
                    catch (Exception ex)
                    {
                        this.mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:PhysicalDelete;\n" + ex.Message);
                    }

                    try
                    {
                        if(!mapper.IsSessionStarted)
                        {
                            this.mapper.BeginTransaction();
                            // The tax row is removed by relation.IdTax only after its relation row
                            // is gone, so nothing still references the tax when it is deleted.
                            taxDAO.PhysicalDelete(relation.IdTax);
                            this.mapper.CommitTransaction();
                        }
                        else
                        {
                            taxDAO.PhysicalDelete(relation.IdTax);
                        }

                    }
                    catch (Exception ex)
                    {
                        this.mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:PhysicalDelete;\n" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the part line row itself, joining an existing session or wrapping the delete in
        /// its own transaction. PhysicalDeletePartsDetails calls it last, after the rows that
        /// reference the line.
        /// </summary>
        private void PhysicalDeletePartsDetail(int idDetail)
        {
            FacturaDetalleCompraDAL invoicePartDetailDAO = new FacturaDetalleCompraDAL();
            invoicePartDetailDAO.Map = this.mapper;

            try
            {
                if (!mapper.IsSessionStarted)
                {
                    this.mapper.BeginTransaction();
                    invoicePartDetailDAO.PhysicalDelete(idDetail);
                    this.mapper.CommitTransaction();
                }
                else
                {
                    invoicePartDetailDAO.PhysicalDelete(idDetail);
                }
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Fetches the serial-number records tied to one invoice line. On failure it rolls back
        /// unconditionally and rethrows with a Select location message.
        /// </summary>
        private IList<PartModelSerialNumber> FindSerialsNumber(int idDetail)
        {
            PartModelSerialNumberFinder partModelSnFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumberDAL partModelSnDAO = new PartModelSerialNumberDAL();
            partModelSnDAO.Map = this.mapper;
            IList<PartModelSerialNumber> lstRelations = null;            

            partModelSnFinder.IdInvoiceDetail = idDetail;
            try
            {
                lstRelations = partModelSnDAO.Select(partModelSnFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelations;
        }

        /// <summary>
        /// Removes the serial-number records of an invoice line one at a time by IdSerialNumber. A
        /// null or empty lookup result does nothing.
        /// </summary>
        private void PhysicalDeletePartSerialNumbers(int idDetail)
        {
            IList<PartModelSerialNumber> lstRelations = null;

            lstRelations = FindSerialsNumber(idDetail);
            if (lstRelations != null && lstRelations.Count > 0)
            {                
                foreach (PartModelSerialNumber relation in lstRelations)
                {
                    PhysicalDeleteRelationSerialNumberPrivate(relation.IdSerialNumber);
                }
            }
        }

        /// <summary>
        /// When the delete option is called in the exceptions quiery it is deleting the relationship in this method this is a better way 
        /// to not affect the sesion that we have.
        /// </summary>
        /// <param name="idDetail"></param>
        public void PhysicalDeleteRelationException(int idDetail)
        {
            // The ExceptionTrack object only serves as a filter carrying the line id. Unlike most
            // DAOs in this class, this one's Map is not set from this.mapper.
            ExceptionsTrackDAL expDAO = new ExceptionsTrackDAL();
            ExceptionTrack expFinder = new ExceptionTrack();

            expFinder.IdDetalleFactura = idDetail;

            // Ids of 0 or below skip the delete entirely.
            if (expFinder.IdDetalleFactura > 0)
            {
                expDAO.DeleteException(expFinder);
            }
        }

        /// <summary>
        /// PhysicalDeleteRelationPrePackingList
        /// </summary>
        /// <param name="idInvoice">The folio of the invoice</param>
        /// <param name="idInvoiceDetail">The folio of the invoice detail</param>
        /// <returns></returns>
        public bool PhysicalDeleteRelationPrePackingList(int idInvoice, int idInvoiceDetail)
        {
            // Unlinks or deletes the pre-packing-list rows of an invoice line and reports the
            // outcome. It returns true when there are no rows or when any row was unlinked or
            // deleted. It returns false only when every row lacked a release detail and the line
            // counted as packaged.
            PrePackingListDetailFinder prePackingListDetailfinder = new PrePackingListDetailFinder();
            PrePackingListDetailDAL prePackingListDetailDAO = new PrePackingListDetailDAL();
            RelPrePackageContentInvoiceOrderDAL relationDAO = new RelPrePackageContentInvoiceOrderDAL();
            RelPrePackageContentInvoiceOrder relation = new RelPrePackageContentInvoiceOrder();
            bool containsInvoiceDetail = false;

            prePackingListDetailfinder.IdInvoiceDetail = idInvoiceDetail; //16092021 SET200156
            IList<PrePackingListDetail> lstPrePackingListDetail = prePackingListDetailDAO.Select(prePackingListDetailfinder);

            // The Select result is used without a null check, so the finder must return a list.
            if (lstPrePackingListDetail.Count > 0)
            {
                foreach (PrePackingListDetail prePackingListDetail in lstPrePackingListDetail)
                {
                    if (prePackingListDetail.IdReleaseDetail > 0)
                    {
                        // A row tied to a release detail is kept, but its invoice link is cleared.
                        // The matching package-content relation is then updated by order, invoice
                        // and release detail.
                        prePackingListDetailDAO.UpdateDeleteRelationInvoice(prePackingListDetail);

                        OrdenDetalleDAL orderDetailDAO = new OrdenDetalleDAL();
                        OrdenDetalle orderDetail = orderDetailDAO.Select(prePackingListDetail.IdDetalleOrden);

                        // When the order line isn't found, IdOrder keeps whatever the shared
                        // relation object already holds. That is its initial value on the first
                        // row, or the previous row's order on later rows, because the relation is
                        // created once outside the loop.
                        if (orderDetail != null)
                            relation.IdOrder = orderDetail.IdOrden;

                        relation.IdInvoice = idInvoice;
                        relation.IdReleaseDetail = prePackingListDetail.IdReleaseDetail;
                        relationDAO.UpdateDeleteInvoice(relation);

                        containsInvoiceDetail = true;
                    }
                    // Los detalles del packing list que ya estan empacados se dejan, porque aun no se ha creado la liberacion
                    // por lo tanto si elimino el arribo de factura, pierdo los detalles del packing list
                    else
                    {
                        // The packaged check uses the invoice line id rather than the row, so it
                        // gives the same answer for every unreleased row of this line.
                        if (prePackingListDetailDAO.IsPackagedItem(idInvoiceDetail) == false)
                        {
                            prePackingListDetailDAO.PhysicalDelete(prePackingListDetail.IdPrePackingListDetail);
                            containsInvoiceDetail = true;
                        }                            
                    }
                }
            }
            else
            {
                containsInvoiceDetail = true;
            }
                        
            return containsInvoiceDetail;
        }

        /// <summary>
        /// Reverses the effect of an invoice line on its purchase-order lines and releases, then
        /// deletes each link row. For each link, the linked quantity comes off the order line's
        /// CantidadOrden. When the link names a release detail, the converted amount also comes off
        /// the release detail's ReceivedQuantity, the release's FinalAccumulated and, if it is a
        /// different record, the latest matching release's FinalAccumulated.
        /// </summary>
        public void PhysicalDeleteRelationPurchaseOrdersDetail(int idDetail)
        {
            FacturaDetalleOrdenDetalleFinder invoicePartDetailPurchaseOrderDetailFinder = new FacturaDetalleOrdenDetalleFinder();
            invoicePartDetailPurchaseOrderDetailFinder.IdDetalleFactura = idDetail;

            IList<FacturaDetalleOrdenDetalle> lstInvoicePartDetailPurchaseOrderDetails = SelectInvoiceDetailOrderDetail(invoicePartDetailPurchaseOrderDetailFinder);

            foreach (FacturaDetalleOrdenDetalle invoiceDetailOrderDetail in lstInvoicePartDetailPurchaseOrderDetails)
            {
                OrdenDetalle orderDetail = SelectOrderDetail(invoiceDetailOrderDetail.IdPartesXOrdenCompra);
                // The order line is reduced in the link's own units before any conversion, so a
                // link of 4 takes 4 off CantidadOrden.
                orderDetail.CantidadOrden -= invoiceDetailOrderDetail.Cantidad;

                UpdateOrderDetail(orderDetail);

                //updating the release
                decimal quantity = invoiceDetailOrderDetail.Cantidad * (orderDetail.CantidadUMC / orderDetail.CantidadUMP);

                // The release amount is the link quantity scaled by CantidadUMC / CantidadUMP,
                // e.g. 4 x (12 / 1) = 48. A link whose IdReleaseDetail is 0 or below skips all
                // release updates.
                if (invoiceDetailOrderDetail.IdReleaseDetail > 0)
                {
                    ReleaseDetail releaseDetail = SelectReleaseDetail(invoiceDetailOrderDetail.IdReleaseDetail);
                    releaseDetail.ReceivedQuantity -= quantity;
                    UpdateReleaseDetail(releaseDetail);

                    Release release = SelectRelease(releaseDetail.IdRelease);
                    release.FinalAccumulated -= quantity;
                    UpdateRelease(release);

                    // The finder looks for the latest release sharing origin, destination, order
                    // line and type, and the first result is taken, so at least one must exist.
                    // When that latest release is the one just updated, it is not reduced a second
                    // time.
                    ReleaseFinder releaseFinder = new ReleaseFinder();
                    releaseFinder.LastRelease = true;
                    releaseFinder.IdOriginLocation = release.IdOriginLocation;
                    releaseFinder.IdDestinationLocation = release.IdDestinationLocation;
                    releaseFinder.IdOrderDetail = release.IdOrderDetail;
                    releaseFinder.Type = release.Type;
                    Release lastRelease = (SelectRelease(releaseFinder))[0];
                    if (lastRelease.IdRelease != release.IdRelease)
                    {
                        lastRelease.FinalAccumulated -= quantity;
                        UpdateRelease(lastRelease);
                    }
                }

                // The link row is deleted only after the quantities it contributed have been
                // subtracted, because those amounts are read from the link itself.
                PhysicalDeleteInvoiceDetailOrderDetail(invoiceDetailOrderDetail);
            }
        }

        /// <summary>
        /// Main delete path for a part line. It refuses with validation code 1BLL0047 when
        /// packing-list rows reference the line. Otherwise it removes the dependent rows and the
        /// line, but only when ExisteDetFacturaLigadoADetPedimento reports no link. If updateItem
        /// is true, it renumbers items when the invoice has an item range and recalculates the
        /// invoice from its reloaded lines.
        /// </summary>
        public void PhysicalDeletePartsDetails(int idInvoice, int idDetail, bool updateItem)
        {
            FacturaCompraDAL invoicePartsDAO = new FacturaCompraDAL();
            invoicePartsDAO.Map = this.mapper;

            FacturaCompra invoice = new FacturaCompra();
            FacturaDetalleCompra partDetail = new FacturaDetalleCompra();
            DetallePackingListDAL salesOrderGeneratedDAO = new DetallePackingListDAL();
            DetallePackingListFinder salesOrderGeneratedFinder = new DetallePackingListFinder();
            IList<DetallePackingList> lstRelations = null;
            FacturaDetalleDAL itemRangeDAO = new FacturaDetalleDAL();
            FacturaDetalle invoiceItemRange = new FacturaDetalle();
            // The item range is read before anything is deleted, so the ItemRange check below
            // reflects the invoice as it was.
            invoiceItemRange = itemRangeDAO.SelectItemsRange(idInvoice);

            salesOrderGeneratedFinder.IdDetalleFactura = idDetail;
            lstRelations = salesOrderGeneratedDAO.Select(salesOrderGeneratedFinder);
            if (lstRelations != null && lstRelations.Count > 0)
            {
                // This check runs before any delete, so a line referenced by packing-list rows is
                // left fully intact.
                SupplyTrackValidationException ste = new SupplyTrackValidationException("1BLL0047");
                throw ste;
            }

            LoginInfo mventLoginCopy = new LoginInfo();
            DetallePedimentoBLL detPedimentoBLLCopy = new DetallePedimentoBLL(mventLoginCopy);
            // When the line is linked, none of the deletes run, but the renumbering and
            // recalculation below still happen.
            if (!detPedimentoBLLCopy.ExisteDetFacturaLigadoADetPedimento(idDetail))
            {
                // Rows that reference the line are removed first and the line itself last, in
                // PhysicalDeletePartsDetail, so the line is not deleted while taxes, serials or
                // links still point at it.
                PhysicalDeleteRelationPurchaseOrdersDetail(idDetail); //Eliminar movimientos inventario 
                PhysicalDeletePartsTaxs(idDetail);
                PhysicalDeletePartSerialNumbers(idDetail);
                PhysicalDeleteRelationException(idDetail);
                LogicalDeleteDocumentReferenceRelation(idDetail);
                PhysicalDeletePartsDetail(idDetail);
            }

            // Renumbering needs both a positive ItemRange and updateItem true. The invoice id is
            // set on the range object before the update.
            if (invoiceItemRange.ItemRange > 0 && updateItem == true)
            {
                invoiceItemRange.IdFactura = idInvoice;
                itemRangeDAO.UpdateItemsEnumeration(invoiceItemRange);
            }

            try
            {
                invoice = invoicePartsDAO.Select(idInvoice);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
            // The invoice is reloaded after the deletes, so CalculateInvoice sees only the
            // remaining part and service lines. With updateItem false, the reload still happens
            // but nothing is recalculated.
            invoice.Detalles = SelectPartsDetails(idInvoice);
            invoice.DetallesServicios = SelectServiceDetails(idInvoice);
            if (updateItem == true)
                CalculateInvoice(invoice);
        }

        /// <summary>
        /// Loads one part line by id in the current Culture and fills in its serial numbers, taxes
        /// and purchase-order links. It returns the first match, or null when nothing matches. Each
        /// read failure rolls back a running session and rethrows with the failing class and
        /// method.
        /// </summary>
        public FacturaDetalleCompra SelectPartDetail(int idPartDetail)
        {
            IList<FacturaDetalleCompra> lstInvoicePartDetails = null;
            FacturaDetalleCompraDAL invoicePartDetailDAO = new FacturaDetalleCompraDAL();
            invoicePartDetailDAO.Map = this.mapper;
            FacturaDetalleFinder invoicePartDetailFinder = new FacturaDetalleFinder();
            PartModelSerialNumberFinder partModelSnFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumberDAL snDAO = new PartModelSerialNumberDAL();
            snDAO.Map = this.mapper;
            TaxDAL taxDAO = new TaxDAL();
            TaxFinder taxFinder = new TaxFinder();
            int type = -1;

            invoicePartDetailFinder.IdDetalle = idPartDetail;
            invoicePartDetailFinder.Culture = this.Culture;
            try
            {
                lstInvoicePartDetails = invoicePartDetailDAO.Select(invoicePartDetailFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Select;\n" + ex.Message);
            }
            // The loop runs over the Select result before the null check below, so the finder must
            // return a list. The check after the loop only chooses between the first element and
            // null.
            foreach (FacturaDetalleCompra invoicePartDetail in lstInvoicePartDetails)
            {
                partModelSnFinder.IdInvoiceDetail = invoicePartDetail.IdDetalleFactura;
                try
                {
                    invoicePartDetail.NumerosSerie = snDAO.Select(partModelSnFinder);
                }
                catch (Exception ex)
                {
                    if (mapper.IsSessionStarted)
                        this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Select;\n" + ex.Message);
                }

                taxFinder.IdFacturaDetalle = invoicePartDetail.IdDetalleFactura;
                try
                {
                    invoicePartDetail.Impuestos = taxDAO.Select(taxFinder);
                }
                catch (Exception ex)
                {
                    if (mapper.IsSessionStarted)
                        this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
                }

                invoicePartDetail.DetallesOrdenes = SelectRelationsPurchaseOrdersDetails(invoicePartDetail.IdDetalleFactura, type, false);
            }
            if (lstInvoicePartDetails != null && lstInvoicePartDetails.Count > 0)
                return lstInvoicePartDetails[0];
            else
                return null;
        }

        /// <summary>
        /// Wraps GetInvoiceDetailOrderDetail with a finder that filters only by the given detail
        /// id, and returns its list directly.
        /// </summary>
        public IList<FacturaDetalleOrdenDetalle> GetFacturaDetalleOrdenDetalle(int IdInvoiceServiceDetail)
        {
            FacturaDetalleOrdenDetalleFinder invoiceServiceDetailPurchaseOrderDetailFinder = new FacturaDetalleOrdenDetalleFinder();
            invoiceServiceDetailPurchaseOrderDetailFinder.IdDetalleFactura = IdInvoiceServiceDetail;
            IList<FacturaDetalleOrdenDetalle> lstRelations = GetInvoiceDetailOrderDetail(invoiceServiceDetailPurchaseOrderDetailFinder);
            return lstRelations;
        }

        /// <summary>
        /// Uses the same arithmetic as the part-line calculation, but for service lines: Importe is
        /// PrecioUnitario x Cantidad and relations are marked TipoDetalle true. Each tax relation
        /// joins a running session or gets its own transaction. The line update always calls
        /// BeginTransaction itself. A null or empty list returns 0.
        /// </summary>
        private decimal CalculateServicesDetails(IList<FacturaDetalleServicio> lstInvoiceServicesDetails)
        {
            FacturaDetalleServicioDAL invoiceServiceDetailDAO = new FacturaDetalleServicioDAL();
            RelFacturaDetalleTaxDAL invoicePartDetailTaxDAO = new RelFacturaDetalleTaxDAL();
            invoicePartDetailTaxDAO.Map = this.mapper;
            invoiceServiceDetailDAO.Map = this.mapper;
            decimal totalValue = 0;
            decimal tax;
            decimal taxOverTax;
            if (lstInvoiceServicesDetails != null && lstInvoiceServicesDetails.Count > 0)
            {
                RelFacturaDetalleTax relation;
                foreach (FacturaDetalleServicio invoicePartDetail in lstInvoiceServicesDetails)
                {
                    tax = 0m;
                    taxOverTax = 0m;
                    invoicePartDetail.Importe = invoicePartDetail.PrecioUnitario * invoicePartDetail.Cantidad;
                    if (invoicePartDetail.Impuestos != null) {
                        foreach (Tax tax1 in invoicePartDetail.Impuestos) {
                            relation = new RelFacturaDetalleTax();
                            if (!tax1.TaxOverTax) {
                                tax += tax1.Rate;
                            }
                            else {
                                taxOverTax += tax1.Rate;
                            }
                            relation.IdDetalleFactura = invoicePartDetail.IdDetalleFacturaServicio;
                            relation.IdTax = tax1.IdTax;
                            relation.TipoDetalle = true;
                            relation.Importe = invoicePartDetail.Importe * (tax1.Rate / 100);
                            try {
                                if (!mapper.IsSessionStarted)
                                {
                                    this.mapper.BeginTransaction();
                                    invoicePartDetailTaxDAO.Update(relation);
                                    this.mapper.CommitTransaction();
                                }
                                else{
                                    invoicePartDetailTaxDAO.Update(relation);
                                }
                            }
                            catch (Exception ex) {
                                // Rollback here happens only when a session is running, whereas
                                // the line update below rolls back unconditionally.
                                if (mapper.IsSessionStarted)
                                    this.mapper.RollBackTransaction();
                                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                            }
                        }
                    }
                    // Example: Importe 200.00 with an ordinary rate of 16 and a tax-over-tax rate
                    // of 5 gives Impuesto 32.00 and ImpuestoSobreImpuesto 1.60, so Total is 233.60
                    // and TotalImpuesto is 33.60.
                    invoicePartDetail.Impuesto = invoicePartDetail.Importe * (tax / 100);
                    invoicePartDetail.ImpuestoSobreImpuesto = invoicePartDetail.Impuesto * (taxOverTax / 100);
                    invoicePartDetail.Total = invoicePartDetail.Importe + invoicePartDetail.Impuesto + invoicePartDetail.ImpuestoSobreImpuesto;
                    invoicePartDetail.TotalImpuesto = invoicePartDetail.Impuesto + invoicePartDetail.ImpuestoSobreImpuesto;
                    totalValue += invoicePartDetail.Total;
                    try
                    {
                        this.mapper.BeginTransaction();
                        invoiceServiceDetailDAO.Update(invoicePartDetail);
                        this.mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        this.mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }

            return totalValue;
        }

        /// <summary>
        /// Service-line counterpart of CalculatePartsDetailsWithoutTransactions: the same
        /// recomputation and writes, with no transaction handling. Errors are rethrown without
        /// rollback, so the caller owns begin, commit and rollback.
        /// </summary>
        private decimal CalculateServicesDetailsWithoutTransactions(IList<FacturaDetalleServicio> lstInvoiceServicesDetails)
        {
            FacturaDetalleServicioDAL invoiceServiceDetailDAO = new FacturaDetalleServicioDAL();
            RelFacturaDetalleTaxDAL invoicePartDetailTaxDAO = new RelFacturaDetalleTaxDAL();
            invoicePartDetailTaxDAO.Map = this.mapper;
            invoiceServiceDetailDAO.Map = this.mapper;
            decimal totalValue = 0;
            decimal tempTaxValue;
            decimal tempTaxOverTaxValue;
            if (lstInvoiceServicesDetails != null && lstInvoiceServicesDetails.Count > 0)
            {
                RelFacturaDetalleTax relation;
                foreach (FacturaDetalleServicio invoicePartDetail in lstInvoiceServicesDetails)
                {
                    tempTaxValue = 0;
                    tempTaxOverTaxValue = 0;
                    invoicePartDetail.Importe = invoicePartDetail.PrecioUnitario * invoicePartDetail.Cantidad;
                    if (invoicePartDetail.Impuestos != null) {
                        foreach (Tax tax in invoicePartDetail.Impuestos) {
                            relation = new RelFacturaDetalleTax();
                            if (!tax.TaxOverTax)
                                tempTaxValue += tax.Rate;
                            else
                                tempTaxOverTaxValue += tax.Rate;

                            relation.IdDetalleFactura = invoicePartDetail.IdDetalleFacturaServicio;
                            relation.IdTax = tax.IdTax;
                            relation.TipoDetalle = true;
                            relation.Importe = invoicePartDetail.Importe * (tax.Rate / 100);
                            try {
                                invoicePartDetailTaxDAO.Update(relation);
                            }
                            catch (Exception ex) {
                                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                            }
                        }
                    }
                    invoicePartDetail.Impuesto = invoicePartDetail.Importe * (tempTaxValue / 100);
                    invoicePartDetail.ImpuestoSobreImpuesto = invoicePartDetail.Impuesto * (tempTaxOverTaxValue / 100);
                    invoicePartDetail.Total = invoicePartDetail.Importe + invoicePartDetail.Impuesto + invoicePartDetail.ImpuestoSobreImpuesto;
                    invoicePartDetail.TotalImpuesto = invoicePartDetail.Impuesto + invoicePartDetail.ImpuestoSobreImpuesto;
                    totalValue += invoicePartDetail.Total;
                    try {
                        invoiceServiceDetailDAO.Update(invoicePartDetail);
                    }
                    catch (Exception ex) {
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }

            return totalValue;
        }

        /// <summary>
        /// Deletes one service line in its own transaction, calling BeginTransaction without
        /// checking IsSessionStarted, unlike the part-line delete.
        /// </summary>
        private void PhysicalDeleteServicesDetail(int idDetail)
        {
            FacturaDetalleServicioDAL invoiceServiceDetailDAO = new FacturaDetalleServicioDAL();
            invoiceServiceDetailDAO.Map = this.mapper;

            try
            {
                this.mapper.BeginTransaction();
                invoiceServiceDetailDAO.PhysicalDelete(idDetail);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Looks up service-line document relations filtered by reference, service line, document
        /// id and document type together. On failure it rolls back unconditionally and rethrows
        /// with a Select location message.
        /// </summary>
        private IList<RelFacturaDetalleServicioDocumento> SelectRelationsDocuments(int idServiceDetail, int idTransportDocument, int typeDocument, string reference)
        {
            RelFacturaDetalleServicioDocumentoDAL relInvoicePurchaseOrderDAO = new RelFacturaDetalleServicioDocumentoDAL();
            relInvoicePurchaseOrderDAO.Map = this.mapper;
            RelFacturaDetalleServicioDocumentoFinder relInvoicePurchaseOrderFinder = new RelFacturaDetalleServicioDocumentoFinder();
            IList<RelFacturaDetalleServicioDocumento> lstRelations = null;

            relInvoicePurchaseOrderFinder.Referencia = reference;
            relInvoicePurchaseOrderFinder.IdDetalleServicio = idServiceDetail;
            relInvoicePurchaseOrderFinder.IdDocumento = idTransportDocument;
            relInvoicePurchaseOrderFinder.IdTipoDocumento = typeDocument;
            try
            {
                lstRelations = relInvoicePurchaseOrderDAO.Select(relInvoicePurchaseOrderFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelations;
        }

        /// <summary>
        /// This overload takes a ready-built finder, so the caller chooses which filters to set.
        /// Error handling is the same as the other overload.
        /// </summary>
        private IList<RelFacturaDetalleServicioDocumento> SelectRelationsDocuments(RelFacturaDetalleServicioDocumentoFinder finder)
        {
            RelFacturaDetalleServicioDocumentoDAL relInvoicePurchaseOrderDAO = new RelFacturaDetalleServicioDocumentoDAL();
            relInvoicePurchaseOrderDAO.Map = this.mapper;
            IList<RelFacturaDetalleServicioDocumento> lstRelations = null;

            try
            {
                lstRelations = relInvoicePurchaseOrderDAO.Select(finder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelations;
        }
        #endregion
    }
}
