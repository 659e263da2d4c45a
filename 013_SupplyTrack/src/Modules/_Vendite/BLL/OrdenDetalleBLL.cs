/*
 * Business rules for order detail lines used by both purchase and sales orders: thin query
 * wrappers over OrdenDetalleDAL, transactional insert and update methods, and an XML web-service
 * import path. Imports run in two steps per order: ValidXMLOrderDetailPO or ValidXMLOrderDetailSO
 * reads each Detail element, resolves ids, writes LogText entries into its Log child and returns
 * parsed lines, which InsertDetailPO or InsertDetailSO then write. Write methods point the DAL's
 * Map at the inherited mapper and wrap the DAL call in Begin/Commit, rolling back while a session
 * is open. Two AddDetail methods copy a line into the opposite order type, either as a check or
 * for real.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Events;
using IBatisNet.DataMapper.Exceptions;
using SupplyTrack.Clases;
using SupplyTrack.Resources;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Every method creates its own OrdenDetalleDAL; the ones that must share this object's mapper
    /// session assign Map from the inherited mapper before calling it. Helper BLLs for orders,
    /// parts, locations, units and invoices are built per call with the same li as this instance.
    /// Each call therefore starts from fresh helper objects.
    /// </summary>
    public class OrdenDetalleBLL : GenericBLL<OrdenDetalle, OrdenDetalleDAL, int, OrdenDetalleFinder>
    {
        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">LoginInfo</param>
        public OrdenDetalleBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion

        /// <summary>
        /// Reads the lines that match the finder inside a transaction of its own; callers in this
        /// class set IdOrden and Item. A SupplyTrackException is rolled back and rethrown
        /// unchanged. Any other exception is rolled back and wrapped in
        /// SupplyTrackUnhandledException together with the connection, login and current request
        /// URL. Building that wrapper reads HttpContext.Current.Request, so this path needs a live
        /// web request. Outside one, the wrapping step itself throws NullReferenceException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<OrdenDetalle> SelectByItem(OrdenDetalleFinder param)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            myDAL.Map = this.mapper;
            IList<OrdenDetalle> myGenList = null;
            try
            {
                // This read begins and commits its own transaction. The AddDetail methods call it
                // before they insert or update, so that lookup is already committed when their
                // writes start.
                this.mapper.BeginTransaction();
                myGenList = myDAL.SelectByItem(param);
                this.mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The IsSessionStarted check keeps RollBackTransaction from being called when the
                // mapper reports no open session. For example, a failure raised before
                // BeginTransaction completed skips the rollback.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                // The original exception is kept as the inner exception of the wrapper, so callers
                // can still reach the DAL or mapper error through it.
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return myGenList;
        }


        /// <summary>
        /// Passes the finder straight to the DAL and returns its int unchanged. No transaction is
        /// opened here, and no result check is made.
        /// </summary>
        public int getOnlyIdParte(OrdenDetalleFinder param)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            int retorna = myDAL.getOnlyIdParte (param);
            return retorna;
        }

        /// <summary>
        /// Inserts one detail line inside one transaction. The steps are: the optional comment
        /// block, then the row itself, then a part-model check that raises a missing-code event
        /// when the part's IdFraccion is below zero. Returns whatever DAL.InsertOrderDetail
        /// returns. On any exception the transaction is rolled back and the same exception is
        /// rethrown, so the initial 0 is never handed back after a failure. The attribute marks the
        /// method as the Insert method for designer-bound data sources.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int InsertOrderDetail(OrdenDetalle orderDetail)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            myDAL.Map = this.mapper;
            int myGen = 0;
            // The comment block is written through its own BLL while this method's transaction is
            // open. It only receives CommentText.
            CommentBlockBLL myCommentBlockBLL = new CommentBlockBLL(this.li);
            CommentBlock myCommentBlock = new CommentBlock();
            try
            {
                this.mapper.BeginTransaction();
                #region Insert comments
                //Insert comments
                int idCommentBlock = -1;
                // Comments must not be null: reading Length on null throws NullReferenceException,
                // which the catch below turns into a rollback and rethrow. An empty string skips
                // the comment block entirely and leaves IdCommentBlock at whatever the caller had
                // set.
                if (orderDetail.Comments.Length > 0)
                {
                    myCommentBlock.CommentText = orderDetail.Comments;
                    idCommentBlock = myCommentBlockBLL.InsertCommentBlock(myCommentBlock);
                    // A non-positive id from InsertCommentBlock is mapped to -1 before the row is
                    // written. For example, a returned 0 stores -1, and a returned 57 stores 57.
                    orderDetail.IdCommentBlock = (idCommentBlock > 0) ? idCommentBlock : -1;
                }
                #endregion
                #region insert order detail
                // The row is inserted after the comment block so that IdCommentBlock already holds
                // the new id when the DAL writes the line.
                myGen = myDAL.InsertOrderDetail(orderDetail);
                //Trigger to know if fraccion exist
                OrdenBLL newOrderBLL = new OrdenBLL(this.li);
                //Get if it's Sale or Purchase
                if (!newOrderBLL.Select(orderDetail.IdOrden).Compra)
                {
                    // A line whose IdParte is 0 or below skips the part-model lookup and raises no
                    // event. This guard appears the same way in both branches.
                    if (orderDetail.IdParte > 0)
                    {
                        ParteModeloBLL newParteModeloBLL = new ParteModeloBLL(this.li);
                        ParteModelo newPartModel = newParteModeloBLL.Select(orderDetail.IdParte);
                        // The trigger is IdFraccion below zero on the part model; 0 and positive
                        // values count as present. The event object is created in a using block,
                        // given only the sales order id, and disposed when the block ends.
                        if (newPartModel.IdFraccion < 0)
                        {
                            using (SalesOrderMissingHTSCode ev = new SalesOrderMissingHTSCode())
                            {
                                ev.IdSalesOrder = orderDetail.IdOrden;
                            }
                        }
                    }
                }
                else
                {
                    // This branch runs when the order's Compra flag is true. The test is the same
                    // as in the other branch, but PurchaseOrderMissingHTSCode is raised and the
                    // order id goes into IdPurchaseOrder instead of IdSalesOrder.
                    if (orderDetail.IdParte > 0)
                    {
                        ParteModeloBLL newParteModeloBLL = new ParteModeloBLL(this.li);
                        ParteModelo newPartModel = newParteModeloBLL.Select(orderDetail.IdParte);
                        if (newPartModel.IdFraccion < 0)
                        {
                            using (PurchaseOrderMissingHTSCode ev = new PurchaseOrderMissingHTSCode())
                            {
                                ev.IdPurchaseOrder = orderDetail.IdOrden;
                            }
                        }
                    }
                }
                #endregion
                // The commit happens only after the order and part lookups. A failure in either of
                // them therefore rolls back the inserted row and any comment block written in this
                // transaction.
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                // The caught exception object itself is rethrown, so callers see the DAL or lookup
                // exception type rather than a SupplyTrack wrapper.
                throw ex;
            }
            return myGen;
        }

        /// <summary>
        /// A transactional wrapper around DAL.UpdateCantidadUmpUmc. Unlike UpdateOrderDetail, it
        /// runs no part-model check and raises no event. Any failure rolls back and rethrows the
        /// same exception.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateCantidadUmpUmc(OrdenDetalle gen)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            myDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                myDAL.UpdateCantidadUmpUmc(gen);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Updates one line, then repeats the part-model check from InsertOrderDetail, raising the
        /// sales or purchase missing-code event when IdFraccion is below zero. Unlike the insert,
        /// no comment block is created here. The order and part lookups run before the commit, so
        /// an error in either also undoes the update. InsertDetailPO, InsertDetailSO and both
        /// AddDetail methods reach their update path through this method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateOrderDetail(OrdenDetalle gen)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            myDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                myDAL.UpdateOrderDetail(gen);
                //Trigger to know if fraccion exist
                OrdenBLL newOrderBLL = new OrdenBLL(this.li);
                //Get if it's Sale or Purchase
                if (!newOrderBLL.Select(gen.IdOrden).Compra)
                {
                    // Same IdParte guard as in InsertOrderDetail: a line with a part id of 0 or
                    // below raises no event, whatever its order type.
                    if (gen.IdParte > 0)
                    {
                        ParteModeloBLL newParteModeloBLL = new ParteModeloBLL(this.li);
                        ParteModelo newPartModel = newParteModeloBLL.Select(gen.IdParte);
                        if (newPartModel.IdFraccion < 0)
                        {
                            using (SalesOrderMissingHTSCode ev = new SalesOrderMissingHTSCode())
                            {
                                ev.IdSalesOrder = gen.IdOrden;
                            }
                        }
                    }
                }
                else
                {
                    // The purchase branch is selected by Compra being true. Only the event type
                    // and the property that receives IdOrden differ from the branch above.
                    if (gen.IdParte > 0)
                    {
                        ParteModeloBLL newParteModeloBLL = new ParteModeloBLL(this.li);
                        ParteModelo newPartModel = newParteModeloBLL.Select(gen.IdParte);
                        if (newPartModel.IdFraccion < 0)
                        {
                            using (PurchaseOrderMissingHTSCode ev = new PurchaseOrderMissingHTSCode())
                            {
                                ev.IdPurchaseOrder = gen.IdOrden;
                            }
                        }
                    }
                }
                //END
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// A transactional wrapper around DAL.UpdateOrderDetailService, with no part-model check
        /// and no DataObjectMethod attribute. A failure rolls back and rethrows the original
        /// exception.
        /// </summary>
        public virtual void UpdateOrderDetailService(OrdenDetalle gen)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            myDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                myDAL.UpdateOrderDetailService(gen);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        //This method is used to get IdOrderDetail from PartNumber
        public int SelectIdOrderDetailByItemAndOrdernumber(string PartNumber, string NumeroOrdenCompra)
        {
            // Searches by NumeroPartePlanta and order number and returns IdPartesXOrdenCompra of
            // the first matching row. When nothing matches it throws a plain Exception with
            // "Invalid Order", so the -1 start value is never returned.
            // SelectIdOrderDetailByItemOrdernumber below is the variant that returns -1 on a miss.
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            OrdenDetalleFinder myFinderOrdenDetalle = new OrdenDetalleFinder();
            IList<OrdenDetalle> myList = new List<OrdenDetalle>();
            int retorna = -1;
            myFinderOrdenDetalle.NumeroPartePlanta = PartNumber;
            myFinderOrdenDetalle.NumeroOrden = NumeroOrdenCompra;
            myList = myDAL.SelectIdOrderDetailByItemAndOrdernumber(myFinderOrdenDetalle);
            if (myList.Count > 0)
                retorna = myList[0].IdPartesXOrdenCompra;
            else
                throw new Exception("Invalid Order");
            return retorna;
        }

        //This method is used to get IdOrderDetail from PartNumber
        public int SelectIdOrderDetailByItemAndOrdernumber(string PartNumber, string NumeroOrdenCompra, string Company)
        {
            // Same lookup, limited to one company. ValidCompany turns the company text into an id,
            // and -1 means unknown. Both failures throw SupplyTrackValidationException with the
            // input echoed in the message. For example, order 4500 with part ABC and no rows gives
            // "Invalid Order: #4500, has no details for part: ABC".
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            OrdenDetalleFinder myFinderOrdenDetalle = new OrdenDetalleFinder();
            IList<OrdenDetalle> myList = new List<OrdenDetalle>();
            int retorna = -1;
            // The company is checked before any DAL call. An unknown company throws even if the
            // order and part would otherwise have matched.
            int idCompany = WebServiceValidation.ValidCompany(Company);
            if (idCompany!=-1)
            {
                myFinderOrdenDetalle.NumeroPartePlanta = PartNumber;
                myFinderOrdenDetalle.NumeroOrden = NumeroOrdenCompra;
                myFinderOrdenDetalle.IdCompania = idCompany;
                myList = myDAL.SelectIdOrderDetailByItemAndOrdernumber(myFinderOrdenDetalle);
                if (myList.Count > 0)
                    retorna = myList[0].IdPartesXOrdenCompra;
                else
                    throw new SupplyTrackValidationException("Invalid Order: #" + NumeroOrdenCompra + ", has no details for part: " + PartNumber);
            }
            else
            {
                throw new SupplyTrackValidationException("Invalid Company, company not exists: " + Company);
            }
            return retorna;
        }

        //This method is used to get IdOrder from PartNumber
        public int SelectIdOrderByOrdernumber(string PartNumber, string NumeroOrdenCompra)
        {
            // Runs the same DAL query as the two-argument SelectIdOrderDetailByItemAndOrdernumber.
            // It returns the header IdOrden of the first row instead of the line id. When nothing
            // matches it throws "Invalid Order".
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            OrdenDetalleFinder myFinderOrdenDetalle = new OrdenDetalleFinder();
            IList<OrdenDetalle> myList = new List<OrdenDetalle>();
            int retorna = -1;
            myFinderOrdenDetalle.NumeroPartePlanta = PartNumber;
            myFinderOrdenDetalle.NumeroOrden = NumeroOrdenCompra;
            myList = myDAL.SelectIdOrderDetailByItemAndOrdernumber(myFinderOrdenDetalle);
            if (myList.Count > 0)
                retorna = myList[0].IdOrden;
            else
                throw new Exception("Invalid Order");
            return retorna;
        }

        /// <summary>
        /// Searches by Item number instead of part number and returns -1 when nothing matches
        /// rather than throwing. For example, asking for Item 20 on an order that only has items 10
        /// and 30 returns -1.
        /// </summary>
        public int SelectIdOrderDetailByItemOrdernumber(int Item, string NumeroOrdenCompra)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            OrdenDetalleFinder myFinderOrdenDetalle = new OrdenDetalleFinder();
            IList<OrdenDetalle> myList;
            int ReturnValue = -1;
            myDAL.Map = this.mapper;
            myFinderOrdenDetalle.Item = Item;
            myFinderOrdenDetalle.NumeroOrden = NumeroOrdenCompra;
            myList = myDAL.SelectIdOrderDetailByItemAndOrdernumber(myFinderOrdenDetalle);
            if (myList.Count > 0)
                ReturnValue = myList[0].IdPartesXOrdenCompra;
            return ReturnValue;
        }

        /// <summary>
        /// Returns the whole first matching row, or null when nothing matches. Both XML validators
        /// call this with order number, item and company, and treat a non-null result as an
        /// existing line that switches them to update mode.
        /// </summary>
        public OrdenDetalle SelectIdOrderDetailByItemAndOrdernumber(OrdenDetalleFinder finderOrdenDetalle)
        {
            OrdenDetalleDAL oOrderDetalleDAL = new OrdenDetalleDAL();
            oOrderDetalleDAL.Map = this.mapper;
            IList<OrdenDetalle> myList = oOrderDetalleDAL.SelectIdOrderDetailByItemAndOrdernumber(finderOrdenDetalle);
            if (myList.Count > 0)
                return myList[0];
            else
                return null;
        }

        /// <summary>
        /// Returns the DAL list exactly as produced, possibly empty; this method adds no filtering
        /// or ordering.
        /// </summary>
        public IList<OrdenDetalle> SelectIdByNumber(OrdenDetalleFinder finderOrdenDetalle)
        {
            OrdenDetalleDAL oOrderDetalleDAL = new OrdenDetalleDAL();
            oOrderDetalleDAL.Map = this.mapper;
            OrdenDetalle oOrdenDetalle = new OrdenDetalle();
            IList<OrdenDetalle> OrderDetail = oOrderDetalleDAL.SelectIdByNumber(finderOrdenDetalle);
            return OrderDetail;
        }

        /// <summary>
        /// Returns the first row the DAL finds for the values on finderOrdenDetalle, or null when
        /// there is none.
        /// </summary>
        public OrdenDetalle SelectDetailOrder(OrdenDetalle finderOrdenDetalle)
        {
            OrdenDetalleDAL oOrderDetalleDAL = new OrdenDetalleDAL();
            oOrderDetalleDAL.Map = this.mapper;
            OrdenDetalle oOrdenDetalle = new OrdenDetalle();
            IList<OrdenDetalle> OrderDetail = oOrderDetalleDAL.SelectDetailOrder(finderOrdenDetalle);
            if (OrderDetail.Count > 0)
            {
                return OrderDetail[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Only IdPartesXOrdenCompra is set on the finder, so the DAL query is keyed by that single
        /// line id. The DAL result is returned as is.
        /// </summary>
        public OrdenDetalle SelectObjectOrdenWithAvailableQty(int IdPartesXOrdenCompra)
        {
            OrdenDetalleFinder myFinder = new OrdenDetalleFinder();
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            myFinder.IdPartesXOrdenCompra = IdPartesXOrdenCompra;
            myDAL.Map = this.mapper;
            return myDAL.SelectObjectOrdenWithAvailableQty(myFinder);
        }

        /// <summary>
        /// A transactional wrapper around DAL.UpdateModificationDate. The timestamp comes from the
        /// caller's object; this method does not set one.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateModificationDate(OrdenDetalle order)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            myDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                myDAL.UpdateModificationDate(order);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Makes the same DAL call as SelectDetailOrder, but a miss returns the empty OrdenDetalle
        /// created above instead of null. Callers can therefore read its properties without a null
        /// check.
        /// </summary>
        public OrdenDetalle SelectDetalleOrder(OrdenDetalle finderOrdenDetalle)
        {
            OrdenDetalleDAL oOrderDetalleDAL = new OrdenDetalleDAL();
            oOrderDetalleDAL.Map = this.mapper;
            OrdenDetalle oOrdenDetalle = new OrdenDetalle();
            IList<OrdenDetalle> OrderDetail = oOrderDetalleDAL.SelectDetailOrder(finderOrdenDetalle);
            if (OrderDetail.Count > 0)
            {
                return OrderDetail[0];
            }
            else
            {
                // On a miss, the returned object holds only the values that OrdenDetalle's
                // constructor sets.
                return oOrdenDetalle;
            }
        }

        /// <summary>
        /// Passes the finder through with Map set from this object's mapper and returns the DAL
        /// list unchanged.
        /// </summary>
        public IList<OrdenDetalle> SelectAllDetailsById(OrdenDetalleFinder finderOrdenDetalle)
        {
            OrdenDetalleDAL oOrderDetalleDAL = new OrdenDetalleDAL();
            oOrderDetalleDAL.Map = this.mapper;
            OrdenDetalle oOrdenDetalle = new OrdenDetalle();
            IList<OrdenDetalle> OrderDetails = oOrderDetalleDAL.SelectAllDetailsById(finderOrdenDetalle);
            return OrderDetails;
        }

        /// <summary>
        /// A single-object lookup handed directly to the DAL. The values on obj act as the filter.
        /// </summary>
        public OrdenDetalle SelectByOrdenItemParte(OrdenDetalle obj)
        {
            OrdenDetalleDAL CierresaDAL = new OrdenDetalleDAL();
            return CierresaDAL.SelectByOrdenItemParte(obj);
        }

        #region Eliminar relación de Cotización con orden de venta
        /// <summary>
        /// Removes the quote link of one detail line inside a transaction. The inner catch turns
        /// any DAL error, including a SupplyTrackException, into a plain Exception. As a result,
        /// the SupplyTrackException handler below only sees failures from BeginTransaction or
        /// CommitTransaction. DAL errors land in the general handler, where they are rolled back
        /// and come out wrapped in SupplyTrackUnhandledException.
        /// </summary>
        public void DeleteRelQuoteOrderDetail(OrdenDetalle obj)
        {
            //Declaracion de variables
            OrdenDetalleDAL MyDOA = new OrdenDetalleDAL();
            MyDOA.Map = mapper;
            Exception ex;

            try
            {
                // Requerimos iniciar una transaccion Session Factory
                mapper.BeginTransaction();
                try
                {
                    MyDOA.DeleteRelQuoteOrderDetail(obj);
                }
                catch (Exception exc)
                {
                    ex = exc;
                    // The DAL error survives only as text: its Message is appended after a header
                    // that names the tier, class and method, and the exception is not passed on as
                    // InnerException.
                    throw new Exception("Error - Tier:DAL; Location:OrdenDetalleBLL.cs; Class:OrdenDetalleDAL; Method:DeleteRelQuoteOrderDetail;\n"
                        + ex.Message);
                }
                // Ok, commit the transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw stEx;
            }
            catch (Exception eex)
            {
                ex = eex;
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // This wrapping reads HttpContext.Current.Request, so it requires a live web
                // request, just as SelectByItem does.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion

        #region Method AddDetailSalesOrderByDetailPurchaseOrder

        /// <summary>
        /// Add Order Detail for a Sales Order by Detail from Purchase Order
        /// </summary>
        /// <param name="ordenCompraDetalle">Purchase order detail information</param>
        /// <param name="companyNumber">Company number</param>
        /// <param name="customerNumber">Customer number</param>
        /// <param name="customerMaterialNumber">Customer material number</param>
        /// <param name="validate">Flag to validate or insert</param>
        /// <returns>True if Error, False if not</returns>
        public bool AddDetailSalesOrderByDetailPurchaseOrder(OrdenDetalle ordenCompraDetalle, string companyNumber, string customerNumber, string customerMaterialNumber, bool validate)
        {
            //initialize objects 
            NumberERPBLL numberERPBLL = new NumberERPBLL(base.li);
            // Copies one purchase-order line into the matching sales order. With validate true it
            // only checks: company, customer ERP mapping, customer location and part are resolved,
            // and an existing line is compared with its first invoice detail. In that mode no
            // sales order is looked up and nothing is written. With validate false it also
            // resolves the sales order, requires it to be active, and inserts or updates the line.
            // Each failed check sets blError, which is returned, so true means a problem was
            // found.
            OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(base.li);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(base.li);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(base.li);
            UbicacionFinder ubicacionFinder = new UbicacionFinder();

            Ubicacion ubicacion = new Ubicacion();
            OrdenVenta ordenVenta;
            OrdenDetalle ordenDetalle = new OrdenDetalle();
            OrdenDetalleFinder finderOrdenDetalle;
            IList<OrdenDetalle> listaDetalle;
            FacturaDetalleFinder priceFinder;
            IList<FacturaDetalle> priceList;
            FacturaDetalle priceDetail;
            NumberERP numberERP = new NumberERP();
            NumberERPFinder numberERPFinder = new NumberERPFinder();
            // updateOrInsert true means insert. It flips to false once SelectByItem finds a row
            // with this order and item.
            bool updateOrInsert = true;
            int Id;
            bool blError = false;

            //get company
            ubicacion = ubicacionBLL.SelectObjLocationByNumber(companyNumber, "C");

            // SelectObjLocationByNumber signals an unknown company with IdEntidad -1. Any other
            // value counts as found.
            if (ubicacion.IdEntidad != -1)
            {
                //Get customerId
                numberERPFinder.IdCompany = ubicacion.IdEntidad;
                numberERPFinder.NumberInERP = customerNumber;
                // NumberERP is looked up by the company id just resolved plus the customer number
                // from the purchase side. A null result ends the method with blError true.
                numberERP = numberERPBLL.SelectNumberERP(numberERPFinder);

                if (numberERP != null)
                {

                    //********************************************************************
                    //Validate IdCompany
                    string cbsCompany;
                    // The company that owns the sales order comes from NumberLocation when it has
                    // text, otherwise from NumberCompany. For example, an empty NumberLocation and
                    // NumberCompany "200" means company number "200" is resolved next.
                    if (!string.IsNullOrEmpty(numberERP.NumberLocation))
                        cbsCompany = numberERP.NumberLocation;
                    else
                        cbsCompany = numberERP.NumberCompany;
                    // partCompany is captured now because numberERP is replaced by a later lookup.
                    // The part is validated against this company number, not against the record
                    // found later.
                    string partCompany = numberERP.NumberCompany;
                    ubicacion = ubicacionBLL.SelectObjLocationByNumber(cbsCompany, "C");
                    // Id becomes the sales company's entity id and is stored as IdCompania on the
                    // new line. A value of -1 ends the checks with an error.
                    Id = ubicacion.IdEntidad;
                    //if is not success order, add
                    if (Id == -1)
                    {
                        blError = true;
                    }
                    else
                    {
                        //set id
                        ordenDetalle.IdCompania = Id;
                        numberERPFinder = new NumberERPFinder();
                        numberERPFinder.IdCompany = (int)ordenDetalle.IdCompania; ;
                        numberERPFinder.NumberCompany = companyNumber;
                        // Looks up companyNumber as a company number under the sales company. When
                        // that returns null, the next block retries it as a location number.
                        numberERP = numberERPBLL.SelectNumberERPByCompany(numberERPFinder);
                        //Obtenemos el valor CustomerId
                        if (numberERP == null)
                        {

                            numberERPFinder = new NumberERPFinder();
                            numberERPFinder.IdCompany = (int)ordenDetalle.IdCompania; ;
                            numberERPFinder.NumberLocation = companyNumber;
                            // numberERP must be non-null after this fallback, because the next
                            // step reads its NumberInERP as the customer number.
                            numberERP = numberERPBLL.SelectNumberERPByLocation(numberERPFinder);
                        }

                        //Validate CustomerID
                        int ILocation = -1;
                        // ValidChildEntity with 'L' resolves the customer location under the sales
                        // company. ILocation is then used both to find the sales order and as the
                        // entity that addPartXSuppler links the customer material number to.
                        ILocation = WebServiceValidation.ValidChildEntity(ordenDetalle.IdCompania, numberERP.NumberInERP, 'L');
                        if (ILocation == -1)
                        {
                            blError = true;
                        }
                        else
                        {

                            // The sales order is located by the purchase order's own number, so
                            // both orders must carry the same NumeroOrden.
                            ordenDetalle.NumeroOrden = ordenCompraDetalle.NumeroOrden;
                            bool Activo = false;

                            // Validamos si existe la orden de venta según filtro
                            if (!validate)
                            {
                                // ValidSalesOrder yields the sales order id from company, location
                                // and order number. That id is stored on the line and used to load
                                // the order, whose Activo flag gates the write.
                                Id = WebServiceValidation.ValidSalesOrder(ordenDetalle.IdCompania, ILocation, ordenDetalle.NumeroOrden);
                                ordenDetalle.IdOrden = Id;
                                ordenVenta = ordenVentaBLL.Select(Id);
                                string tipo = ordenVenta.Tipo;
                                Activo = ordenVenta.Activo;
                            }

                            // In validate mode Activo stays false, but the check is skipped, so a
                            // check run continues without a sales order. In write mode an inactive
                            // order stops here with blError true.
                            if (!Activo && !validate)
                            {
                                blError = true;
                            }
                            else
                            {

                                //Obtenemos los datos del detalle
                                ordenDetalle.Item = ordenCompraDetalle.Item;

                                //Buscamos si el elemento existe para actualizarlo o agregarlo
                                finderOrdenDetalle = new OrdenDetalleFinder();
                                finderOrdenDetalle.IdOrden = ordenDetalle.IdOrden;
                                finderOrdenDetalle.Item = ordenDetalle.Item;
                                // In validate mode IdOrden has not been assigned in this method,
                                // so this lookup runs with whatever value a new OrdenDetalle
                                // carries instead of a real sales order id.
                                listaDetalle = this.SelectByItem(finderOrdenDetalle);
                                if (listaDetalle.Count > 0)
                                {
                                    ordenDetalle.IdPartesXOrdenCompra = listaDetalle[0].IdPartesXOrdenCompra;
                                    updateOrInsert = false;
                                }
                                //▼Parte
                                Id = -1;
                                // The part must exist for partCompany with type 'P'. A miss sets
                                // blError, but the remaining fields are still copied and compared,
                                // and IdParte keeps its previous value.
                                Id = WebServiceValidation.ValidCompanyPart(ordenCompraDetalle.NumeroParte, partCompany, 'P');
                                //Si no exite, entonces marcamos el error
                                if (Id == -1)
                                {
                                    blError = true;
                                }
                                else
                                {
                                    ordenDetalle.IdParte = Id;
                                }

                                //▼Descripción 

                                ordenDetalle.Descripcion = ordenCompraDetalle.Descripcion;
                                //▼Fecha de Entrega
                                ordenDetalle.FechaEntrega = ordenCompraDetalle.FechaEntrega;
                                //▼Precio Unitario

                                ordenDetalle.PrecioUnitario = ordenCompraDetalle.PrecioUnitario;

                                //▼Cantidad PUM
                                ordenDetalle.CantidadUMP = ordenCompraDetalle.CantidadUMP;
                                //▼PUM
                                ordenDetalle.IdUMP = ordenCompraDetalle.IdUMP;

                                //▼Cantidad CUM
                                ordenDetalle.CantidadUMC = ordenCompraDetalle.CantidadUMC;
                                //▼CUM
                                ordenDetalle.IdUMC = ordenCompraDetalle.IdUMC;

                                //Comentario linea
                                ordenDetalle.Comments = ordenCompraDetalle.Comments;

                                // For an existing line, the values are compared with the first
                                // invoice detail of that line. Part, IdUMP, IdUMC and CantidadUMP
                                // must each equal it, or blError is set. For example, an invoiced
                                // CantidadUMP of 10 against an incoming 12 is an error. A line
                                // with no invoice details is not compared.
                                if (!updateOrInsert)
                                {
                                    priceFinder = new FacturaDetalleFinder();
                                    priceFinder.IdPartesXOrdenCompra = ordenDetalle.IdPartesXOrdenCompra;
                                    priceList = facturaDetalleBLL.SelectByOrderDetail(priceFinder);

                                    if (priceList.Count > 0)
                                    {
                                        priceDetail = priceList[0];
                                        //Part 
                                        if (ordenDetalle.IdParte != priceDetail.IdParte)
                                        {
                                            blError = true;
                                        }
                                        //UMP
                                        if (ordenDetalle.IdUMP != priceDetail.IdUMP)
                                        {
                                            blError = true;
                                        }
                                        //UMC
                                        if (ordenDetalle.IdUMC != priceDetail.IdUMC)
                                        {
                                            blError = true;
                                        }
                                        //Quantity PUM
                                        if (ordenDetalle.CantidadUMP != priceDetail.CantidadUMP)
                                        {
                                            blError = true;
                                        }
                                    }
                                }

                                //-------------------------------------------------------------------

                                //If there is no error, then add or update data
                                if (!validate)
                                {

                                    // Insert path: the row is written first, then the customer
                                    // material number is linked to the part and IdUMC for
                                    // ILocation. A SupplyTrackUnhandledException from that link is
                                    // discarded, so the inserted row stays in place.
                                    if (updateOrInsert)
                                    {
                                        InsertOrderDetail(ordenDetalle);
                                        try
                                        {
                                            WebServiceValidation.addPartXSuppler(ordenDetalle.IdParte, ordenDetalle.IdUMC, ILocation, customerMaterialNumber, "L");
                                        }
                                        catch (SupplyTrackUnhandledException)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        //insert material
                                        try
                                        {
                                            // Update path: the material link is attempted before
                                            // the update, and its SupplyTrackUnhandledException is
                                            // discarded in the same way as on insert.
                                            WebServiceValidation.addPartXSuppler(ordenDetalle.IdParte, ordenDetalle.IdUMC, ILocation, customerMaterialNumber, "L");
                                        }
                                        catch (SupplyTrackUnhandledException)
                                        {
                                        }
                                        // The stored row is read back so that ModificationDate is
                                        // stamped only when CantidadUMC or PrecioUnitario changed.
                                        // For example, a stored CantidadUMC of 5 with an incoming
                                        // 5 and the same price leaves ModificationDate untouched.
                                        OrdenDetalle newOrderDetail = (OrdenDetalle)Select(ordenDetalle.IdPartesXOrdenCompra);

                                        if (newOrderDetail.CantidadUMC != ordenDetalle.CantidadUMC || newOrderDetail.PrecioUnitario != ordenDetalle.PrecioUnitario)
                                        {
                                            //Insert ModificationDate
                                            ordenDetalle.ModificationDate = System.DateTime.Now;
                                        }

                                        // Every call here commits on its own, and this method
                                        // opens no transaction around them. A failure in this
                                        // update therefore does not undo the material link made
                                        // above.
                                        UpdateOrderDetail(ordenDetalle);
                                    }

                                }
                            }

                        }
                    }
                    // ends IdCompany
                    //********************************************************************
                }
                else
                {
                    blError = true;

                }
                //check customer
            }
            else
            {
                blError = true; ;
            }

            //Return true if error, false if not.
            return blError;
  

        }
        #endregion

        #region Método SelectOrderDetailsByPurchaseOrder
        /// <summary>
        /// Método que selecciona datos para presentar en el datagrid de detalle de orden en el encabezado de la factura
        /// </summary>
        /// <param name="param">Finder</param>
        /// <returns>IList de OrdenDetalle</returns>
        public IList<OrdenDetalle> SelectOrderDetailsByPurchaseOrder(OrdenDetalleFinder param)
        {
            // Passes the finder unchanged to the DAL with Map set from this object's mapper.
            OrdenDetalleDAL DAL = new OrdenDetalleDAL();
            DAL.Map = this.mapper;
            return DAL.SelectOrderDetailsByPurchaseOrder(param);
        }
        #endregion

        #region Método SelectOrderDetailIfRelatedWithReleaseAndFacturaXOrdenCompra
        /// <summary>
        /// Método que retorna información sobre si el detalle de una orden dada esta relacionada a un release, a una factura o a orden de compra
        /// </summary>
        /// <param name="IdOrderDetail">IdOrderDetail</param>
        /// <returns>IList de OrdenDetalle</returns>
        public IList<OrdenDetalle> SelectOrderDetailIfRelatedWithReleaseAndFacturaXOrdenCompra(int IdOrderDetail)
        {
            // Takes a single line id and returns the DAL rows as is. Nothing is evaluated here;
            // callers decide from the rows.
            OrdenDetalleDAL DAL = new OrdenDetalleDAL();
            DAL.Map = this.mapper;
            return DAL.SelectOrderDetailIfRelatedWithReleaseAndFacturaXOrdenCompra(IdOrderDetail);
        }
        #endregion

        #region Validate XML Order Detail
        /// <summary>
        /// This method validate if the xml is correct
        /// </summary>
        /// <param name="OrderDetails">OrderDetails</param>
        /// <param name="idLogWebService">idLogWebService</param>
        ///  <param name="rootDetailsReturn">rootDetailsReturn</param>
        /// <param name="numberOrder">numberOrder</param>
        ///<param name="ActiveOrder">ActiveOrder</param>
        ///  <param name="Inter">Inter by IPC</param>
        ///<returns>OrderDetail</returns>
        public IList<OrdenDetalle> ValidXMLOrderDetailPO(System.Xml.Linq.XElement OrderDetails, int idLogWebService, ref System.Xml.Linq.XElement rootDetailsReturn, string numberOrder, bool ActiveOrder,
          bool Inter, string TipoOrden, bool IsImplemented)
        {
            
            // Validates the Detail elements of one purchase order in the incoming XML and builds
            // one OrdenDetalle per element. Each problem becomes a LogText child of the element's
            // Log node and, when idLogWebService is positive, is also passed to
            // WebServiceClass.RegisterLog. Two flags track each element: hasErrors marks it failed
            // and nulls the whole result, while blsuccess false (set only for an unknown part)
            // just drops that line.
            IList<OrdenDetalle> returnValue = new List<OrdenDetalle>();
            OrdenDetalle orderDetail = new OrdenDetalle();
            OrdenCompraBLL orderPurcharseBLL = new OrdenCompraBLL(base.li);
            OrdenDetalleFinder finderOrdenDetalle = new OrdenDetalleFinder();
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(this.li);
            FacturaDetalle priceDetail = new FacturaDetalle();
            FacturaDetalleFinder priceFinder = new FacturaDetalleFinder();
            IList<FacturaDetalle> priceList = new List<FacturaDetalle>();
            IList<OrdenDetalle> listOrderDetails = new List<OrdenDetalle>();
            UnitMeasureBLL unitMeasureBLL = new UnitMeasureBLL(this.li);
            System.Xml.Linq.XElement msj;
            bool hasErrors = true;
            bool insertOrderDetail = true;
            bool salesOrderError = false;
            bool blsuccess = true;
            // blError counts failed elements, not messages. For example, one element with three
            // problems adds 1.
            int blError = 0;
            int iNumberDetails = 0;
            System.Xml.Linq.XElement root = (System.Xml.Linq.XElement)OrderDetails;
            // When the root is null or has no child elements, the loop is skipped and an empty
            // list is returned, or null if numberOrder is null. Elements that exist but none of
            // which match numberOrder yield null instead, through iNumberDetails.
            if (root != null && root.HasElements)
            {

                // OrderNumber is compared as raw text with numberOrder, before cleanCharByLeft is
                // applied further down. Every Detail element needs an OrderNumber child; a missing
                // one makes .Value throw NullReferenceException during enumeration.
                IEnumerable<System.Xml.Linq.XElement> qDetails =
                    (from el in root.Elements("Detail")
                     where (string)el.Element("OrderNumber").Value == numberOrder
                     select el);
                foreach (System.Xml.Linq.XElement el in qDetails)
                {
                    iNumberDetails++;
                    orderDetail = new OrdenDetalle();
                    //Clean log
                    System.Xml.Linq.XElement Log = el.Element("Log");
                    // Earlier Log contents are removed first, so after this run the element holds
                    // only this run's messages. Each matched Detail must contain a Log child.
                    Log.RemoveNodes();
                    hasErrors = false;
                    blsuccess = true;
                    // The element is converted to an XmlNode once per iteration because
                    // RegisterLog takes that DOM type.
                    System.Xml.XmlNode node = el.ToXmlDocument();

                    //Validar Company *************************
                    UbicacionBLL objLocationBLL = new UbicacionBLL(this.li);
                    Ubicacion objLocation = new Ubicacion();
                    string companyNumber = el.Element("CompanyNumber").Value;

                    objLocation = objLocationBLL.SelectObjLocationByNumber(companyNumber, "C");

                    int Id = objLocation.IdEntidad;
                    // IdEntidad -1 from the company lookup is the unknown-company case. It skips
                    // every later check for this element, so only one message is logged.
                    if (Id == -1)
                    {
                        hasErrors = true;
                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidCompany);
                        Log.Add(msj);
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, node, LogMessages.InvalidCompany, "PO :" + numberOrder);
                    }
                    else
                    {
                        orderDetail.CompanyNumber = companyNumber;
                        orderDetail.IdCompania = Id;
                        //***********************************************
                        //Validate supplier ID *************************
                        string supplierNumber = WebServiceValidation.cleanCharByLeft(el.Element("SupplierNumber").Value, '0');
                        int IProveedor = -1;
                        // The supplier number is first passed through cleanCharByLeft with '0'.
                        // The cleaned text, not the raw one, is resolved under the company, stored
                        // as SupplierNumber and used later for the sales-order copy.
                        IProveedor = WebServiceValidation.ValidChildEntityByType((int)orderDetail.IdCompania, supplierNumber);

                        if (IProveedor == -1)
                        {
                            hasErrors = true;
                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidSupplier);
                            Log.Add(msj);
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, node, LogMessages.InvalidSupplier, "PO :" + numberOrder);
                        }
                        else
                        {
                            orderDetail.SupplierNumber = supplierNumber;
                            // The cleaned order number is stored on the line, while the query
                            // above and the finder below use numberOrder exactly as given.
                            string ordenCompra = WebServiceValidation.cleanCharByLeft(el.Element("OrderNumber").Value, '0');
                            orderDetail.NumeroOrden = ordenCompra;

                            // ActiveOrder comes from the caller, so an inactive header order fails
                            // every one of its details with the DetailNotAdded message, and each
                            // failure counts toward blError.
                            if (!ActiveOrder)
                            {
                                hasErrors = true;
                                if (ActiveOrder == false)
                                {
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.DetailNotAdded + " : " + LogMessages.OrderInctive);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DetailNotAdded + " : " + LogMessages.OrderInctive, "PO :" + numberOrder);
                                }
                            }
                            else
                            {

                                //busca si existe la orden detalle en orden compra por*******
                                OrdenDetalle orderDetallePO = new OrdenDetalle();
                                string item = el.Element("Item").Value;
                                // int.Parse throws FormatException for a non-numeric Item. That
                                // exception leaves the loop and the method, and no log entry is
                                // written for the element.
                                orderDetail.Item = int.Parse(item);
                                finderOrdenDetalle = new OrdenDetalleFinder();
                                finderOrdenDetalle.NumeroOrden = numberOrder;
                                finderOrdenDetalle.Item = orderDetail.Item;
                                finderOrdenDetalle.IdCompania = orderDetail.IdCompania;
                                // An existing line for this company, order and item supplies its
                                // id and turns insertOrderDetail off. That enables the invoice
                                // comparison further down.
                                orderDetallePO = SelectIdOrderDetailByItemAndOrdernumber(finderOrdenDetalle);
                                if (orderDetallePO != null)
                                {
                                    orderDetail.IdPartesXOrdenCompra = orderDetallePO.IdPartesXOrdenCompra;
                                    insertOrderDetail = false;
                                }

                                //******************************************
                                //Validar Material ▼▼▼
                                //Busca la compañia en la tabla CompaniaXParte y retorna su Id en caso de existir
                                CompaniaBLL buscBLL = new CompaniaBLL(this.li);
                                Compania buscarCompania = new Compania();
                                //Obtenemos el valor del parte
                                string partMaterialNumber = el.Element("CompanyPartNumber").Value;
                                orderDetail.NumeroParte = partMaterialNumber;

                                //Obtenemos el valor de la compance
                                buscarCompania = buscBLL.Select(orderDetail.IdCompania);
                                // IdParte is preset to -1, so a part that fails validation leaves
                                // -1 on the line.
                                orderDetail.IdParte = -1;
                                //validamos si existe la parte obligatoriamente con la compañia correcta
                                Id = WebServiceValidation.ValidCompanyPart(partMaterialNumber, buscarCompania.NumeroEntidad, 'P');
                                //Si no exite, entonces marcamos el error
                                if (Id == -1)
                                {
                                    // An unknown part does not set hasErrors. The element is
                                    // logged and left out of the returned list, but on its own it
                                    // does not null the list.
                                    blsuccess = false;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidCompanyPartNumber + " " + orderDetail.NumeroParte);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.InvalidCompanyPartNumber, "PO :" + numberOrder);
                                }
                                else
                                {
                                    orderDetail.IdParte = Id;
                                }

                                orderDetail.Descripcion = el.Element("Description").Value;
                                string DeliveryDate = el.Element("DeliveryDate").Value;
                                // DateTime.Parse uses the current culture and throws
                                // FormatException on empty or unparsable text. This validator has
                                // no special case for the "0000-00-00" text that the SO validator
                                // skips.
                                orderDetail.FechaEntrega = System.DateTime.Parse(DeliveryDate);
                                string UnitPrice = el.Element("UnitPrice").Value;
                                if (UnitPrice.Length == 0)
                                {
                                    hasErrors = true;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.UnitPriceRequired);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.UnitPriceRequired, "PO :" + numberOrder);
                                }
                                else
                                {
                                    // UnitPrice is a price for QuantityUnit units, so it is
                                    // divided down to one unit. For example, UnitPrice 150 with
                                    // QuantityUnit 100 gives PrecioUnitario 1.5, while
                                    // QuantityUnit 0 or below keeps 150. decimal.Parse uses the
                                    // current culture and throws on non-numeric text.
                                    decimal quantityUnit = decimal.Parse(el.Element("QuantityUnit").Value);
                                    decimal amountUnit = decimal.Parse(UnitPrice);
                                    if (quantityUnit > 0)
                                        orderDetail.PrecioUnitario = amountUnit / quantityUnit;
                                    else
                                        orderDetail.PrecioUnitario = amountUnit;
                                }

                                string qPUM = string.Empty;

                                // An empty PUMQuantity is logged as an error and leaves
                                // CantidadUMP unset. Non-numeric text throws from decimal.Parse
                                // instead of being logged.
                                qPUM = el.Element("PUMQuantity").Value;
                                if (qPUM.Length == 0)
                                {
                                    hasErrors = true;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.PUMQuantityRequired);
                                    Log.Add(msj);

                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.PUMQuantityRequired, "PO :" + numberOrder);
                                }
                                else
                                {
                                    orderDetail.CantidadUMP = decimal.Parse(qPUM);
                                }


                                string mu = el.Element("PUM").Value;
                                // ValidMU is tried first, and a non-empty result is kept as
                                // NewPUM, in which case IdUMP is not set here. Only an empty
                                // result falls back to ValidSAPMeasurementUnit, where -1 is logged
                                // as an error and any other value becomes IdUMP.
                                orderDetail.NewPUM = unitMeasureBLL.ValidMU(orderDetail.IdCompania, mu);
                                if (string.IsNullOrEmpty(orderDetail.NewPUM))
                                {
                                    int MU = WebServiceValidation.ValidSAPMeasurementUnit(orderDetail.IdCompania, mu);
                                    if (MU == -1)
                                    {
                                        hasErrors = true;
                                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.PUM + " : " + mu);
                                        Log.Add(msj);
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.PUM + " : " + mu, "PO :" + numberOrder);
                                    }
                                    else
                                    {
                                        orderDetail.IdUMP = MU;
                                    }
                                }

                                string qCUM = string.Empty;

                                qCUM = el.Element("CUMQuantity").Value;
                                if (qCUM.Length == 0)
                                {
                                    hasErrors = true;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.CUMQuantityRequired);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.CUMQuantityRequired, "PO :" + numberOrder);
                                }
                                else
                                {
                                    orderDetail.CantidadUMC = decimal.Parse(qCUM);
                                }

                                string cum = el.Element("CUM").Value;
                                // CUM is resolved with the same two steps as PUM, writing either
                                // NewCUM or IdUMC.
                                orderDetail.NewCUM = unitMeasureBLL.ValidMU(orderDetail.IdCompania, cum);
                                if (string.IsNullOrEmpty(orderDetail.NewCUM))
                                {
                                    int CU = WebServiceValidation.ValidSAPMeasurementUnit(orderDetail.IdCompania, cum);
                                    if (CU == -1)
                                    {
                                        hasErrors = true;
                                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.CUM + " : " + cum);
                                        Log.Add(msj);
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.CUM + " : " + cum, "PO :" + numberOrder);
                                    }
                                    else
                                    {
                                        orderDetail.IdUMC = CU;
                                    }
                                }

                                string blocked = el.Element("Blocked").Value;
                                // Only "L" or "S" mark the line as blocked. Any other text,
                                // including an empty one, clears the flag.
                                if (blocked == "L" || blocked == "S")
                                    orderDetail.Bloqueado = true;
                                else
                                    orderDetail.Bloqueado = false;

                                orderDetail.Comments = el.Element("Comments").Value;
                                string PartSupplier = el.Element("PartSupplier").Value;
                                // When PartSupplier is empty, the company part number fills
                                // NumeroParteXProveedor. That value later becomes the supplier
                                // material passed to addPartXSuppler in InsertDetailPO.
                                if (PartSupplier.Length == 0)
                                {
                                    PartSupplier = el.Element("CompanyPartNumber").Value;
                                }
                                orderDetail.NumeroParteXProveedor = PartSupplier;

                                //Validamos el precio si la orden existe 
                                if (!insertOrderDetail)
                                {
                                    // The line is compared against the first invoice detail of the
                                    // existing line. Part, IdUMP and IdUMC must match, or the
                                    // element fails. A lower CantidadUMP only adds a
                                    // PUMQuantityLower note and is not an error. For example,
                                    // invoiced 10 with incoming 8 adds the note only, and incoming
                                    // 10 adds nothing.
                                    priceFinder = new FacturaDetalleFinder();
                                    priceFinder.IdPartesXOrdenCompra = orderDetail.IdPartesXOrdenCompra;
                                    priceList = facturaDetalleBLL.SelectByOrderDetail(priceFinder);

                                    if (priceList.Count > 0)
                                    {
                                        priceDetail = priceList[0];
                                        //Part 
                                        if (orderDetail.IdParte != priceDetail.IdParte)
                                        {
                                            hasErrors = true;
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.DifferentPart);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DifferentPart, "PO :" + numberOrder);
                                        }
                                        //UMP
                                        if (orderDetail.IdUMP != priceDetail.IdUMP)
                                        {
                                            hasErrors = true;
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.DifferentPUM);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DifferentPUM, "PO :" + numberOrder);
                                        }
                                        //UMC
                                        if (orderDetail.IdUMC != priceDetail.IdUMC)
                                        {
                                            hasErrors = true;
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.DifferentCUM);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DifferentCUM, "PO :" + numberOrder);
                                        }
                                        if (orderDetail.CantidadUMP < priceDetail.CantidadUMP)
                                        {                                            
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.PUMQuantityLower);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.PUMQuantityLower, "PO :" + numberOrder);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every processed element is added here, failed or not. Because el already has
                    // a parent, XElement.Add stores a copy that holds the Log entries written so
                    // far. Entries added to el after this line stay in the input tree only.
                    rootDetailsReturn.Add(el);
                    // Membership depends on blsuccess alone. An element with hasErrors but a valid
                    // part is still added, though any hasErrors nulls the list at the end.
                    if (blsuccess)
                        listOrderDetails.Add(orderDetail);
                    //Si order sale es IPC Activado
                    if (!hasErrors && Inter == true && IsImplemented)
                    {
                        // The sales-order copy runs only for an error-free element when Inter and
                        // IsImplemented are both true. It always runs as a check (validate true),
                        // so nothing is written. A true result marks the element failed.
                        OrdenDetalleBLL orderDetailBLL = new OrdenDetalleBLL(this.li);
                        //validar si ya existe en orden venta de lo contrario insertar
                        salesOrderError = AddDetailSalesOrderByDetailPurchaseOrder(orderDetail, orderDetail.CompanyNumber,
                                                                   orderDetail.SupplierNumber, orderDetail.NumeroParteXProveedor, true);
                        if (salesOrderError)
                        {
                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.AddSalesOrder);
                            Log.Add(msj);
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, node, LogMessages.AddSalesOrder, "SO :" + numberOrder);
                            hasErrors = true;
                        }
                    }
                    if (hasErrors)
                        blError = blError + 1;
                }
                // Any failed element nulls the whole list, so the result is either every line or
                // none. For example, three details with one failure give null.
                if (blError > 0)
                    listOrderDetails = null;
                if (iNumberDetails == 0)
                    listOrderDetails = null;
            }
            // This check sits outside the root test, so a null numberOrder returns null even for
            // empty XML.
            if (numberOrder == null)
                listOrderDetails = null;
            return listOrderDetails;
        }

        /// <summary>
        /// Writes one validated purchase-order line and annotates its Detail element. On insert:
        /// the row is written only when IsPurchaseImplemented is true, the supplier material link
        /// is added, the sales copy runs for real when Inter and IsImplemented are true, and
        /// spot-buy lines get a note when the ClosedOrderAsSpotBuy setting is on. On update: the
        /// stored row supplies CantidadOrden, ModificationDate is stamped on a quantity or price
        /// change, the row is updated and copied, and matching elements get a RegisterUpdate note.
        /// </summary>
        public void InsertDetailPO(bool insert, OrdenDetalle orderDetail, int IdSupplier,bool Inter, int idLogWebService, 
             ref System.Xml.Linq.XElement OrderDetails, bool IsImplemented, bool IsPurchaseImplemented)
        {
            System.Xml.Linq.XElement msj;
            OrdenCompraBLL oBLL = new OrdenCompraBLL(li);
            bool salesOrderError;
            string item = orderDetail.Item.ToString();
            string ErrMsj = string.Empty;
            System.Xml.Linq.XElement OrderSup = OrderDetails;
            if (OrderSup != null && OrderSup.HasElements)
            {

                // Item is padded with leading zeros to five characters so it can match the Item
                // text in the XML. For example, 10 becomes "00010", 123 becomes "00123" and 1234
                // becomes "01234". One-digit values and values of five or more digits stay as they
                // are.
                if (item.Length == 2)
                    item = "000" + item;
                else if (item.Length == 3)
                    item = "00" + item;
                else if (item.Length == 4)
                    item = "0" + item;
            }
            if (insert)
            {
                if (IsPurchaseImplemented)
                {
                    InsertOrderDetail(orderDetail);
                }
                try
                {
                    // A SupplyTrackUnhandledException from the material link is swallowed, and its
                    // InnerException message is kept in ErrMsj for the XML log. InnerException
                    // must be non-null here, or reading Message throws.
                    WebServiceValidation.addPartXSuppler(orderDetail.IdParte, orderDetail.IdUMC, IdSupplier, orderDetail.NumeroParteXProveedor, "P");
                }
                catch (SupplyTrackUnhandledException ex)
                {
                    ErrMsj = ex.InnerException.Message;
                }
                if (Inter == true && IsImplemented)
                {
                    // The boolean result of the sales copy is assigned but not used by this
                    // method. Its own writes commit separately from InsertOrderDetail above.
                    salesOrderError = AddDetailSalesOrderByDetailPurchaseOrder(orderDetail, orderDetail.CompanyNumber,
                                                              orderDetail.SupplierNumber, orderDetail.NumeroParteXProveedor, false);
                }

                /*Insertar flag para validar si la orden cerrada es spotBuy configurado en settings*/
                SettingsBLL settingBll = new SettingsBLL(this.li);
                // The spot-buy note needs BoolResult true and IsSpotBuy true for the line. On this
                // insert path, ErrMsj reaches the XML only inside that branch.
                var blAsSpotBuy = settingBll.SelectColumnValueFromSettinsByColumnNameBool("ClosedOrderAsSpotBuy");
                if (blAsSpotBuy.BoolResult == true)
                {
                    if (oBLL.IsSpotBuy(orderDetail) == true)
                    {
                        if (OrderSup != null && OrderSup.HasElements)
                        {
                            // Elements are matched by raw OrderNumber text and the padded Item
                            // text, which is why item was padded above. Log is cleared before the
                            // note, which replaces the messages from validation.
                            IEnumerable<System.Xml.Linq.XElement> qDetails =
                                (from el in OrderSup.Elements("Detail")
                                 where (string)el.Element("OrderNumber").Value == orderDetail.NumeroOrden && (string)el.Element("Item").Value == item
                                 select el);
                            foreach (System.Xml.Linq.XElement el in qDetails)
                            {
                                //Clean log
                                System.Xml.Linq.XNode node = el;
                                System.Xml.XmlNode nodee = node.ToXmlDocument();
                                System.Xml.Linq.XElement Log = el.Element("Log");
                                Log.RemoveNodes();
                                msj = new System.Xml.Linq.XElement("LogText", LogMessages.OrderAsSpotBuy);
                                Log.Add(msj);
                                if (!string.IsNullOrEmpty(ErrMsj))
                                {
                                    msj = new System.Xml.Linq.XElement("LogText", ErrMsj);
                                    Log.Add(msj);
                                }
                                if (idLogWebService > 0)
                                    WebServiceClass.RegisterLog(li, idLogWebService, nodee, LogMessages.OrderAsSpotBuy, null);
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    WebServiceValidation.addPartXSuppler(orderDetail.IdParte, orderDetail.IdUMC, IdSupplier, orderDetail.NumeroParteXProveedor, "P");
                }
                catch (SupplyTrackUnhandledException ex)
                {
                    ErrMsj = ex.InnerException.Message;
                }
                // The stored row is read back before the update. Its CantidadOrden overwrites the
                // incoming value, so this path never changes it. Its CantidadUMC and
                // PrecioUnitario decide whether ModificationDate is stamped. For example, a stored
                // price of 1.5 with an incoming 1.6 sets ModificationDate to now.
                OrdenDetalle oOrderDetailPurchase = (OrdenDetalle)Select(orderDetail.IdPartesXOrdenCompra);
                orderDetail.CantidadOrden = oOrderDetailPurchase.CantidadOrden;
                if (oOrderDetailPurchase.CantidadUMC != orderDetail.CantidadUMC || oOrderDetailPurchase.PrecioUnitario != orderDetail.PrecioUnitario)
                {
                    //Insert ModificationDate
                    orderDetail.ModificationDate = System.DateTime.Now;
                }
                // UpdateOrderDetail runs its own transaction and part-model check. The sales copy
                // below is a separate call, so a failure there leaves this update committed.
                UpdateOrderDetail(orderDetail);
                if (Inter == true && IsImplemented)
                {
                    salesOrderError = AddDetailSalesOrderByDetailPurchaseOrder(orderDetail, orderDetail.CompanyNumber,
                                                              orderDetail.SupplierNumber, orderDetail.NumeroParteXProveedor, false);
                }
                // Every matching element gets its Log replaced by a RegisterUpdate note, followed
                // by any material-link error message.
                if (OrderSup != null && OrderSup.HasElements)
                {
                    IEnumerable<System.Xml.Linq.XElement> qDetails =
                        (from el in OrderSup.Elements("Detail")
                         where (string)el.Element("OrderNumber").Value == orderDetail.NumeroOrden && (string)el.Element("Item").Value == item
                         select el);
                    foreach (System.Xml.Linq.XElement el in qDetails)
                    {

                        //Clean log
                        System.Xml.Linq.XNode node = el;
                        System.Xml.XmlNode nodee = node.ToXmlDocument();
                        System.Xml.Linq.XElement Log = el.Element("Log");
                        Log.RemoveNodes();
                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.RegisterUpdate);
                        Log.Add(msj);
                        if (!string.IsNullOrEmpty(ErrMsj))
                        {
                            msj = new System.Xml.Linq.XElement("LogText", ErrMsj);
                            Log.Add(msj);
                        }
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, nodee, LogMessages.RegisterUpdate, null);
                    }
                }
            }
        }
        #endregion

        #region Validate XML Ordre Detail SO
        /// <summary>
        /// This method validate if the xml is correct
        /// </summary>
        /// <param name="OrderDetails">OrderDetails</param>
        /// <param name="idLogWebService">idLogWebService</param>
        ///  <param name="rootDetailsReturn">rootDetailsReturn</param>
        /// <param name="numberOrder">numberOrder</param>
        ///<param name="ActiveOrder">ActiveOrder</param>
        ///  <param name="Inter">Inter by IPC</param>
        ///<returns>OrderDetail</returns>
        public IList<OrdenDetalle> ValidXMLOrderDetailSO(System.Xml.Linq.XElement OrderDetails, int idLogWebService, ref System.Xml.Linq.XElement rootDetailsReturn, string numberOrder, bool ActiveOrder,
          bool Inter)
        { 
      
            // Sales-order counterpart of ValidXMLOrderDetailPO, with the same two flags and the
            // same null rules for the result. The customer is resolved with ValidChildEntity 'L'
            // and parts with type 'M'. The finder uses the cleaned order number, DeliveryDate
            // "0000-00-00" is skipped, QuantityUnit is optional, and Blocked must parse as a
            // boolean. ConfirmedQuantity fills CantidadOrden, an equal CantidadUMP also adds the
            // lower-quantity note, and no order copy runs.
            OrdenDetalle orderDetail = new OrdenDetalle();
            Ubicacion objLocation = new Ubicacion(); ;
            UbicacionBLL objLocationBLL = new UbicacionBLL(this.li);
            OrdenDetalleFinder finderOrdenDetalle = new OrdenDetalleFinder();
            IList<OrdenDetalle> listOrderDetails = new List<OrdenDetalle>();
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(this.li);
            FacturaDetalle priceDetail = new FacturaDetalle();
            FacturaDetalleFinder priceFinder = new FacturaDetalleFinder();
            IList<FacturaDetalle> priceList = new List<FacturaDetalle>();
            UnitMeasureBLL unitMeasureBLL = new UnitMeasureBLL(this.li);
            System.Xml.Linq.XElement msj;
            int blError = 0;
            int iNumberDetails = 0;
            bool hasErrors = true;
            bool insertOrderDetail = true;
            bool blsuccess = true;
            // A null or childless root skips the loop and returns an empty list, unless
            // numberOrder is null.
            System.Xml.Linq.XElement root = (System.Xml.Linq.XElement)OrderDetails;
            if (root != null && root.HasElements)
            {

                // As in the PO validator, the raw OrderNumber text must equal numberOrder for an
                // element to be processed at all.
                IEnumerable<System.Xml.Linq.XElement> qDetails =
                    (from el in root.Elements("Detail")
                     where (string)el.Element("OrderNumber").Value == numberOrder
                     select el);
                foreach (System.Xml.Linq.XElement el in qDetails)
                {
                    iNumberDetails++;
                    orderDetail = new OrdenDetalle();
                    //Clean log
                    System.Xml.Linq.XElement Log = el.Element("Log");
                    Log.RemoveNodes();
                    hasErrors = false;
                    blsuccess = true;
                    System.Xml.XmlNode node = el.ToXmlDocument();

                    //Validar Company *************************
                    string companyNumber = el.Element("CompanyNumber").Value;
                    orderDetail.CompanyNumber = companyNumber;
                    objLocation = new Ubicacion();
                    objLocation = objLocationBLL.SelectObjLocationByNumber(orderDetail.CompanyNumber, "C");
                    int Id = objLocation.IdEntidad;
                    if (Id == -1)
                    {
                        hasErrors = true;
                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidCompany);
                        Log.Add(msj);
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.InvalidCompany, "SO: " + numberOrder);
                    }
                    else
                    {
                        orderDetail.IdCompania = Id;
                        //validar customer ID *************************
                        string customer = WebServiceValidation.cleanCharByLeft(el.Element("CustomerNumber").Value, '0');
                        // The customer number is passed through cleanCharByLeft with '0' before
                        // ValidChildEntity resolves it as an 'L' entity under the company. A
                        // result of -1 is the invalid-customer case.
                        int ILocation = WebServiceValidation.ValidChildEntity(orderDetail.IdCompania, customer, 'L');

                        // SupplierNumber is set before the validity check, so a line with an
                        // unknown customer still carries the cleaned customer number.
                        orderDetail.SupplierNumber = customer;
                        if (ILocation == -1)
                        {
                            hasErrors = true;
                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidClient);
                            Log.Add(msj);
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.InvalidCustomer, "SO: " + numberOrder);
                        }
                        else
                        {

                            string ordenCompra = WebServiceValidation.cleanCharByLeft(el.Element("OrderNumber").Value, '0');
                            orderDetail.NumeroOrden = ordenCompra;

                            if (!ActiveOrder)
                            {
                                hasErrors = true;
                                if (ActiveOrder == false)
                                {
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.DetailNotAdded + " : " + LogMessages.OrderInctive);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DetailNotAdded + " : " + LogMessages.OrderInctive, "SO: " + numberOrder);
                                }
                            }
                            else
                            {
                                //busca si existe la orden detalle en orden venta por********
                                OrdenDetalle orderDetallePO = new OrdenDetalle();
                                string item = el.Element("Item").Value;
                                orderDetail.Item = int.Parse(item);
                                finderOrdenDetalle = new OrdenDetalleFinder();
                                // Unlike the purchase-order validator, the finder's order number
                                // is cleaned here, so an existing line is found by the same
                                // cleaned number that NumeroOrden holds.
                                finderOrdenDetalle.NumeroOrden = WebServiceValidation.cleanCharByLeft(numberOrder, '0');
                                finderOrdenDetalle.Item = orderDetail.Item;
                                finderOrdenDetalle.IdCompania = orderDetail.IdCompania;
                                orderDetallePO = SelectIdOrderDetailByItemAndOrdernumber(finderOrdenDetalle);
                                if (orderDetallePO != null)
                                {
                                    orderDetail.IdPartesXOrdenCompra = orderDetallePO.IdPartesXOrdenCompra;
                                    insertOrderDetail = false;
                                }

                                //******************************************
                                //Validar Material ▼▼▼
                                //Busca la compañia en la tabla CompaniaXParte y retorna su Id en caso de existir
                                CompaniaBLL buscBLL = new CompaniaBLL(this.li);
                                Compania buscarCompania = new Compania();
                                //Obtenemos el valor de la compance
                                string partMaterialNumber = el.Element("CompanyPartNumber").Value;
                                orderDetail.NumeroParte = partMaterialNumber;
                                buscarCompania = buscBLL.Select(orderDetail.IdCompania);
                                orderDetail.IdParte = -1;
                                // Type 'M' is passed where the PO validator passes 'P'. A miss
                                // writes InvalidCompanyModelNumber and, as there, only drops the
                                // line from the list.
                                Id = WebServiceValidation.ValidCompanyPart(partMaterialNumber, buscarCompania.NumeroEntidad, 'M');

                                //Si no exite, entonces marcamos el error
                                if (Id == -1)
                                {
                                    blsuccess = false;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidCompanyModelNumber + ": " + partMaterialNumber);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.InvalidCompanyModelNumber, "SO: " + numberOrder);
                                }
                                else
                                {
                                    orderDetail.IdParte = Id;
                                }

                                orderDetail.Descripcion = el.Element("Description").Value;
                                
                                string DeliveryDate = el.Element("DeliveryDate").Value;
                                // The exact text "0000-00-00" leaves FechaEntrega unset instead of
                                // reaching DateTime.Parse. Any other unparsable text still throws
                                // FormatException.
                                if (DeliveryDate != "0000-00-00")
                                {
                                    orderDetail.FechaEntrega = System.DateTime.Parse(DeliveryDate);
                                }
                                
                                string UnitPrice = el.Element("UnitPrice").Value;
                                if (UnitPrice.Length == 0)
                                {
                                    hasErrors = true;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.UnitPriceRequired);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.UnitPriceRequired, "SO: " + numberOrder);
                                }
                                else
                                {
                                    decimal amountUnit = decimal.Parse(UnitPrice);
                                    // QuantityUnit is optional here. When it is absent, UnitPrice
                                    // is taken as the price for one unit. When it is present, the
                                    // same division applies as in the PO validator, so 150 over
                                    // 100 gives 1.5, and 0 or below keeps 150.
                                    if (el.Element("QuantityUnit") != null)
                                    {
                                        decimal quantityUnit = decimal.Parse(el.Element("QuantityUnit").Value);
                                        if (quantityUnit > 0)
                                            orderDetail.PrecioUnitario = amountUnit / quantityUnit;
                                        else
                                            orderDetail.PrecioUnitario = amountUnit;
                                    }
                                    else
                                        orderDetail.PrecioUnitario = amountUnit;
                                }

                                string qPUM = el.Element("PUMQuantity").Value;
                                if (qPUM.Length == 0)
                                {
                                    hasErrors = true;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.PUMQuantityRequired);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node, LogMessages.PUMQuantityRequired, "SO: " + numberOrder);

                                }
                                else
                                {
                                    orderDetail.CantidadUMP = decimal.Parse(qPUM);
                                }

                                string mu = el.Element("PUM").Value;
                                orderDetail.NewPUM = unitMeasureBLL.ValidMU(orderDetail.IdCompania, mu);
                                if (string.IsNullOrEmpty(orderDetail.NewPUM))
                                {
                                    int MU = WebServiceValidation.ValidSAPMeasurementUnit(orderDetail.IdCompania, mu);
                                    if (MU == -1)
                                    {
                                        hasErrors = true;
                                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.PUM + " : " + mu);
                                        Log.Add(msj);
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLog(li, idLogWebService, node, LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.PUM + " : " + mu, "SO: " + numberOrder);
                                    }
                                    else
                                    {
                                        orderDetail.IdUMP = MU;
                                    }
                                }

                                string qCUM = el.Element("CUMQuantity").Value;
                                if (qCUM.Length == 0)
                                {
                                    hasErrors = true;
                                    msj = new System.Xml.Linq.XElement("LogText", LogMessages.CUMQuantityRequired);
                                    Log.Add(msj);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, node, LogMessages.CUMQuantityRequired, "SO: " + numberOrder);
                                }
                                else
                                {
                                    orderDetail.CantidadUMC = decimal.Parse(qCUM);
                                }

                                string cum = el.Element("CUM").Value;
                                orderDetail.NewCUM = unitMeasureBLL.ValidMU(orderDetail.IdCompania, cum);
                                if (string.IsNullOrEmpty(orderDetail.NewCUM))
                                {
                                    int CU = WebServiceValidation.ValidSAPMeasurementUnit(orderDetail.IdCompania, cum);
                                    if (CU == -1)
                                    {
                                        hasErrors = true;
                                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.CUM + " : " + cum);
                                        Log.Add(msj);
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLog(li, idLogWebService, node, LogMessages.InvalidUnit + " " + SupplyTrack.Resources.SupplyTrack.CUM + " : " + cum, "SO: " + numberOrder);
                                    }
                                    else
                                    {
                                        orderDetail.IdUMC = CU;
                                    }
                                }

                                // bool.Parse accepts only "True" or "False" in any letter case,
                                // with surrounding whitespace allowed. A value such as "L", or an
                                // empty one, throws FormatException, unlike the PO validator's
                                // letter codes.
                                orderDetail.Bloqueado = bool.Parse(el.Element("Blocked").Value);
                                orderDetail.Comments = el.Element("Comments").Value;

                                // CustomerMaterialNumber falls back to CompanyPartNumber when
                                // empty. The result becomes NumeroParteXProveedor, which
                                // InsertDetailSO passes to addPartXSuppler as the customer
                                // material.
                                string PartSupplier = el.Element("CustomerMaterialNumber").Value;
                                if (PartSupplier.Length == 0)
                                {
                                    PartSupplier = el.Element("CompanyPartNumber").Value;
                                }
                                orderDetail.NumeroParteXProveedor = PartSupplier;
                                // ConfirmedQuantity must be present and numeric. A missing element
                                // throws NullReferenceException and bad text throws
                                // FormatException, in both cases without a log entry.
                                orderDetail.CantidadOrden = decimal.Parse(el.Element("ConfirmedQuantity").Value);
                                //Validamos el precio si la orden existe 
                                if (!insertOrderDetail)
                                {
                                    // This is the same invoice comparison as in the PO validator,
                                    // but with <=. An invoiced CantidadUMP of 10 and an incoming
                                    // 10 already adds the PUMQuantityLower note, which still never
                                    // counts as an error.
                                    priceFinder = new FacturaDetalleFinder();
                                    priceFinder.IdPartesXOrdenCompra = orderDetail.IdPartesXOrdenCompra;
                                    priceList = facturaDetalleBLL.SelectByOrderDetail(priceFinder);

                                    if (priceList.Count > 0)
                                    {
                                        priceDetail = priceList[0];
                                        //Part 
                                        if (orderDetail.IdParte != priceDetail.IdParte)
                                        {
                                            hasErrors = true;
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.DifferentModel);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DifferentModel, "SO: " + numberOrder);
                                        }
                                        //UMP
                                        if (orderDetail.IdUMP != priceDetail.IdUMP)
                                        {
                                            hasErrors = true;
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.DifferentPUM);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DifferentPUM, "SO: " + numberOrder);
                                        }
                                        //UMC
                                        if (orderDetail.IdUMC != priceDetail.IdUMC)
                                        {
                                            hasErrors = true;
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.DifferentCUM);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.DifferentCUM, "SO: " + numberOrder);
                                        }

                                        if (orderDetail.CantidadUMP <= priceDetail.CantidadUMP)
                                        {
                                            msj = new System.Xml.Linq.XElement("LogText", LogMessages.PUMQuantityLower);
                                            Log.Add(msj);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLog(li, idLogWebService, node,LogMessages.PUMQuantityLower, "SO: " + numberOrder);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A copy of the element as it stands is added, with every Log entry written
                    // during this pass, since no step runs after this line.
                    rootDetailsReturn.Add(el);
                    if (blsuccess)
                    {
                        listOrderDetails.Add(orderDetail);
                    }
                    //valida si existe error
                    if (hasErrors)
                        blError = blError + 1;
                }
                // Any failed element nulls the whole list, and so does an order with no matching
                // Detail elements.
                if (blError > 0)
                    listOrderDetails = null;
                if(iNumberDetails == 0)
                    listOrderDetails = null;
            }
            if (numberOrder == null)
                listOrderDetails = null;
            return listOrderDetails;
        }

        /// <summary>
        /// Writes one validated sales-order line. The customer material link is attempted first,
        /// then ValidCustomBrokerSO may set the sales order's location, then the line is inserted,
        /// or updated after comparison with the stored row. Afterwards, each Detail with the same
        /// cleaned order number and numeric Item gets its Log replaced. On insert only a
        /// material-link error is written; on update a RegisterUpdate note comes first.
        /// </summary>
        public void InsertDetailSO(bool insert, OrdenDetalle orderDetail, int IdCustomer, int idLogWebService, 
             ref System.Xml.Linq.XElement OrderDetails, bool Inter)
        {
            OrdenDetalle oOrderDetail;
            string ErrMsj = string.Empty;
            System.Xml.Linq.XElement msj;
            System.Xml.Linq.XElement OrderSup = OrderDetails;
            if (insert)
            {
                try
                {
                    WebServiceValidation.addPartXSuppler(orderDetail.IdParte, orderDetail.IdUMC, IdCustomer, orderDetail.NumeroParteXProveedor, "L");
                }
                catch (SupplyTrackUnhandledException ex)
                {
                    ErrMsj = ex.InnerException.Message;
                }
                // ValidCustomBrokerSO runs after addPartXSuppler was called for this part and
                // customer, and its SelectValidPartXSupplier lookup uses that same pair. The sales
                // order header is updated before the line itself is written.
                ValidCustomBrokerSO(orderDetail.IdOrden, IdCustomer, orderDetail.IdParte);
                InsertOrderDetail(orderDetail);
            }
            else
            {
                try
                {
                    WebServiceValidation.addPartXSuppler(orderDetail.IdParte, orderDetail.IdUMC, IdCustomer, orderDetail.NumeroParteXProveedor, "L");
                }
                catch (SupplyTrackUnhandledException ex)
                {
                    ErrMsj = ex.InnerException.Message;
                }
                // The stored row decides whether ModificationDate is stamped. Unlike
                // InsertDetailPO, its CantidadOrden is not copied, so the incoming
                // ConfirmedQuantity value is what gets updated.
                oOrderDetail = (OrdenDetalle)Select(orderDetail.IdPartesXOrdenCompra);
                if (oOrderDetail.CantidadUMC != orderDetail.CantidadUMC || oOrderDetail.PrecioUnitario != orderDetail.PrecioUnitario)
                {
                    //Insert ModificationDate
                    orderDetail.ModificationDate = System.DateTime.Now;
                }

                ValidCustomBrokerSO(orderDetail.IdOrden, IdCustomer, orderDetail.IdParte);
                UpdateOrderDetail(orderDetail);

            }

            if (OrderSup != null && OrderSup.HasElements)
            {
                // Both sides are normalized before matching: OrderNumber goes through
                // cleanCharByLeft and Item through int.Parse, so "00010" and "10" both match Item
                // 10. Because && short-circuits, only elements with a matching order number parse
                // Item, and a non-numeric Item among them throws.
                IEnumerable<System.Xml.Linq.XElement> qDetails =
                    (from el in OrderSup.Elements("Detail")
                     where WebServiceValidation.cleanCharByLeft(el.Element("OrderNumber").Value, '0') == orderDetail.NumeroOrden 
                     && int.Parse(el.Element("Item").Value) == orderDetail.Item
                     select el);
                foreach (System.Xml.Linq.XElement el in qDetails)
                {
                    //Clean log
                   
                    System.Xml.Linq.XNode node = el;
                    System.Xml.XmlNode nodee = node.ToXmlDocument();
                    System.Xml.Linq.XElement Log = el.Element("Log");
                    Log.RemoveNodes();
                    // An inserted line gets no success note. Its Log is only cleared, and it is
                    // filled only when the material link failed.
                    if (insert == false)
                    {
                        msj = new System.Xml.Linq.XElement("LogText", LogMessages.RegisterUpdate);
                        Log.Add(msj);
                    }
                    if (!string.IsNullOrEmpty(ErrMsj))
                    {
                        msj = new System.Xml.Linq.XElement("LogText", ErrMsj);
                        Log.Add(msj);
                    }
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(li, idLogWebService, nodee, LogMessages.RegisterUpdate, "SO: " + orderDetail.NumeroOrden);
                }
            }
        }
        #endregion

        #region SelectSalesOrderDetailWS
        /// <summary>
        /// Retrun List Order Detail for web service
        /// </summary>
        /// <param name="idSaleOrder">idSaleOrder string</param>
        /// <returns>List Order order detail</returns>
        public IList<ObjectWS> SelectSalesOrderDetailWS(string idSaleOrder)
        { 
            // Reads sales order lines for the web service, limited to li.IdCompany. No transaction
            // is begun here, yet the catch still rolls one back whenever the mapper reports an
            // open session.
            OrdenDetalleDAL dal = new OrdenDetalleDAL();

            dal.Map = this.mapper;

            int orderId;
            // Text that Int32.TryParse rejects becomes IdOrden -1. For example, "12a" gives -1 and
            // "120" gives 120.
            OrdenDetalleFinder myFinder = new OrdenDetalleFinder()
            {
                IdCompania = li.IdCompany,
                IdOrden = Int32.TryParse(idSaleOrder, out orderId) ? orderId : -1 
            };

            try
            {
                return dal.SelectSalesOrderDetailWS(myFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        #endregion

        #region ValidCustomBrokerSO
        /// <summary>
        /// This method check if IdCustomBroker are assigned
        /// </summary>
        /// <param name="IdSalesOrder">IdSalesOrder</param>
        /// <param name="IdCustomer">IdCustomer</param>
        private void ValidCustomBrokerSO(int IdSalesOrder, int IdCustomer, int IdPart)
        {
            // Chooses a location for the sales order header from a customs broker and saves it.
            // The broker comes from the part-customer record when its IdCustomBroker is positive,
            // using the IdUbicacion of that broker's location. Otherwise it comes from the
            // customer's broker setting for the order's company, using IdShipToLocation. In that
            // second case a positive ship-to location is also written back onto the part-customer
            // record, so the next call takes the first route.
            UbicacionBLL objLocationBLL = new UbicacionBLL(this.li);
            UbicacionFinder objLocationFinder = new UbicacionFinder();
            Ubicacion objLocation = new Ubicacion(); ;
            int? IdUbicacionBroker = null;

            OrdenVentaBLL objSalesOrderBLL = new OrdenVentaBLL(this.li);
            OrdenVenta objSalesOrder = new OrdenVenta();

            objSalesOrder = objSalesOrderBLL.Select(IdSalesOrder);

            PartsXSupplierBLL partsxSupplierBLL = new PartsXSupplierBLL(this.li);
            PartsXSupplierFinder finderPartSupplier = new PartsXSupplierFinder();
            PartsXSupplier objPartXSupplier = new PartsXSupplier();
            finderPartSupplier.IdParte = IdPart;
            finderPartSupplier.IdProveedor = IdCustomer;
            objPartXSupplier = partsxSupplierBLL.SelectValidPartXSupplier(finderPartSupplier);
            // A missing part-customer record (null) and a broker id of 0 or below both fall
            // through to the customer-level setting.
            if ((objPartXSupplier != null) && (objPartXSupplier.IdCustomBroker > 0))
            {
                objLocationFinder.IdEntidad = objPartXSupplier.IdCustomBroker;
                objLocation = objLocationBLL.SelectUbication(objLocationFinder);
                IdUbicacionBroker = objLocation.IdUbicacion;
            }
            else
            {
                CustomBrokerbyCustomerBLL objCustomerBLL = new CustomBrokerbyCustomerBLL(this.li);
                CustomBrokerbyCustomer objCustomer = new CustomBrokerbyCustomer();
                objCustomer = objCustomerBLL.SelectCustomBrokerLocationByCompanyAndCustomer(objSalesOrder.IdCompania, IdCustomer);
                // Only the write-back below requires IdShipToLocation above zero.
                // IdUbicacionBroker takes whatever IdShipToLocation holds whenever a customer
                // setting exists, and that value is what the header update uses.
                if (objCustomer != null)
                    IdUbicacionBroker = objCustomer.IdShipToLocation;
                if ((objPartXSupplier != null) && (objCustomer != null) && (objCustomer.IdShipToLocation > 0))
                {
                    objLocationFinder.IdUbicacion = objCustomer.IdShipToLocation;
                    objLocation = objLocationBLL.SelectUbication(objLocationFinder);
                    // IdCustomBroker receives the IdEntidad that owns the ship-to location. This
                    // is the reverse of the first branch, which goes from a broker entity to its
                    // location.
                    objPartXSupplier.IdCustomBroker = objLocation.IdEntidad;
                    partsxSupplierBLL.UpdateCustomBroker(objPartXSupplier);
                }
            }
            // The nullable value stays null only when neither source yielded a setting. In that
            // case the sales order is left unchanged and no Update call is made.
            if (IdUbicacionBroker != null)
            {
                objSalesOrder.IdUbicacion = (int)IdUbicacionBroker;
                objSalesOrderBLL.Update(objSalesOrder);
            }
        }
        #endregion ValidCustomBrokerSO


        #region Method AddDetailPurchaseOrderByDetailSalesOrder

        /// <summary>
        /// Add Order Detail for a Purchase Order by Detail from Sales Order
        /// </summary>
        /// <param name="ordenVentaDetalle">Sales order detail information</param>
        /// <param name="companyNumber">Company number</param>
        /// <param name="supplierNumber">Supplier number</param>
        /// <param name="sipplierMaterialNumber">Supplier material number</param>
        /// <param name="validate">Flag to validate or insert</param>
        /// <returns>True if Error, False if not</returns>
        public bool AddDetailPurchaseOrderByDetailSalesOrder(OrdenDetalle ordenVentaDetalle, string companyNumber, string supplierNumber,
            string sipplierMaterialNumber, bool validate)
        {
            //initialize objects 
            NumberERPBLL numberERPBLL = new NumberERPBLL(base.li);
            // Reverse of AddDetailSalesOrderByDetailPurchaseOrder: takes a sales-order line and
            // inserts or updates the matching purchase-order line, or only checks when validate is
            // true. It uses the same return convention, with true meaning an error. The company
            // comes from ValidCompany on the ERP record's NumberCompany, the supplier is resolved
            // with ValidChildEntity 'P', the invoice comparison skips CantidadUMP, and the
            // material link runs only on update.
            OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(base.li);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(base.li);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(base.li);
            UbicacionFinder ubicacionFinder = new UbicacionFinder();

            Ubicacion ubicacion = new Ubicacion();
            OrdenVenta ordenVenta;
            OrdenDetalle ordenDetalle = new OrdenDetalle();
            OrdenDetalleFinder finderOrdenDetalle;
            IList<OrdenDetalle> listaDetalle;
            FacturaDetalleFinder priceFinder;
            IList<FacturaDetalle> priceList;
            FacturaDetalle priceDetail;
            NumberERP numberERP = new NumberERP();
            NumberERPFinder numberERPFinder = new NumberERPFinder();
            bool updateOrInsert = true;
            int Id;
            bool blError = false;

            //get company
            ubicacion = ubicacionBLL.SelectObjLocationByNumber(companyNumber, "C");

            if (ubicacion.IdEntidad != -1)
            {
                //Get customerId
                numberERPFinder.IdCompany = ubicacion.IdEntidad;
                numberERPFinder.NumberInERP = supplierNumber;
                // The first NumberERP lookup is keyed by the company found from companyNumber plus
                // the supplier number from the sales side. A null result ends the method with
                // blError true.
                numberERP = numberERPBLL.SelectNumberERP(numberERPFinder);

                if (numberERP != null)
                {

                    //********************************************************************
                    //Validate IdCompany
                    Id = WebServiceValidation.ValidCompany(numberERP.NumberCompany);
                    //if is not success order, add
                    if (Id == -1)
                    {
                        // ValidCompany on the ERP record's NumberCompany returned -1, so the
                        // owning company is unknown and no line is built.
                        blError = true;
                    }
                    else
                    {
                        //set id
                        ordenDetalle.IdCompania = Id;
                        numberERPFinder = new NumberERPFinder();
                        numberERPFinder.IdCompany = (int)ordenDetalle.IdCompania; ;
                        numberERPFinder.NumberCompany = companyNumber;
                        // companyNumber is tried as a company number under the resolved company,
                        // then as a location number. numberERP must be non-null after that,
                        // because its NumberInERP and NumberCompany are read next.
                        numberERP = numberERPBLL.SelectNumberERPByCompany(numberERPFinder);
                        //This condition is to get cbs company
                        if (numberERP == null)
                        {

                            numberERPFinder = new NumberERPFinder();
                            numberERPFinder.IdCompany = (int)ordenDetalle.IdCompania; ;
                            numberERPFinder.NumberLocation = companyNumber;
                            numberERP = numberERPBLL.SelectNumberERPByLocation(numberERPFinder);
                        }

                        //Validate CustomerID
                        int ILocation = -1;
                        // ValidChildEntity with 'P' resolves the supplier under the company.
                        // ILocation then feeds ValidSalesOrder and the material link on update.
                        ILocation = WebServiceValidation.ValidChildEntity(ordenDetalle.IdCompania, numberERP.NumberInERP, 'P');
                        if (ILocation == -1)
                        {
                            blError = true;
                        }
                        else
                        {

                            ordenDetalle.NumeroOrden = ordenVentaDetalle.NumeroOrden;
                            bool Activo = false;

                            // Validamos si existe la orden de venta según filtro
                            if (!validate)
                            {
                                // The order is still looked up with ValidSalesOrder and loaded
                                // through OrdenVentaBLL, the same calls as in the sales-direction
                                // method. Its Activo flag gates the write.
                                Id = WebServiceValidation.ValidSalesOrder(ordenDetalle.IdCompania, ILocation, ordenDetalle.NumeroOrden);
                                ordenDetalle.IdOrden = Id;
                                ordenVenta = ordenVentaBLL.Select(Id);
                                string tipo = ordenVenta.Tipo;
                                Activo = ordenVenta.Activo;
                            }

                            if (!Activo && !validate)
                            {
                                blError = true;
                            }
                            else
                            {

                                //Obtenemos los datos del detalle
                                ordenDetalle.Item = ordenVentaDetalle.Item;

                                //Buscamos si el elemento existe para actualizarlo o agregarlo
                                finderOrdenDetalle = new OrdenDetalleFinder();
                                finderOrdenDetalle.IdOrden = ordenDetalle.IdOrden;
                                finderOrdenDetalle.Item = ordenDetalle.Item;
                                listaDetalle = this.SelectByItem(finderOrdenDetalle);
                                if (listaDetalle.Count > 0)
                                {
                                    ordenDetalle.IdPartesXOrdenCompra = listaDetalle[0].IdPartesXOrdenCompra;
                                    updateOrInsert = false;
                                }
                                //▼Parte
                                Id = -1;
                                // At this point numberERP is the record from the company or
                                // location lookup above, so its NumberCompany is what the part is
                                // validated against.
                                Id = WebServiceValidation.ValidCompanyPart(ordenVentaDetalle.NumeroParte, numberERP.NumberCompany, 'P');
                                //Si no exite, entonces marcamos el error
                                if (Id == -1)
                                {
                                    blError = true;
                                }
                                else
                                {
                                    ordenDetalle.IdParte = Id;
                                }

                                //▼Descripción 

                                ordenDetalle.Descripcion = ordenVentaDetalle.Descripcion;
                                //▼Fecha de Entrega
                                ordenDetalle.FechaEntrega = ordenVentaDetalle.FechaEntrega;
                                //▼Precio Unitario

                                ordenDetalle.PrecioUnitario = ordenVentaDetalle.PrecioUnitario;

                                //▼Cantidad PUM
                                ordenDetalle.CantidadUMP = ordenVentaDetalle.CantidadUMP;
                                //▼PUM
                                ordenDetalle.IdUMP = ordenVentaDetalle.IdUMP;

                                //▼Cantidad CUM
                                ordenDetalle.CantidadUMC = ordenVentaDetalle.CantidadUMC;
                                //▼CUM
                                ordenDetalle.IdUMC = ordenVentaDetalle.IdUMC;

                                //Comentario linea
                                ordenDetalle.Comments = ordenVentaDetalle.Comments;

                                // Only part, IdUMP and IdUMC are compared with the first invoice
                                // detail here. CantidadUMP may differ without setting blError.
                                if (!updateOrInsert)
                                {
                                    priceFinder = new FacturaDetalleFinder();
                                    priceFinder.IdPartesXOrdenCompra = ordenDetalle.IdPartesXOrdenCompra;
                                    priceList = facturaDetalleBLL.SelectByOrderDetail(priceFinder);

                                    if (priceList.Count > 0)
                                    {
                                        priceDetail = priceList[0];
                                        //Part 
                                        if (ordenDetalle.IdParte != priceDetail.IdParte)
                                        {
                                            blError = true;
                                        }
                                        //UMP
                                        if (ordenDetalle.IdUMP != priceDetail.IdUMP)
                                        {
                                            blError = true;
                                        }
                                        //UMC
                                        if (ordenDetalle.IdUMC != priceDetail.IdUMC)
                                        {
                                            blError = true;
                                        }
                                    }
                                }

                                //-------------------------------------------------------------------

                                //If there is no error, then add or update data
                                if (!validate)
                                {

                                    // The insert path writes only the row. The material link and
                                    // the ModificationDate check happen only on update, and an
                                    // exception from addPartXSuppler there is not caught, so the
                                    // update below never runs.
                                    if (updateOrInsert)
                                        InsertOrderDetail(ordenDetalle);
                                    else
                                    {
                                        //insert material
                                        WebServiceValidation.addPartXSuppler(ordenDetalle.IdParte, ordenDetalle.IdUMC, ILocation, sipplierMaterialNumber, "P");
                                        OrdenDetalle newOrderDetail = (OrdenDetalle)Select(ordenDetalle.IdPartesXOrdenCompra);

                                        if (newOrderDetail.CantidadUMC != ordenDetalle.CantidadUMC || newOrderDetail.PrecioUnitario != ordenDetalle.PrecioUnitario)
                                        {
                                            //Insert ModificationDate
                                            ordenDetalle.ModificationDate = System.DateTime.Now;
                                        }

                                        UpdateOrderDetail(ordenDetalle);
                                    }

                                }
                            }

                        }
                    }
                    // ends IdCompany
                    //********************************************************************
                }
                else
                {
                    blError = true;

                }
                //check customer
            }
            else
            {
                blError = true; ;
            }

            //Return true if error, false if not.
            return blError;


        }
        #endregion

        #region Method SelectSalesOrderDetailWS
        /// <summary>
        /// Retrun List Order Detail for web service with item filter
        /// </summary>
        /// <param name="idSaleOrder">idSaleOrder string</param>
        /// <returns>List Order order detail</returns>
        public IList<ObjectWS> SelectSalesOrderDetailWS(string idSaleOrder, string login, string item)
        {
            int nitem;
            try
            {
               // Null or empty item text gives -1, and numeric text gives its value. Anything
               // int.Parse rejects, such as "a1" or a value beyond the int range, is caught and
               // also becomes -1.
               nitem = (((item != null) && (item != string.Empty)) ? int.Parse(item) : -1);
            }
            catch (Exception)
            {
                nitem = -1;
            }
            
             OrdenDetalleDAL dal = new OrdenDetalleDAL();

            dal.Map = this.mapper;

            int orderId;
            OrdenDetalleFinder myFinder = new OrdenDetalleFinder()
            {
                IdCompania = li.IdCompany,
                IdOrden = Int32.TryParse(idSaleOrder, out orderId) ? orderId : -1,
                Item = nitem

            };

            try
            {
                return dal.SelectSalesOrderDetailWS(myFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        #endregion

        #region Métodos relacionados con RowGeneratorInvoice
        /// <summary>
        /// Método que selecciona detalle de SO que no ha sido embarcado basado en la parte
        /// </summary>
        /// <param name="IdModel">int</param>
        /// <param name="IdCustomer">int</param>
        public IList<OrdenDetalle> GetDetalleSONotShippingDetailbyModel(int IdModel, int IdCustomer, string p_IdProgramManager)
        {
            // Loads sales order lines for a part model, customer and program manager, then keeps
            // only rows whose order isNotShipped accepts. That check is one call per row, so an
            // order with many lines is checked once per line. Any exception, DataMapperException
            // included, is rethrown as SupplyTrackValidationException carrying the original
            // Message and InnerException.
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            IList<OrdenDetalle> myList = new List<OrdenDetalle>();
            IList<OrdenDetalle> myFinalList = new List<OrdenDetalle>();
            OrdenVentaBLL myOrdenDetalleBLL = new OrdenVentaBLL(this.li);
            OrdenDetalleFinder myFinder = new OrdenDetalleFinder()
            {
                IdPartModel = IdModel,
                IdProveedor = IdCustomer,
                IdProgramManager = p_IdProgramManager
            };
            try
            {
                myList = myDAL.SelectDetalleSONotShippingDetailbyModel(myFinder);

                // Rows keep the order the DAL returned them in; the loop only removes entries.
                foreach (OrdenDetalle detail in myList)
                {
                    if (myOrdenDetalleBLL.isNotShipped(detail.IdOrden))
                    {
                        myFinalList.Add(detail);
                    }
                }
            }
            catch (DataMapperException ex)
            {
                // The caught exception becomes the message source only; the wrapper receives its
                // InnerException, not the exception itself.
                throw new SupplyTrackValidationException(ex.Message, ex.InnerException);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message, ex.InnerException);
            }
            return myFinalList;
        }

        /// <summary>
        /// Método que selecciona los totales embarcados del detalle de SO
        /// </summary>
        /// <param name="idSalesOrderDetail">int</param>
        /// <returns>Objeto IList de OrdenDetalle</returns>
        public IList<OrdenDetalle> SelectDetalleSOTotalShND(int idSalesOrderDetail)
        {
            // A pass-through keyed by one sales order line id, with the same exception wrapping as
            // GetDetalleSONotShippingDetailbyModel.
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            IList<OrdenDetalle> myList = new List<OrdenDetalle>();

            try
            {
                myList = myDAL.SelectDetalleSOTotalShND(idSalesOrderDetail);
            }
            catch (DataMapperException ex)
            {
                throw new SupplyTrackValidationException(ex.Message, ex.InnerException);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message, ex.InnerException);
            }
            return myList;
        }

        /// <summary>
        /// Método que llena ordendetalle con valores de invoice page
        /// </summary>
        /// <param name="param">OrdenDetalleFinder con base en IdPartesXOrdenCompra</param>
        /// <returns>IList de OrdenDetalle</returns>
        public IList<OrdenDetalle> GetOrdenDetalleForInvoicePage(OrdenDetalleFinder param)
        {
            // A fresh DAL is used directly, and the finder is passed on unchanged.
            return new OrdenDetalleDAL().SelectOrdenDetalleForInvoicePage(param);
        }

        /// <summary>
        /// Método que retorna el IdOrdenVenta para saber si no pertenece a la misma
        /// </summary>
        /// <param name="param">OrderDetail IdPartesXOrdenCompra</param>
        /// <returns></returns>
        public int SelectIdOrdenCompra(int param)
        {
            // Returns the DAL's int for the given line id unchanged.
            OrdenDetalleDAL DAL = new OrdenDetalleDAL();
            return DAL.SelectIdOrdenCompra(param);
        }

        /// <summary>
        /// Método que trae el order detail según InvoiceDetail
        /// </summary>
        /// <param name="IdDetalleFactura">int</param>
        /// <returns>WS class</returns>
        public Objects.WSV2.Purchase_Order_Item GetOrderDetailXInvoiceDetailWSV2(int IdDetalleFactura)
        {
            // Builds the WSV2 item for the order line behind one invoice detail. Each row writes
            // into the same object, so with several rows the last row's values are returned, and
            // with none an empty Purchase_Order_Item comes back. Part model and units are expanded
            // through their own BLLs instead of being sent as ids.
            OrdenDetalleDAL DAL = new OrdenDetalleDAL();
            IList<OrdenDetalle> objList = DAL.SelectOrderDetailByInvoiceDetail(IdDetalleFactura);
            Objects.WSV2.Purchase_Order_Item objOrderDetailWS = new Objects.WSV2.Purchase_Order_Item();
            MeasurementUnitBLL myMUBLL = new MeasurementUnitBLL(this.li);
            ParteModeloBLL ParteModeloBLL = new ParteModeloBLL(li);
            CustomCodeBLL customCodeBLL = new CustomCodeBLL(li);
            foreach (OrdenDetalle objPOD in objList)
            {
                objOrderDetailWS.Item = objPOD.Item.ToString();
                objOrderDetailWS.CompanyNumber = objPOD.CompanyNumber;
                objOrderDetailWS.SupplierNumber = objPOD.SupplierNumber;
                objOrderDetailWS.OrderNumber = objPOD.NumeroOrden;
                objOrderDetailWS.PartModel = ParteModeloBLL.GetPartModelWSV2(objPOD.IdParte);
                // FechaEntrega is formatted with the "s" sortable pattern and parsed back, which
                // drops fractions of a second. A null date leaves DeliveryDate at its default.
                if (objPOD.FechaEntrega.HasValue)
                    objOrderDetailWS.DeliveryDate = System.DateTime.Parse(objPOD.FechaEntrega.Value.ToString("s"));
                objOrderDetailWS.UnitPrice = objPOD.PrecioUnitario;
                objOrderDetailWS.PUM = myMUBLL.GetMeasureUnitWSV2(objPOD.IdUMP);
                objOrderDetailWS.PUMQuantity = objPOD.CantidadUMP;
                objOrderDetailWS.CUM = myMUBLL.GetMeasureUnitWSV2(objPOD.IdUMC);
                objOrderDetailWS.CUMQuantity = objPOD.CantidadUMC;
                objOrderDetailWS.Blocked = objPOD.Bloqueado;
            }
            return objOrderDetailWS;
        }
        #endregion

        #region HandHeld followup
        /// <summary>
        /// Loads the full line for one IdPartesXOrdenCompra through the DAL and returns it as is.
        /// </summary>
        public OrdenDetalle SelectOrdenDetalleFullByIdPartesXOrdenCompra(int id)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            return myDAL.SelectOrdenDetalleFullByIdPartesXOrdenCompra(id);
        }
        #endregion

        #region WMS

        /// <summary>
        /// A finder-based search handed unchanged to a fresh DAL.
        /// </summary>
        public IList<OrdenDetalle> SearchOrderForWMS(OrdenDetalleFinder finder)
        {
            return new OrdenDetalleDAL().SearchOrderForWMS(finder);
        }

        #endregion

        #region WebService
        /// <summary>
        /// Method to Update Material to Order Detail
        /// </summary>
        /// <param name="ordenDetalle">Object OrderDetail</param>
        public void UpdateMaterialOrdenDetalle(OrdenDetalle ordenDetalle)
        {
            // Writes directly through the DAL, with no transaction, rollback or part-model check
            // around the call.
            new OrdenDetalleDAL().UpdateMaterialOrdenDetalle(ordenDetalle);
        }

        #endregion

        /// <summary>
        /// Returns the DAL's int for the finder unchanged.
        /// </summary>
        public int getOnlyIdSupplier(OrdenDetalleFinder ordenDetalle)
        {
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            return myDAL.getOnlyIdSupplier(ordenDetalle);
        }

        #region Stage 2 - Methods for Delete Order Detail

        /// <summary>
        /// Method to validate if a order detail has relations or is part of another document (delivery,release,invoice)
        /// </summary>
        /// <param name="IdOrdenDetail">id of the order detail to check</param>
        /// <returns></returns>
        public bool OrderDetailIsRelatedToDocument(int IdOrdenDetail)
        {
            // Returns the DAL's answer for one line id unchanged. No transaction is used and no
            // other check is made here.
            OrdenDetalleDAL myDAL = new OrdenDetalleDAL();
            return myDAL.OrderDetailIsRelatedToDocument(IdOrdenDetail);
        }
        #endregion

        #region DataMassLoading_OrderDetail

        /// <summary>
        /// The mass-loading methods in this region each hand their argument to a fresh DAL with no
        /// transaction, so every call stands alone.
        /// </summary>
        public DataMassLoading_OrderDetail SelectDataMassLoading_OrderDetail(DataMassLoading_OrderDetail objDataMassLoading_OrderDetail)
        {
            OrdenDetalleDAL OsMyDOA = new OrdenDetalleDAL();
            return OsMyDOA.SelectDataMassLoading_OrderDetail(objDataMassLoading_OrderDetail);
        }
        /// <summary>
        /// The update is written in a single DAL call, with no read-back or comparison.
        /// </summary>
        public void UpdateDataMassLoading_OrderDetail(DataMassLoading_OrderDetail objDataMassLoading_OrderDetail)
        {
            OrdenDetalleDAL OsMyDOA = new OrdenDetalleDAL();
            OsMyDOA.UpdateDataMassLoading_OrderDetail(objDataMassLoading_OrderDetail);
        }
        /// <summary>
        /// Returns every mass-loading row of one processing file as the DAL lists them.
        /// </summary>
        public IList<DataMassLoading_OrderDetail> SelectDMLOrderDetailByIdProcessingFile(int IdProcessFile)
        {
            OrdenDetalleDAL OsMyDOA = new OrdenDetalleDAL();
            return OsMyDOA.SelectDMLOrderDetailByIdProcessingFile(IdProcessFile);
        }
        /// <summary>
        /// Deletes one mass-loading row by its id through the DAL.
        /// </summary>
        public void DeleteDataMassLoading_OrderDetail(int IdDataMassLoading_OrderDetail)
        {
            OrdenDetalleDAL OsMyDOA = new OrdenDetalleDAL();
            OsMyDOA.DeleteDataMassLoading_OrderDetail(IdDataMassLoading_OrderDetail);
        }
        #endregion
        /// <summary>
        /// The order, part and item values carried on objOrdenDetalle act as the filter for this
        /// list lookup.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetailByIdOrderIdParteItem(OrdenDetalle objOrdenDetalle)
        {
            OrdenDetalleDAL OsMyDOA = new OrdenDetalleDAL();
            return OsMyDOA.SelectOrderDetailByIdOrderIdParteItem(objOrdenDetalle);
        }

    }
}
