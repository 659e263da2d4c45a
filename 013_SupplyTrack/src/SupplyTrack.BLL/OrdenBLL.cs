/*
 * Business-layer order operations built on the generic Orden BLL. The max/min event methods read
 * an event through MaxMinEventDAL and turn it into an unsaved order. The header version also
 * resolves the counterpart entity's type and its single location, and takes a destination from the
 * max/min configuration's location chain. Both results carry the event's part and required
 * quantity as a detail line. IsValidOrder and AddMaterialToOrder coordinate other BLL classes,
 * while most other public methods hand straight to OrdenDAL. The private Select helpers each build
 * a new DAL, point it at the inherited mapper, and rewrap failures with a tier/class/method prefix
 * in the message.
 */
#pragma warning disable 1591

namespace SupplyTrack.BLL
{
    #region Using Directives


    using Objects;
    using Exceptions;
    using DAL;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Web;
    using Brimelor.Shared.Tools;

    #endregion

    /// <summary>
    /// The generic arguments tie this BLL to Orden entities, OrdenDAL, an int key and OrdenFinder;
    /// mapper, culture, idCompany and li are not declared here, so they are inherited members.
    /// </summary>
    public class OrdenBLL : GenericBLL<Orden, OrdenDAL, int, OrdenFinder>
    {
        #region Constructor

        /// <summary>
        /// The class declares no fields of its own, so all of its state comes through the base
        /// constructor.
        /// </summary>
        public OrdenBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns null when idMaxMinEvent is not positive or no event matches; otherwise returns a
        /// new, unsaved Orden holding exactly one detail line.
        /// </summary>
        public Orden GetOrderHeaderFromMaxMinEvent(int idMaxMinEvent)
        {
            MaxMinEventFinder obj = new MaxMinEventFinder();
            obj.IdMaxMinEvent = idMaxMinEvent;
            obj.Culture = culture;
            IList<MaxMinEvent> objMM = SelectMaxMinEvent(obj);

            Orden ord = null;
            // The event query runs even for a non-positive id, but its result is ignored in that
            // case because both conditions must hold; only the first returned event is used.
            if (objMM.Count > 0 && idMaxMinEvent > 0)
            {
                ord = new Orden();
                ord.Detalles = new List<OrdenDetalle>();
                MaxMinEvent objMM2 = objMM[0];

                // Unlike the other helpers, SelectEntidadDAL has no try/catch, so a DAL failure
                // here reaches the caller without the tier/class prefix.
                Entidad sup = SelectEntidadDAL(objMM2.IdSupplierCustomer);

                // Compra becomes true only for entity type 'P' or '2'; when no entity is found,
                // Compra is left unassigned.
                if (!(sup is null))
                    ord.Compra = sup.Tipo == 'P' || sup.Tipo == '2';

                ord.IdProveedor = objMM2.IdSupplierCustomer;
                ord.FechaCreacion = DateTime.Now;
                ord.FechaEntrega = objMM2.DeliveryDate;
                UbicacionFinder localizacion = new UbicacionFinder();
                localizacion.Culture = culture;
                localizacion.IdCompany = idCompany;
                localizacion.IdEntidad = objMM2.IdSupplierCustomer;
                IList<Ubicacion> ListLocalizacion = SelectLocation(localizacion);

                // The counterpart location is filled only when exactly one location matches; zero
                // or several leave IdUbicacionProveedor unassigned.
                if (ListLocalizacion.Count == 1)
                    ord.IdUbicacionProveedor = ListLocalizacion[0].IdUbicacion;
                // This depends on Compra set above: a purchase uses the event's destination
                // location, anything else uses its origin location.
                ord.IdUbicacionCompania = ord.Compra ? objMM2.IdDestinationLocation : objMM2.IdOriginLocation;

                //--> Get Max and Min Config info.
                MaxMinConfigFinder finderMaxMin = new MaxMinConfigFinder();
                finderMaxMin.IdPartModel = objMM2.IdPartModel;
                finderMaxMin.IdSupplierCustomer = objMM2.IdSupplierCustomer;
                // Both date bounds get the same instant, and that instant is read separately from
                // the FechaCreacion timestamp above.
                finderMaxMin.StartDate = finderMaxMin.EndDate = DateTime.Now;
                IList<MaxMinConfig> mmConfig = SelectMaxMinConfig(finderMaxMin);

                // When several configurations match, only the first one's location relations are
                // read; with none, IdUbicacion stays unassigned.
                if (mmConfig.Count > 0)
                {
                    //Relation between mm and location;
                    RelMaxMinConfigLocationFinder relMMLocationFinder = new RelMaxMinConfigLocationFinder();
                    relMMLocationFinder.IdMaxMinConfig = mmConfig[0].IdMaxMinConfig;
                    IList<RelMaxMinConfigLocation> lstRelMMLocation = SelectRelMaxMinConfigLocation(relMMLocationFinder);
                    Int32 idLocation = -1;

                    // First pass: find the first relation whose IdPreviousLocation is negative,
                    // the head of the chain. If none qualifies, idLocation keeps its -1 sentinel.
                    foreach (var item in lstRelMMLocation)
                    {
                        RelMaxMinConfigLocation rel = item;

                        if (rel.IdPreviousLocation < 0)
                        {
                            idLocation = rel.IdLocation;
                            break;
                        }
                    }
                    if (idLocation > 0)//El idLocation viene null por que no fue posible encontrarla en la configuracion
                    {
                        // The head id must still resolve to a location; if it does not,
                        // IdUbicacion is left unassigned.
                        Ubicacion loc = SelectLocation(idLocation);
                        if (!(loc is null))
                        {
                            // Second pass: the relation whose previous location is the head
                            // supplies IdUbicacion. For relations (A, prev -1), (B, prev A), (C,
                            // prev B), the order gets B, the second step, not the last.
                            foreach (var item in lstRelMMLocation)
                            {
                                RelMaxMinConfigLocation rel = item;

                                if (rel.IdPreviousLocation == idLocation)
                                {
                                    ord.IdUbicacion = rel.IdLocation;
                                    break;
                                }
                            }
                        }
                    }
                }
                //--> End Max and Min config section.

                OrdenDetalle det = new OrdenDetalle();
                // The detail line carries the event's part and RequiredQty; no other detail fields
                // are filled here.
                det.IdParte = objMM2.IdPartModel;
                det.CantidadOrden = objMM2.RequiredQty;
                ord.Detalles.Add(det);
            }

            return ord;
        }

