/*
 * Reads and writes invoice detail lines for service purchase orders. Most read methods wrap a
 * single DAL call on the shared mapper. Some open a transaction and convert failures into
 * SupplyTrackUnhandledException after a rollback, while others only rewrap the DAL error message.
 * insertInvOrderDetailService computes tax from a percentage, stores the detail and its tax
 * relation, and links it to the order detail. InsertServiceInvoiceDetails builds such a line from
 * a purchase order detail and recalculates the invoice. It then raises the order detail's ordered
 * quantity.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class FacturaOrdenServicioBLL : GenericBLL<FacturaOrdenServicio, FacturaOrdenServicioDAL, int, FacturaOrdenServicio>
    {
        public FacturaOrdenServicioBLL(LoginInfo info) : base(info)
        {
        }

        /// <summary>
        /// Read inside a begin/commit pair. DAL errors are first rewrapped as a plain Exception
        /// naming the method, then rolled back and reported as unhandled with the login and request
        /// URL.
        /// </summary>
        public IList<FacturaOrdenServicio> selectServicesOrder(int idSupplier)
        {
            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            IList<FacturaOrdenServicio> list = new List<FacturaOrdenServicio>();
            dalobj.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    list = dalobj.selectServicesOrder(idSupplier);
                }
                catch (Exception ex)
                {
                    // Only the message of the DAL exception is kept in the new Exception; its type
                    // is not.
                    throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:selectServicesOrder;\n" + ex.Message);
                }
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
            return list;
        }

        /// <summary>
        /// Runs without a transaction, and a failure surfaces as a plain Exception carrying the DAL
        /// message rather than SupplyTrackUnhandledException.
        /// </summary>
        public IList<FacturaOrdenServicio> selectServicesOrderHeaders(FacturaOrdenServicio objFacturaOrdenServicioFinder)
        {
            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            IList<FacturaOrdenServicio> list = new List<FacturaOrdenServicio>();
            dalobj.Map = mapper;
            try
            {
                list = dalobj.selectServicesOrderHeaders(objFacturaOrdenServicioFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:selectServicesOrderHeaders;\n" + ex.Message);
            }
            return list;
        }

        public IList<FacturaOrdenServicio> selectOrderDetail(Int32 idOrder)
        {
            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            IList<FacturaOrdenServicio> list = new List<FacturaOrdenServicio>();
            dalobj.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    list = dalobj.selectOrderDetail(idOrder);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:selectOrderDetail;\n" + ex.Message);
                }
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
            return list;
        }

        public IList<FacturaOrdenServicio> SelectOrderDetails(FacturaOrdenServicio objFacturaOrdenServicioFinder)
        {

            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            IList<FacturaOrdenServicio> list = new List<FacturaOrdenServicio>();
            dalobj.Map = mapper;
            try
            {
                list = dalobj.SelectOrderDetails(objFacturaOrdenServicioFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:SelectOrderDetails;\n" + ex.Message);
            }
            return list;

        }

        /// <summary>
        /// Sums the quantities of every invoice service detail linked to the order detail through
        /// InvoiceXPurchaseOrder, skipping links whose detail is not found. For example, links to
        /// details of 2 and 3 units give 5, and no links give 0.
        /// </summary>
        private Decimal getInvoicedQty(Int32 idOrderDetail)
        {
            InvoiceXPurchaseOrderBLL bll = new InvoiceXPurchaseOrderBLL(li);
            InvoiceXPurchaseOrderFinder finder = new InvoiceXPurchaseOrderFinder();
            IList<InvoiceXPurchaseOrder> list = new List<InvoiceXPurchaseOrder>();
            InvoiceServiceDetail detail = new InvoiceServiceDetail();
            InvoiceServiceDetailBLL invBLL = new InvoiceServiceDetailBLL(li);
            Decimal qty = 0;
            finder.IdOrderDetail = idOrderDetail;
            list = bll.SelectService(finder);
            foreach (InvoiceXPurchaseOrder f in list)
            {
                detail = invBLL.Select(f.IdInvoiceDetail);
                if (detail != null)
                    qty += detail.Quantity;
            }

            return qty;
        }

        /// <summary>
        /// Loads one order detail in the current culture and starts its pending quantity at the
        /// full CantidadUMC, so nothing already invoiced is subtracted here.
        /// </summary>
        public FacturaOrdenServicio selectObjectOrderDetail(Int32 idOrderDetail)
        {
            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            FacturaOrdenServicio list = new FacturaOrdenServicio();
            FacturaOrdenServicio finderObj = new FacturaOrdenServicio();
            dalobj.Map = mapper;
            try
            {
                finderObj.IdOrderDetail = idOrderDetail;
                finderObj.Culture = culture;
                list = dalobj.selectObjectOrderDetail(finderObj);

                list.PendingQuantity = list.CantidadUMC;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:selectObjectOrderDetail;\n" + ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Stores the identifier returned by the DAL into IdInvoiceDetail before commit, so the
        /// caller's object carries the new key as well as the return value.
        /// </summary>
        public override int Insert(FacturaOrdenServicio obj)
        {
            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            dalobj.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    obj.IdInvoiceDetail = dalobj.Insert(obj);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:insertInvoiceDetail;\n" + ex.Message);
                }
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
            return obj.IdInvoiceDetail;
        }

        /// <summary>
        /// Inserts a service detail line and returns its new identifier. When IdTax is positive,
        /// obj.Tax enters as a percentage and is replaced by the tax amount, so the same object
        /// must not be passed twice. Total and TotalServCurrency are then recomputed; without a tax
        /// they are kept as given.
        /// </summary>
        public Int32 insertInvOrderDetailService(FacturaOrdenServicio obj)
        {
            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            dalobj.Map = mapper;
            Int32 idInvDetServ;
            try
            {
                try
                {
                    if (obj.IdTax > 0)
                    {
                        // Example: Amount 50, Quantity 4 and Tax 16 give a base of 200, a rate of
                        // 0.16 and a tax of 32. Total becomes 232, and TotalServCurrency stays at
                        // the 200 without tax.
                        Decimal cantidad = (obj.Amount * obj.Quantity);

                        Decimal dTax = obj.Tax / 100;
                        Decimal dTaxTotal = (cantidad) * dTax;
                        obj.Tax = dTaxTotal;
                        obj.Total = cantidad + obj.Tax; //Incluye Cantidad + Impuesto
                        obj.TotalServCurrency = cantidad; //NO incluye Impuesto
                    }

                    // The transaction covers only the detail insert; the tax relation and the
                    // order link that follow run in transactions of their own.
                    mapper.BeginTransaction();
                    idInvDetServ = dalobj.insertInvDetService(obj);
                    mapper.CommitTransaction();
                    obj.IdInvoiceDetailService = idInvDetServ;
                    if (obj.IdTax > 0)
                    {
                        InsertRelationTaxes(obj);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:insertInvoiceDetail;\n" + ex.Message);
                }
                //Inserta en la relación de detalle de servicio - detalle de facturas - orden de servicio
                if (obj.IdOrderDetail > 0)
                {
                    // When the line comes from an order detail, the service detail is linked to it
                    // through FacturaDetalleServicioBLL, using its own login-scoped BLL.
                    FacturaDetalleServicioBLL bll = new FacturaDetalleServicioBLL(li);
                    bll.InsertFacturaServicioXOrdenServicio(obj.IdOrderDetail, idInvDetServ);//Inserta en la relación 
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                // Errors raised inside the inner block arrive here as a plain Exception, so they
                // are logged as unhandled after a rollback attempt.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return idInvDetServ;
        }

        /// <summary>
        /// Same transaction and error pattern as selectOrderDetail, calling the DAL's premium
        /// variant.
        /// </summary>
        public IList<FacturaOrdenServicio> selectOrderDetailPremium(Int32 idOrder)
        {
            FacturaOrdenServicioDAL dalobj = new FacturaOrdenServicioDAL();
            IList<FacturaOrdenServicio> list = new List<FacturaOrdenServicio>();
            dalobj.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    list = dalobj.selectOrderDetailPremium(idOrder);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:selectOrderDetail;\n" + ex.Message);
                }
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
            return list;
        }


        /// <summary>
        /// Creates a service invoice line from a purchase order detail. The line takes the
        /// invoice's currency, conversion factor and exchange rate, the first service matching the
        /// part, the purchase's unit price and quantity, and a zero tax. The method then
        /// recalculates the invoice and adds the purchased quantity to the order detail.
        /// </summary>
        public void InsertServiceInvoiceDetails(Int32 idInvoice, FacturaDetalleCompra invoicePurchase, FacturaDetalleOrdenDetalle purchase)
        {
            FacturaOrdenServicio ord = new FacturaOrdenServicio();
            FacturaBLL bll = new FacturaBLL(li);
            Factura invoice = new Factura();
            OrdenDetalleBLL orderdetBLL = new OrdenDetalleBLL(li);
            OrdenDetalleDAL orderdetDal = new OrdenDetalleDAL();
            orderdetDal.Map = mapper;
            OrdenDetalle orderDet = new OrdenDetalle();
            ServiceBLL servBLL = new ServiceBLL(li);
            Service servFinder = new Service();
            Service service = new Service();

            invoice = bll.Select(idInvoice);
            orderDet = orderdetBLL.Select(purchase.IdPartesXOrdenCompra);
            servFinder.IdParte = orderDet.IdParte;
            // The part's services must contain at least one entry; the first one supplies the
            // service and annex identifiers.
            service = servBLL.Select(servFinder)[0];

            ord.IdOrderDetail = purchase.IdPartesXOrdenCompra;
            ord.IdInvoice = idInvoice;
            ord.Item = orderDet.Item;
            ord.IdService = service.IdServicio;
            ord.Amount = invoicePurchase.PrecioUnitario;
            ord.Quantity = purchase.Cantidad;
            ord.Tax = 0;
            // Without tax, Total and TotalServCurrency are both price times quantity: a price of
            // 12.5 for 4 units gives 50.
            ord.Total = (ord.Amount * ord.Quantity);
            ord.IdAnexo = service.IdAnexo;
            ord.IdCurrency = invoice.IdMoneda;
            ord.CurrencyConversion = invoice.FactorMoneda;
            ord.ExchangeRate = invoice.TipoCambio;
            ord.TotalServCurrency = ord.Total;

            insertInvOrderDetailService(ord);
            // The invoice is reloaded through FacturaCompraBLL after the insert, so the
            // recalculation includes the new line.
            new FacturaCompraBLL(li).CalculateInvoice(new FacturaCompraBLL(li).Select(idInvoice));

            //Actualizar la cantidad de la orden detalle
            orderDet.CantidadOrden += purchase.Cantidad;
            try
            {
                // Example: CantidadOrden 10 plus a purchase of 3 stores 13. The update is separate
                // from the earlier inserts, so a failure here leaves the invoice line in place.
                mapper.BeginTransaction();
                orderdetDal.Update(orderDet);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:OrdenDetalleDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Adds the tax relation for a service detail unless one of type 1 already links that
        /// detail to that tax, so repeated calls do not duplicate it. The query and the insert each
        /// run in their own transaction.
        /// </summary>
        private void InsertRelationTaxes(FacturaOrdenServicio objFacturaOrdenServicio)
        {
            RelFacturaDetalleTaxDAL LcalDAL = new RelFacturaDetalleTaxDAL();
            LcalDAL.Map = mapper;
            RelFacturaDetalleTax LcalObjRELFacturaDetalleTAX = new RelFacturaDetalleTax();
            RelFinder objFinder = new RelFinder();
            IList<RelFacturaDetalleTax> objRelFacturaDetalleses = null;
            try
            {
                objFinder.Type = 1;
                objFinder.MainId = objFacturaOrdenServicio.IdInvoiceDetailService;
                objFinder.SecondaryId = objFacturaOrdenServicio.IdTax;
                mapper.BeginTransaction();
                objRelFacturaDetalleses = LcalDAL.Select(objFinder);
                mapper.CommitTransaction();


                // A relation is created only when the lookup finds none.
                if (objRelFacturaDetalleses.Count == 0)
                {
                    LcalObjRELFacturaDetalleTAX.IdDetalleFactura = objFacturaOrdenServicio.IdInvoiceDetailService;
                    LcalObjRELFacturaDetalleTAX.IdTax = objFacturaOrdenServicio.IdTax;
                    // Importe receives obj.Tax, which insertInvOrderDetailService has already
                    // turned from a percentage into an amount, and TipoDetalle true marks it as a
                    // service line.
                    LcalObjRELFacturaDetalleTAX.Importe = objFacturaOrdenServicio.Tax;
                    LcalObjRELFacturaDetalleTAX.TipoDetalle = true;//Proviene de servicios de una OC

                    mapper.BeginTransaction();
                    LcalDAL.Insert(LcalObjRELFacturaDetalleTAX);
                    mapper.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaOrdenServicioBLL.cs; Class:FacturaOrdenServicioDAL; Method:insertInvoiceDetail;\n" + ex.Message);
            }
        }
    }
}
