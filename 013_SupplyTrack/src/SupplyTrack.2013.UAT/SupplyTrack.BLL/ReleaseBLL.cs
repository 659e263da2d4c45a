/*
 * Validates and stores purchase order items that arrive in a release order XML document, and
 * applies status-driven authorization steps to Release records. createOrderItem walks every item,
 * resolving company, supplier, order, part and units through lookups that return -1 when nothing
 * matches. It writes each failure both into a Log element of the XML and, when a web-service log
 * id is given, through WebServiceClass.RegisterLog. It then inserts a new order detail or updates
 * the existing one. GetStatus derives a ReleaseStatus from a release's status letter and its
 * accept and authorize fields, and the AuthorizesByStatus methods run the remaining accept and
 * authorize steps for a given status. The other members mostly create a ReleaseDAL and delegate to
 * it.
 */
namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using IBatisNet.DataMapper;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using Resources;
    using SupplyTrack.DAL;
    using XmlV2Class;
    using SupplyTrack.WsSupplyTrackWSIAG;
    using SupplyTrack.eHub;
    using TalmeRo.eHub.Adapter;
    using SupplyTrack.DSELoc;
    using Altova.Xml;
    using SupplyTrack.Enums;
    using System.Linq;

    public partial class ReleaseBLL : GenericBLL<Release, ReleaseDAL, Int32, ReleaseFinder>
    {
        /// <summary>
        /// Returns -1 if any item in the document failed validation. Otherwise it returns the
        /// IdPartesXOrdenCompra held by newDet after the last item. A single newDet instance and
        /// the error and ordenNueva flags are shared by all items of one call. Fields that an item
        /// does not assign keep the value left by the previous item.
        /// </summary>
        public int createOrderItem(XmlV2Class.Release_Order.ReleaseOrderHeader releaseOrder, int idLogWebService)
        {
            string numberCompany;
            int idValidation = -1;
            bool error = false;
            bool ordenNueva = true;
            bool ordenError = false;
            IList<OrdenDetalle> listDetails;
            IList<FacturaDetalle> listInvoice;
            IList<CatMeasureUnit> listUnit = new List<CatMeasureUnit>();
            FacturaDetalle factDetail;
            FacturaDetalleFinder factFilter;
            OrdenDetalle newDet = new OrdenDetalle();
            OrdenDetalleFinder ordenDetalle = new OrdenDetalleFinder();
            CatalogFinder finderCat = new CatalogFinder();
            CatMeasureUnitBLL catUnitBLL = new CatMeasureUnitBLL(li);
            OrdenCompraBLL ordenDetalleBLL = new OrdenCompraBLL(li);
            OrdenDetalleBLL ordenItemBLL = new OrdenDetalleBLL(li);
            FacturaDetalleBLL factItemBLL = new FacturaDetalleBLL(li);

            // Every message from this call is appended to this one Log element under the first
            // order item reference, so the document must contain at least one OrderItem. The
            // element is removed again at the end if nothing was written to it.
            XmlV2Class.Release_Order.Log log = releaseOrder.OrderItem.First.Log2.Append();

            // Each reference can hold several Purcharse_Order_Item elements, and every one of them
            // goes through the same validation cascade.
            foreach (XmlV2Class.Release_Order.Purchase_Order_Item_Reference orden in releaseOrder.OrderItem)
            {
                foreach (XmlV2Class.Release_Order.Purchase_Order_Item newDocument in orden.Purcharse_Order_Item)
                {
                    //Validacion Compañia
                    numberCompany = newDocument.CompanyNumber.First.Value;
                    newDet.CompanyNumber = numberCompany;
                    // Validation is a cascade: company, then supplier, then purchase order, then
                    // active order. Only if all pass are the item number, part, prices, quantities
                    // and units read. A -1 result at any level logs a message and skips every
                    // later check for this item.
                    idValidation = WebServiceValidation.ValidCompany(newDet.CompanyNumber);
                    if (idValidation == -1)
                    {
                        error = true;
                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.InvalidCompany;

                        // The XML log is always written, but the web-service log record is written
                        // only for a positive idLogWebService. A caller passing 0 or a negative id
                        // gets messages only in the returned document.
                        if (idLogWebService > 0)
                        {
                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.InvalidCompany, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                        }
                    }
                    else
                    {
                        newDet.IdCompania = idValidation;

                        //Validacion Proveedor
                        string numberSupplier = newDocument.SupplierNumber.First.Value;
                        // The supplier is resolved within the already validated company id.
                        idValidation = WebServiceValidation.ValidChildEntity(newDet.IdCompania, numberSupplier, 'P');
                        if (idValidation == -1)
                        {
                            error = true;
                            log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.InvalidSupplier;
                            if (idLogWebService > 0)
                            {
                                WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.InvalidSupplier, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                            }
                        }
                        else
                        {
                            //Validacion Numero Orden de Compra
                            string numberOrdenCompra = newDocument.OrderNumber.First.Value;
                            newDet.NumeroOrden = numberOrdenCompra;
                            // idValidation still holds the supplier id from the previous step at
                            // this point. It is passed in and then overwritten with the order id.
                            idValidation = WebServiceValidation.ValidPurchseOrder(newDet.IdCompania, idValidation/*Proveedor*/, numberOrdenCompra);
                            if (idValidation == -1)
                            {
                                error = true;
                                log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.OrderNumberNotFound;
                                if (idLogWebService > 0)
                                {
                                    WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.OrderNumberNotFound, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                }
                            }
                            else
                            {
                                // The order id is stored before the order is loaded, so the item
                                // lookup below can filter by it.
                                newDet.IdOrden = idValidation;
                                OrdenCompra ordenCompra = ordenDetalleBLL.Select(idValidation);
                                string strTipo = ordenCompra.Tipo;
                                bool activa = ordenCompra.Activo;
                                // An inactive order marks the item as failed and no field of it is
                                // read. It is reported with the combined DetailNotAdded and
                                // OrderInctive text.
                                if (!activa)
                                {
                                    error = true;
                                    if (!activa)
                                    {
                                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.DetailNotAdded + " : " + LogMessages.OrderInctive;
                                        if (idLogWebService > 0)
                                        {
                                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, Resources.LogMessages.DetailNotAdded + " : " + Resources.LogMessages.OrderInctive, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                        }
                                    }
                                }
                                else
                                {
                                    //Validacion Numero de Item
                                    newDet.Item = int.Parse(newDocument.Item.Value);
                                    ordenDetalle = new OrdenDetalleFinder();
                                    ordenDetalle.IdOrden = newDet.IdOrden;
                                    ordenDetalle.Item = newDet.Item;
                                    // An existing detail with the same order id and item number
                                    // switches this item to update mode and adopts its
                                    // IdPartesXOrdenCompra. For example, order 40 already holding
                                    // item 3 means item 3 is updated rather than inserted.
                                    listDetails = ordenItemBLL.SelectByItem(ordenDetalle);
                                    if (listDetails.Count > 0)
                                    {
                                        newDet.IdPartesXOrdenCompra = listDetails[0].IdPartesXOrdenCompra;
                                        ordenNueva = false;
                                    }

                                    //Validacion Numero de Parte
                                    string CompanyPartNumber = newDocument.PartModel2.First.CompanyPartNumber.First.Value;
                                    // IdParte is reset to -1 first, so an unknown part number
                                    // leaves -1 here instead of the previous item's part. The
                                    // checks below still run, so one item can log several
                                    // problems.
                                    newDet.IdParte = -1;
                                    // The part is looked up by the company number text read from
                                    // the document, not by the resolved company id.
                                    idValidation = WebServiceValidation.ValidCompanyPart(CompanyPartNumber, numberCompany, 'P');
                                    if (idValidation == -1)
                                    {
                                        error = true;
                                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.InvalidCompanyPartNumber;
                                        if (idLogWebService > 0)
                                        {
                                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.InvalidCompanyPartNumber, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                        }
                                    }
                                    else
                                    {
                                        newDet.IdParte = idValidation;
                                    }

                                    newDet.Descripcion = newDocument.PartModel2.First.Description2.First.DisplayDescription.Value;
                                    string mydt = newDocument.DeliveryDate.First.Value.ToString();
                                    newDet.FechaEntrega = DateTime.Parse(mydt);
                                    string precioUnitario = newDocument.UnitPrice.First.Value.ToString();
                                    // Only an empty price is reported as missing. A non-empty
                                    // value that is not a number makes decimal.Parse throw.
                                    if (precioUnitario.Length == 0)
                                    {
                                        error = true;
                                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.UnitPriceRequired;
                                        if (idLogWebService > 0)
                                        {
                                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.UnitPriceRequired, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                        }
                                    }
                                    else
                                    {
                                        newDet.PrecioUnitario = decimal.Parse(precioUnitario);
                                    }
                                    // Same pattern as the unit price: empty is logged, anything
                                    // else is parsed with decimal.Parse.
                                    string cantUMP = newDocument.PUMQuantity.First.Value.ToString();
                                    if (cantUMP.Length == 0)
                                    {
                                        error = true;
                                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.UnitPriceRequired;
                                        if (idLogWebService > 0)
                                        {
                                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.UnitPriceRequired, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                        }
                                    }
                                    else
                                    {
                                        newDet.CantidadUMP = decimal.Parse(cantUMP);
                                    }
                                    // The PUM unit name is looked up in the unit catalog by exact
                                    // name, and the first match's IdCatalog becomes IdUMP.
                                    string ump = newDocument.PUM.First.Name.Value;
                                    finderCat = new CatalogFinder();
                                    finderCat.Nombre = ump;
                                    listUnit = catUnitBLL.Select(finderCat);
                                    if (listUnit.Count == 0)
                                    {
                                        error = true;
                                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.InvalidUnit + " " + Resources.SupplyTrack.PUM + " : " + ump;
                                        if (idLogWebService > 0)
                                        {
                                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.InvalidUnit + " " + Resources.SupplyTrack.PUM + " : " + ump, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                        }
                                    }
                                    else
                                    {
                                        newDet.IdUMP = (int)listUnit[0].IdCatalog;
                                    }
                                    // CUM quantity follows the same empty-check and parse rule as
                                    // the PUM quantity.
                                    string cantUMC = newDocument.CUMQuantity.First.Value.ToString();
                                    if (cantUMC.Length == 0)
                                    {
                                        error = true;
                                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.CUMQuantityRequired;
                                        if (idLogWebService > 0)
                                        {
                                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.CUMQuantityRequired, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                        }
                                    }
                                    else
                                    {
                                        newDet.CantidadUMC = decimal.Parse(cantUMC);
                                    }
                                    // The CUM unit is resolved the same way as the PUM unit,
                                    // giving IdUMC from the first catalog match.
                                    string umc = newDocument.CUM.First.Name.Value;
                                    finderCat = new CatalogFinder();
                                    finderCat.Nombre = umc;
                                    listUnit = catUnitBLL.Select(finderCat);
                                    if (listUnit.Count == 0)
                                    {
                                        error = true;
                                        log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.InvalidUnit + " " + Resources.SupplyTrack.CUM + " : " + umc;
                                        if (idLogWebService > 0)
                                        {
                                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.InvalidUnit + " " + Resources.SupplyTrack.CUM + " : " + umc, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                        }
                                    }
                                    else
                                    {
                                        newDet.IdUMC = (int)listUnit[0].IdCatalog;
                                    }
                                    // Blocked and Comments are optional elements and are copied
                                    // only when present in the document.
                                    if (newDocument.Blocked.Exists) newDet.Bloqueado = newDocument.Blocked.First.Value;
                                    if (newDocument.Comments.Exists) newDet.Comments = newDocument.Comments.First.Value;

                                    //Invoice
                                    if (!ordenNueva)
                                    {
                                        // Only an already stored detail is compared with its
                                        // invoice data, and only against the first invoice detail
                                        // returned. Part, both unit ids and the PUM quantity must
                                        // equal the invoiced values. For example, an invoiced PUM
                                        // quantity of 100 and an incoming 120 logs
                                        // PUMQuantityLower and fails the item.
                                        factFilter = new FacturaDetalleFinder();
                                        factFilter.IdPartesXOrdenCompra = newDet.IdPartesXOrdenCompra;
                                        listInvoice = factItemBLL.SelectByOrderDetail(factFilter);
                                        if (listInvoice.Count > 0)
                                        {
                                            factDetail = listInvoice[0];
                                            if (newDet.IdParte != factDetail.IdParte)
                                            {
                                                error = true;
                                                log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.DifferentPart;
                                                if (idLogWebService > 0)
                                                {
                                                    WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.DifferentPart, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                                }
                                            }
                                            if (newDet.IdUMP != factDetail.IdUMP)
                                            {
                                                error = true;
                                                log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.DifferentPUM;

                                                if (idLogWebService > 0)
                                                {
                                                    WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.DifferentPUM, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                                }
                                            }
                                            if (newDet.IdUMC != factDetail.IdUMC)
                                            {
                                                error = true;
                                                log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.DifferentCUM;
                                                if (idLogWebService > 0)
                                                {
                                                    WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.DifferentCUM, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                                }
                                            }

                                            if (newDet.CantidadUMP !=  factDetail.CantidadUMP)
                                            {
                                                error = true;
                                                log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.PUMQuantityLower;
                                                if (idLogWebService > 0)
                                                {
                                                    WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.PUMQuantityLower, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Once error is set, this branch is taken and nothing is inserted or updated.
                    // The flag is not cleared when the next item starts.
                    if (error)
                    {
                        ordenError = true;
                    }
                    //********************insert OrderDetail******************
                    else if (ordenNueva)
                    {
                        // New details are inserted first, and only then is the
                        // ClosedOrderAsSpotBuy setting read to decide whether the spot-buy notice
                        // is logged.
                        ordenItemBLL.InsertOrderDetail(newDet);
                        SettingsBLL settingBLL = new SettingsBLL(li);
                        if (settingBLL.SelectColumnValueFromSettinsByColumnNameBool("ClosedOrderAsSpotBuy").BoolResult)
                        {
                            // IsSpotBuy receives the freshly inserted detail. A true result only
                            // adds an informational message and does not set error.
                            if (ordenDetalleBLL.IsSpotBuy(newDet))
                            {
                                log.LogText.Append().Value = Resources.SupplyTrack.OrderItem + ": " + LogMessages.OrderAsSpotBuy;
                                if (idLogWebService > 0)
                                {
                                    WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.OrderAsSpotBuy, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                                }

                            }

                            // When the shared log has no LogText entries, the LogText of the first
                            // Log2 under the current reference is removed.
                            if (!log.LogText.Exists)
                                orden.Log2.First.LogText.Remove();
                        }

                    }
                    else//***************************Actualiza OrdenDetalle***********************
                    {
                        // The stored row is read before the update so the incoming values can be
                        // compared with it.
                        OrdenDetalle original = ordenItemBLL.Select(newDet.IdPartesXOrdenCompra);
                        // ModificationDate is set only when the CUM quantity or the unit price
                        // changed. For example, a stored quantity of 10 at 5.0 and an incoming 10
                        // at 5.5 stamps the current time, while 10 at 5.0 leaves it untouched.
                        if(original.CantidadUMC!= newDet.CantidadUMC || original.PrecioUnitario!= newDet.PrecioUnitario)
                        {
                            newDet.ModificationDate = DateTime.Now;
                        }
                        ordenItemBLL.UpdateOrderDetail(newDet);
                        if (idLogWebService > 0)
                        {
                            WebServiceClass.RegisterLog(li, idLogWebService, newDocument.Node, LogMessages.RegisterUpdate, WebServiceClass.GetDocumentNumber(WebServiceType.ReleaseOrders, releaseOrder.Node));
                        }
                        // ordenNueva is set back to true, so the next item is treated as new
                        // unless its own lookup finds an existing detail.
                        ordenNueva = true;
                    }

                }
            }

            // Drops the Log2 element when no message was appended during the call, so a clean run
            // leaves no empty log in the document.
            if (log.LogText.Count == 0)
                releaseOrder.OrderItem.First.Log2.Remove();

            if (error)
                return -1;

            // This is the id of the last item processed, not of every item. For an inserted detail
            // it is whatever InsertOrderDetail left in newDet.
            return newDet.IdPartesXOrdenCompra;
        }

        public Release SelectReleaseNumber(ReleaseFinder obj)
        {
            // Each of these selectors builds its own ReleaseDAL and passes the finder or release
            // straight through without setting Map.
            ReleaseDAL releaseDAL = new ReleaseDAL();
            return releaseDAL.SelectReleasebyNumber(obj);
        }

        public Release SelectReleaseByNumberCompanyOrder(Release obj)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            return releaseDAL.SelectReleaseByNumberCompanyOrder(obj);
        }

        /// <summary>
        /// Selecciona un Release por detalle de Orden
        /// </summary>
        /// <param name="param">recibe parametros del release y el detalle de orden</param>
        /// <returns>Release</returns>
        public Release SelectReleaseByOrderDetail(ReleaseFinder param)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            return releaseDAL.SelectReleaseByOrderDetail(param);
        }

        /// <summary>
        /// Obtiene el estado de un Release a partir de las propiedades de dicho objeto
        /// </summary>
        /// <param name="objPrmRelease">Objeto Release</param>
        /// <returns>El Estado correspondiente del Release (Enum: ReleaseStatus)</returns>
        public Enums.ReleaseStatus GetStatus(Release objPrmRelease)
        {
            // A null release skips every check and returns None.
            Enums.ReleaseStatus objReleaseStatus = Enums.ReleaseStatus.None;
            if (objPrmRelease != null)
            {
                // The checks run in this order and the first match wins. A release with status "R"
                // and both final-authorization fields set is ReceivedConfirmed, even if other
                // fields would match a later branch.
                if (objPrmRelease.Status == "R" && objPrmRelease.DateAuthorizedFinal != null && objPrmRelease.FinalAuthorizedBy != null)
                {
                    objReleaseStatus = Enums.ReleaseStatus.ReceivedConfirmed;
                }
                else if (objPrmRelease.Status == "R" && objPrmRelease.DateAccepted == null && objPrmRelease.AcceptedBy != null)
                {
                    objReleaseStatus = Enums.ReleaseStatus.ReceivedAuthorized;
                }
                else if (objPrmRelease.Status == "N" && objPrmRelease.Closed == false)
                {
                    objReleaseStatus = Enums.ReleaseStatus.Pending;
                }
                else if (objPrmRelease.Status == "N" && objPrmRelease.Closed == true)
                {
                    objReleaseStatus = Enums.ReleaseStatus.Closed;
                }
                else if (objPrmRelease.Status == "C" && objPrmRelease.DateAccepted != null && objPrmRelease.AcceptedBy != null && objPrmRelease.DateAcceptedFinal == null && objPrmRelease.FinalAcceptedBy != null)
                {
                    objReleaseStatus = Enums.ReleaseStatus.Confirmed;
                }
                else if (objPrmRelease.Status == "A" && objPrmRelease.DateAuthorized != null && objPrmRelease.AuthorizedBy != null && objPrmRelease.DateAuthorizedFinal == null && objPrmRelease.FinalAuthorizedBy != null)
                {
                    objReleaseStatus = Enums.ReleaseStatus.Authorized;
                }
                else if (objPrmRelease.Status == "C" && objPrmRelease.DateAcceptedFinal != null && objPrmRelease.FinalAcceptedBy != null)
                {
                    objReleaseStatus = Enums.ReleaseStatus.FinalConfirmed;
                }
                else if (objPrmRelease.Status == "A" && objPrmRelease.DateAuthorizedFinal != null && objPrmRelease.FinalAuthorizedBy != null)
                {
                    objReleaseStatus = Enums.ReleaseStatus.FinalAuthorized;
                }else
                {
                    objReleaseStatus = Enums.ReleaseStatus.None;
                }
            }
            return objReleaseStatus;
        }

        /// <summary>
        /// Selecciona un Release por detalle de Orden sin importar si ya esta cerrado o no.
        /// </summary>
        /// <param name="param">recibe parametros del release y el detalle de orden</param>
        /// <returns>Release</returns>
        public Release SelectReleaseByOrderDetailWClosed(ReleaseFinder param)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            return releaseDAL.SelectReleaseByOrderDetailWClosed(param);

        }
        #region Autorizations

        /// <summary>
        /// Aceptar y autorizr release por estado.
        /// </summary>
        /// <param name="objRelease">Objeto realeas</param>
        /// <param name="byWS">Recibido por webService</param>
        /// <param name="date">Fecha, null si no existe</param>
        public void AuthorizesByStatusNew(Enums.ReleaseStatus status, Release objRelease, bool byWS, DateTime? date)
        {
            // Pending is the earliest state, so it first marks the release closed. It then runs
            // the whole chain: accept, authorize, prepare details, final accept, final authorize.
            // Any other status throws SupplyTrackValidationException with IncorrectData and the
            // status name.
            if (status == Enums.ReleaseStatus.Pending)
            {
                UpdateStatusReleaseToClosed(objRelease.IdRelease);
                Accept(objRelease, null, true, date);
                Authorize(objRelease, String.Empty, date);
                // The detail list is prepared before AcceptFinal in every flow, so the final
                // accept and authorize steps receive details with the final columns already copied
                // and marked selected.
                objRelease.LstFirmDetails = SetReleaseDetailPropertiesAut(objRelease.LstFirmDetails);
                AcceptFinal(objRelease, null, true, byWS, date);
                AuthorizeFinal(objRelease, String.Empty, date);
            }
            else
                throw new SupplyTrackValidationException(Resources.Errors.IncorrectData + " " + status.ToString());
        }

        /// <summary>
        /// Aceptar y autorizr release por estado.
        /// </summary>
        /// <param name="objRelease">Objeto realeas</param>
        /// <param name="byWS">Recibido por webService</param>
        /// <param name="date">Fecha, null si no existe</param>
        public void AuthorizesByStatusClosed(Enums.ReleaseStatus status, Release objRelease, bool byWS, DateTime? date)
        {
            // A Closed release skips the close step but otherwise runs the same full chain as
            // Pending.
            if (status == Enums.ReleaseStatus.Closed)
            {
                Accept(objRelease, null, true, date);
                Authorize(objRelease, String.Empty, date);
                objRelease.LstFirmDetails = SetReleaseDetailPropertiesAut(objRelease.LstFirmDetails);
                AcceptFinal(objRelease, null, true, byWS, date);
                AuthorizeFinal(objRelease, String.Empty, date);
            }
            else
                throw new SupplyTrackValidationException(Resources.Errors.IncorrectData + " " + status.ToString());
        }

        /// <summary>
        /// Autorizr release por estado.
        /// </summary>
        /// <param name="objRelease">Objeto realeas</param>
        /// <param name="byWS">Recibido por webService</param>
        /// <param name="date">Fecha, null si no existe</param>
        public void AuthorizesByStatusConfirmed(Enums.ReleaseStatus status, Release objRelease, bool byWS, DateTime? date)
        {
            // Confirmed releases skip Accept and start at Authorize, then finish with the final
            // steps.
            if (status == Enums.ReleaseStatus.Confirmed)
            {
                Authorize(objRelease, String.Empty, date);
                objRelease.LstFirmDetails = SetReleaseDetailPropertiesAut(objRelease.LstFirmDetails);
                AcceptFinal(objRelease, null, true, byWS, date);
                AuthorizeFinal(objRelease, String.Empty, date);
            }
            else
                throw new SupplyTrackValidationException(Resources.Errors.IncorrectData + " " + status.ToString());
        }

        /// <summary>
        /// Autorizar release por estado.
        /// </summary>
        /// <param name="status">Estado real</param>
        /// <param name="objRelease">Objeto realease</param>
        /// <param name="byWS">Si es o no es por WS</param>
        /// <param name="date">Fecha a guardar del Web Service</param>
        public void AuthorizesByStatusAuthorized(Enums.ReleaseStatus status, Release objRelease, bool byWS, DateTime? date)
        {
            // Authorized releases only need their details prepared and the two final steps run.
            if (status == Enums.ReleaseStatus.Authorized)
            {
                objRelease.LstFirmDetails = SetReleaseDetailPropertiesAut(objRelease.LstFirmDetails);
                AcceptFinal(objRelease, null, true, byWS, date);
                AuthorizeFinal(objRelease, String.Empty, date);
            }
            else
                throw new SupplyTrackValidationException(Resources.Errors.IncorrectData + " " + status.ToString());
        }

        /// <summary>
        /// Autorizar release por estado.
        /// </summary>
        /// <param name="status">Estado real</param>
        /// <param name="objRelease">Objeto realease</param>
        /// <param name="date">Fecha a guardar del Web Service</param>
        public void AuthorizesByStatusFinalConfirmed(Enums.ReleaseStatus status, Release objRelease, DateTime? date)
        {
            // Runs only AuthorizeFinal, passing null where the other flows pass String.Empty. The
            // status accepted here is FinalAuthorized.
            if (status == Enums.ReleaseStatus.FinalAuthorized)
            {
                AuthorizeFinal(objRelease, null, date);
            }
            else
                throw new SupplyTrackValidationException(Resources.Errors.IncorrectData + " " + status.ToString());
        }

        /// <summary>
        /// Configura detalle de Release para seleccionarlos, poner cantidades y fechas iguales en colummnas originales y finales respectivamente
        /// </summary>
        /// <param name="objReleaseDetail">Detalle del Release que se configurará</param>
        /// <returns>Detalle configurado</returns>
        public IList<ReleaseDetail> SetReleaseDetailPropertiesAut(IList<ReleaseDetail> objReleaseDetail)
        {
            // The list is changed in place and the same reference is returned. Passing null makes
            // the foreach throw a NullReferenceException.
            foreach (var item in objReleaseDetail)
            {
                // Final quantity and date take the original values. For example, Quantity 50 and
                // ConfirmedDate D give FinalConfirmedQuantity 50, and both FinalConfirmedDate and
                // DockCloseTime become D.
                item.FinalConfirmedQuantity = item.Quantity;
                item.FinalConfirmedDate = item.ConfirmedDate;
                item.DockCloseTime = item.ConfirmedDate;
                item.Selected = true;
                // FinalAuthorizationDate is cleared so the final authorization step starts with no
                // date on the detail.
                item.FinalAuthorizationDate = null;
            }
            return objReleaseDetail;
        }

        /// <summary>
        /// Selecciona un Release por compañía, proveedor y número de orden.
        /// </summary>
        /// <param name="objRelease">recibe parametros del release</param>
        /// <returns>Release</returns>
        public Release SelectReleaseByCompanySupplierOrderNumber(Release objRelease)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            return releaseDAL.SelectReleaseByCompanySupplierOrderNumber(objRelease);
        }
        #endregion Autorizations
        public Release SelectReleaseByPurchaseOrder(Release objRelease)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            return releaseDAL.SelectReleaseByPurchaseOrder(objRelease);
        }
        /// <summary>
        /// Actualiza la fecha en que se hizo la ultima transferencia de Release
        /// </summary>
        /// <param name="releaseDocument">Objeto Release para actualizar fecha</param>
        private void UpdateLastTransference(Release releaseDocument)
        {
            ReleaseDAL lrobjARDAL = new ReleaseDAL();
            // This DAL is given the inherited mapper, unlike the selectors in this class, which
            // create a ReleaseDAL without assigning Map.
            lrobjARDAL.Map = mapper;
            try
            {

                lrobjARDAL.UpdateLastTransference(releaseDocument);
            }
            catch (Exception ex)
            {
                // The original exception is not kept as an inner exception; only its Message is
                // appended to the location text.
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:UpdateLastTransference;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Busca todos los Release filtrando por compañia y proveedor
        /// </summary>
        /// <param name="finder">entidad con la compañia y el proveedor</param>
        /// <returns>lista de Release encontrados</returns>
        public IList<Release> SelectAllReleasesByCompanyAndSupplier(ReleaseFinder finder)
        {
            try
            {
                ReleaseDAL rlsDAL = new ReleaseDAL();
                return rlsDAL.SelectAllReleasesByCompanyAndSupplier(finder);
            }
            catch (Exception e)
            {
                // The new exception wraps e.InnerException rather than e itself, so a failure with
                // no inner exception is rethrown with a null inner exception.
                throw new SupplyTrackUnhandledException("Error: An error occured while accessing to Data Base", e.InnerException);
            }
        }

        /// <summary>
        /// Busca Los Releases de la OC seleccionada.
        /// </summary>
        /// <param name="param">Release con los datos de la orden de compra</param>
        /// <returns>lista de Release encontrados</returns>
        public IList<Release> SelectReleasesByPurchaseOrder(Release param)
        {
            try
            {
                ReleaseDAL releaseDAL = new ReleaseDAL();
                return releaseDAL.SelectReleasesByPurchaseOrder(param);
            }
            catch (Exception e)
            {
                // Same wrapping as above: the caught exception's inner exception, possibly null,
                // becomes the cause.
                throw new SupplyTrackUnhandledException("Error: An error occured while accessing to Data Base", e.InnerException);
            }
        }
    }
}