        /// <summary>
        /// Unlike the header method, this never returns null: with a non-positive id or no matching
        /// event it returns a detail with no fields assigned.
        /// </summary>
        public OrdenDetalle GetOrderDetailFromMaxMinEvent(int idMaxMinEvent)
        {
            OrdenDetalle det = new OrdenDetalle();
            MaxMinEventFinder obj = new MaxMinEventFinder();
            obj.IdMaxMinEvent = idMaxMinEvent;
            obj.Culture = culture;
            IList<MaxMinEvent> objMM = SelectMaxMinEvent(obj);

            if (objMM.Count > 0 && idMaxMinEvent > 0)
            {
                MaxMinEvent objMM2 = objMM[0];

                det.IdParte = objMM2.IdPartModel;
                det.CantidadOrden = objMM2.RequiredQty;
            }

            return det;
        }

        private Entidad SelectEntidadDAL(int idEntidad)
        {
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            return dal.Select(idEntidad);
        }

        /// <summary>
        /// Each wrapping helper carries over only the caught exception's message, prefixed with the
        /// tier, file, DAL class and method; the original exception is not attached as an inner
        /// exception.
        /// </summary>
        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
        {
            try
            {
                MaxMinEventDAL dal = new MaxMinEventDAL();
                dal.Map = mapper;
                return dal.Select(maxMinEventFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenBLL.cs; Class:MaxMinEventDAL; Method:Select(Finder);\n" + ex.Message);
            }
        }

        private IList<Ubicacion> SelectLocation(UbicacionFinder ubicacionFinder)
        {
            try
            {
                UbicacionDAL dal = new UbicacionDAL();
                dal.Map = mapper;
                return dal.Select(ubicacionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenBLL.cs; Class:UbicacionDAL; Method:Select(Finder);\n" + ex.Message);
            }
        }

        /// <summary>
        /// Overload keyed by a single id, used after the configuration chain yields a location id;
        /// the message says Select(Id) to tell it apart from the finder overload.
        /// </summary>
        private Ubicacion SelectLocation(int idLocation)
        {
            try
            {
                UbicacionDAL dal = new UbicacionDAL();
                dal.Map = mapper;
                return dal.Select(idLocation);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenBLL.cs; Class:UbicacionDAL; Method:Select(Id);\n" + ex.Message);
            }
        }

        private Proveedor SelectSupplier(int idSupplier)
        {
            try
            {
                ProveedorDAL dal = new ProveedorDAL();
                dal.Map = mapper;
                return dal.Select(idSupplier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenBLL.cs; Class:ProveedorDAL; Method:Select(Id);\n" + ex.Message);
            }
        }

        private Cliente SelectCustomer(int idCustomer)
        {
            try
            {
                ClienteDAL dal = new ClienteDAL();
                dal.Map = mapper;
                return dal.Select(idCustomer);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenBLL.cs; Class:ClienteDAL; Method:Select(Id);\n" + ex.Message);
            }
        }

        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder maxMinConfigFinder)
        {
            try
            {
                MaxMinConfigDAL dal = new MaxMinConfigDAL();
                dal.Map = mapper;
                return dal.Select(maxMinConfigFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenBLL.cs; Class:maxMinConfigDAL; Method:Select(Finder);\n" + ex.Message);
            }
        }

        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder relMaxMinConfigLocationFinder)
        {
            try
            {
                RelMaxMinConfigLocationDAL dal = new RelMaxMinConfigLocationDAL();
                dal.Map = mapper;
                return dal.Select(relMaxMinConfigLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Select(Finder);\n" + ex.Message);
            }
        }

        /// <summary>
        /// This DAL gets no mapper assigned, unlike the private helpers; failures are rethrown as a
        /// plain Exception with the same message.
        /// </summary>
        public Orden SelectOrder(int idOrder)
        {
            try
            {
                OrdenDAL dal = new OrdenDAL();
                return dal.SelectOrder(idOrder);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void updateService(Orden param)
        {
            OrdenDAL dal = new OrdenDAL();
            dal.updateServiceOrder(param);
        }

        /// <summary>
        /// Looks up an active order whose number matches exactly within IdCompany. All searches
        /// through OrdenBLL, Purchase through OrdenCompraBLL, and any other type through
        /// OrdenVentaBLL. Returns the first match or null. The finder's culture comes from
        /// li.Culture rather than the culture member.
        /// </summary>
        public Orden IsValidOrder(int IdCompany, string OrderNumber, int IdSupplier, STOrderType OrderType)
        {
            Orden objReturn = null;
            OrdenFinder objOrdenFinder = new OrdenFinder();
            objOrdenFinder.Culture = li.Culture;
            objOrdenFinder.NumeroOrden = OrderNumber;
            objOrdenFinder.IdCompania = IdCompany;
            objOrdenFinder.Activo = true;
            objOrdenFinder.ExactNumber = true;
            try
            {
                if (OrderType == STOrderType.All)
                {
                    IList<Orden> lstOrden = null;
                    OrdenBLL obj = new OrdenBLL(li);
                    lstOrden = obj.Select(objOrdenFinder);
                    if (!(lstOrden is null) && lstOrden.Count > 0)
                    {
                        objReturn = lstOrden[0];
                    }
                    
                }
                else if (OrderType == STOrderType.Purchase)
                {
                    IList<OrdenCompra> lstOrden = null;
                    OrdenCompraBLL obj = new OrdenCompraBLL(li);
                    lstOrden = obj.Select(objOrdenFinder);
                    if (!(lstOrden is null) && lstOrden.Count > 0)
                    {
                        // Assigning an OrdenCompra to objReturn compiles only because it is an
                        // Orden; OrdenVenta is assigned the same way below.
                        objReturn = lstOrden[0];
                    }
                }
                else
                {
                    IList<OrdenVenta> lstOrden = null;
                    OrdenVentaBLL obj = new OrdenVentaBLL(li);
                    lstOrden = obj.Select(objOrdenFinder);
                    if (!(lstOrden is null) && lstOrden.Count > 0)
                    {
                        objReturn = lstOrden[0];
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objReturn;
        }

        public void updatePurchaseOrderNumber(Orden param)
        {
            OrdenDAL dal = new OrdenDAL();
            dal.updatePurchaseOrderNumber(param);
        }

        /// <summary>
        /// Selects the entities.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackUnhandledException"></exception>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Orden> SelectPreOrder(OrdenFinder param)
        {
            // The select runs inside a mapper transaction, committed on success; the existing
            // Spanish note ties this to the fetch type.
            OrdenDAL orderDAL = new OrdenDAL();
            orderDAL.Map = mapper;

            IList<Orden> list = null;
            try
            {
                mapper.BeginTransaction(); //para efectos del fetch type
                list = orderDAL.SelectPreorder(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException strEx)
            {
                // Rollback is attempted only while the mapper reports an open session; a
                // SupplyTrackException is passed on unwrapped.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw strEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other failure becomes a SupplyTrackUnhandledException with the connection,
                // login and current request URL. Building it reads HttpContext.Current, so this
                // path expects to run inside an HTTP request.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return list;
        }
        /// <summary>
        /// Finds the entities of the given type linked to the login and asks
        /// CustomBrokerbyCustomerBLL for the broker location of the first one. Returns 0 when the
        /// user has no such entity.
        /// </summary>
        public int GetLocationDestination(string login, Char TypeEntity)
        {
            EntidadBLL bll = new EntidadBLL(li);
            EntidadFinder finder = new EntidadFinder();
            IList<Entidad> listEntity = new List<Entidad>();
            Ubicacion entidadCustomsBroker = new Ubicacion();
            UbicacionBLL locationBLL = new UbicacionBLL(li);
            CustomBrokerbyCustomerBLL cbAsigBLL = new CustomBrokerbyCustomerBLL(li);
            Int32 IdLocation_aa = 0;
            finder.Login = login;
            finder.Tipo = TypeEntity;
            listEntity = bll.SelectEntityOfUser(finder);
            if (listEntity.Count > 0)
                IdLocation_aa = cbAsigBLL.SelectCustomBrokerLocationByEntityAA(listEntity[0].IdEntidad);
            return IdLocation_aa;
        }
        /// <summary>
        /// Returns the IdPartesXOrdenCompra of an existing line for the material, or the result of
        /// inserting a new line. If several lines share the material, the last one in list order
        /// wins, since the loop never breaks.
        /// </summary>
        public int AddMaterialToOrder(int p_idOrder, int p_idMaterial, int p_IdInvoiceDetail)
        {
            OrdenDetalleBLL bll = new OrdenDetalleBLL(li);
            OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder() { IdOrden = p_idOrder };
            IList<OrdenDetalle> listaDetalleOrden = bll.Select(ordenDetalleFinder);
            int itemReturn = -1;
            int maxItem = 0;
            foreach (OrdenDetalle detalleOrden in listaDetalleOrden)
            {
                if (detalleOrden.IdParte == p_idMaterial)
                {
                    itemReturn = detalleOrden.IdPartesXOrdenCompra;
                }
                // maxItem ends as the Item of the last detail in list order. For items 10, 20, 30
                // in that order the new line gets 40; an order with no lines gets 10.
                maxItem = detalleOrden.Item;
            }
            if (itemReturn < 0)
            {
                // Only reached when the material is not on the order yet; the invoice detail
                // supplies price, units of measure and description for the new line.
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
                FacturaDetalle facturaDetalle = facturaDetalleBLL.Select(p_IdInvoiceDetail);
                // Both quantities read the same "MiscelaneousOrderQuantity" setting, with two
                // separate settings calls, and pass it through Transform.ToDecimal with 1000000000
                // as the second argument.
                OrdenDetalle data = new OrdenDetalle()
                {
                    IdOrden = p_idOrder,
                    Item = maxItem + 10,
                    IdParte = p_idMaterial,
                    PrecioUnitario = facturaDetalle.PrecioUnitario,
                    CantidadUMP = Transform.ToDecimal(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("MiscelaneousOrderQuantity").StringResult, 1000000000),
                    CantidadUMC = Transform.ToDecimal(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("MiscelaneousOrderQuantity").StringResult, 1000000000),
                    IdUMP = facturaDetalle.IdUMP,
                    IdUMC = facturaDetalle.IdUMC,
                    Descripcion = facturaDetalle.Descripcion
                };
                itemReturn = bll.InsertOrderDetail(data);
                // The order is reloaded after the insert only to get its supplier; if no
                // part/supplier pairing exists for this material and supplier, one is inserted.
                Orden objOrden = this.Select(p_idOrder);
                PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(li);
                PartsXSupplierFinder partsXSupplierFinder = new PartsXSupplierFinder() { IdParte = p_idMaterial, IdProveedor = objOrden.IdProveedor };
                PartsXSupplier Part = partsXSupplierBLL.SelectIdPartXSupplierOnly(partsXSupplierFinder);
                if (Part == null)
                {
                    PartsXSupplier ps = new PartsXSupplier() { IdParte = p_idMaterial, IdProveedor = objOrden.IdProveedor };
                    partsXSupplierBLL.Insert(ps);



                }
            }
            return itemReturn;
        }
        /// <summary>
        /// Determines whether the order is related to a document.
        /// </summary>
        /// <param name="IdOrden">The order id.</param>
        /// <returns></returns>
        public bool OrderIsRelatedToDocument(Int32 IdOrden)
        {
            OrdenDAL dal = new OrdenDAL();
            return dal.OrderIsRelatedToDocument(IdOrden);
        }

        /// <summary>
        /// Selects the data mass loading_ order.
        /// </summary>
        /// <param name="objDataMassLoading_Order">The object data mass loading_ order.</param>
        /// <returns></returns>
        public DataMassLoading_Order SelectDataMassLoading_Order(DataMassLoading_Order objDataMassLoading_Order)
        {
            // This and the pass-through methods below create OrdenDAL without assigning mapper, so
            // they do not share the instance used by the private helpers.
            OrdenDAL dal = new OrdenDAL();
            return dal.SelectDataMassLoading_Order(objDataMassLoading_Order);
        }

        /// <summary>
        /// Updates the data mass loading_ order.
        /// </summary>
        /// <param name="objDataMassLoading_Order">The object data mass loading_ order.</param>
        public void UpdateDataMassLoading_Order(DataMassLoading_Order objDataMassLoading_Order)
        {
            OrdenDAL dal = new OrdenDAL();
            dal.UpdateDataMassLoading_Order(objDataMassLoading_Order);
        }

        /// <summary>
        /// Selects the DML order by ID processing file.
        /// </summary>
        /// <param name="IdProcessFile">The ID process file.</param>
        /// <returns></returns>
        public IList<DataMassLoading_Order> SelectDMLOrderByIdProcessingFile(int IdProcessFile)
        {
            OrdenDAL dal = new OrdenDAL();
            return dal.SelectDMLOrderByIdProcessingFile(IdProcessFile);
        }

        /// <summary>
        /// Deletes the data mass loading_ order.
        /// </summary>
        /// <param name="IdDataMassLoading_Order">The ID data mass loading_ order.</param>
        public void DeleteDataMassLoading_Order(int IdDataMassLoading_Order)
        {
            OrdenDAL dal = new OrdenDAL();
            dal.DeleteDataMassLoading_Order(IdDataMassLoading_Order);
        }

        /// <summary>
        /// Selects the orden DML.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public IList<Orden> SelectOrdenDML(Orden obj)
        {
            OrdenDAL dal = new OrdenDAL();
            return dal.SelectOrdenDML(obj);
        }

        /// <summary>
        /// Existes the numero orden.
        /// </summary>
        /// <param name="NumeroOrden">The numero orden.</param>
        /// <param name="tipo">The tipo.</param>
        /// <returns></returns>
        public int ExisteNumeroOrden(string NumeroOrden, string tipo)
        {
            // Builds the lookup from the number, the session company li.IdCompany, and the
            // purchase flag; the int result comes straight from the DAL.
            Orden obj = new Orden();
            obj.NumeroOrden = NumeroOrden;
            obj.IdCompania = li.IdCompany;
            // Only the exact string "1" marks a purchase; any other value, including null, is
            // treated as not a purchase.
            if (tipo == "1")
            {obj.Compra = true;}
            else
            {obj.Compra = false;}
           
            OrdenDAL dal = new OrdenDAL();
            return dal.ExisteNumeroOrden(obj);
        }
        #endregion
    }
}
#pragma warning restore 1591
