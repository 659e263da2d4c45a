/*
 * Business logic for purchase invoice detail lines. Most query methods create a fresh DAL per call
 * and hand back its result. LoadNodoXML validates one item node of a web-service invoice XML and
 * then inserts or updates a service detail line. It runs field checks, the service and part
 * lookup, the supplier relation, the contract, the logistic order item and finally the write, in
 * that order. One `wanted` flag, once cleared, skips the later steps, and every problem is written
 * as text into log nodes inside that same XML item. AddPurchaseInvoiceDetailBySalesInvoice mirrors
 * a sales invoice line as a purchase invoice line. Smaller helpers remove repeated detail ids and
 * build the next numeric suffix for an order number.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Select, Insert, the `li` login info and `mapper` come from GenericBLL. Several methods here
    /// use the inherited `li` rather than a login passed in.
    /// </summary>
    public class FacturaDetalleCompraBLL : GenericBLL<FacturaDetalleCompra, FacturaDetalleCompraDAL, int, FacturaDetalleFinder>
    {
        /// <summary>
        /// Creator
        /// </summary>
        /// <param name="li">LoginInfo</param>
        public FacturaDetalleCompraBLL(SupplyTrack.Objects.LoginInfo li)
            : base(li)
        {
        }

        public IList<FacturaDetalleCompra> SelectPendingSN(FacturaDetalleCompra param)
        {
            FacturaDetalleCompraDAL DAL = new FacturaDetalleCompraDAL();
            return DAL.SelectPendingSN(param);
        }

        /// <summary>
        /// The DAL query takes an entity, so the id is wrapped in an otherwise empty
        /// FacturaDetalleCompra. The inherited mapper is assigned to DAL.Map before the query runs.
        /// </summary>
        public int SelectSerialNumberQuantityByDetail(int idDetalleFactura)
        {
            FacturaDetalleCompraDAL DAL = new FacturaDetalleCompraDAL();
            DAL.Map = mapper;
            FacturaDetalleCompra param = new FacturaDetalleCompra();
            param.IdDetalleFactura = idDetalleFactura;
            return DAL.SelectSerialNumberQuantityByDetail(param);
        }

        public IList<FacturaDetalleCompra> SelectInvoiceDetailsWithOutPrePacking(FacturaDetalleFinder param)
        {
            FacturaDetalleCompraDAL DAL = new FacturaDetalleCompraDAL();
            return DAL.SelectInvoiceDetailsWithOutPrePacking(param);
        }

        public FacturaDetalleCompra SelectFacturaDetalleCompraValidate(FacturaDetalleCompra param)
        {
            FacturaDetalleCompraDAL DAL = new FacturaDetalleCompraDAL();
            return DAL.SelectFacturaDetalleCompraValidate(param);
        }

        /// <summary>
        /// Inserta objeto tipo facturaDetalle si no existen y realiza la validacion de los campos necesarios apartir del xml de carga de factura recibida por webservice
        /// </summary>
        /// <param name="NodoItem"></param>
        /// <param name="objLoginInfo"></param>
        /// <returns></returns>
        public ResultObjects LoadNodoXML(int idLogisticInvoice, int idCompany, int idSupplier, int idCurrency, int idLogisticOrder, XmlV2Class.Logistic_Invoice.ItemsType NodoItem, LoginInfo objLoginInfo, int idLogWebService, string numberCompany)
        {
            // Any exception in the body is caught and rethrown as a new Exception that carries
            // only the original message.
            try
            {
                // No field of objResult is assigned in this method. Each outcome is reported only
                // through the log nodes appended to NodoItem.
                ResultObjects objResult = new ResultObjects();
                // objDetail collects the validated values. Step 4 either inserts it or copies it
                // into a FacturaDetalleServicio for an update.
                FacturaOrdenServicio objDetail = new FacturaOrdenServicio();
                // Any failed check sets this to false. The field checks in steps 1 and 2 still all
                // run, so each of their messages is logged. The supplier, contract, order and
                // write steps only run while it is still true.
                bool wanted = true;
                EntidadBLL logisticOrderBLL = new EntidadBLL(objLoginInfo);
                // The company entity is loaded here because its NumeroEntidad is passed to the
                // contract loader in step 3.
                Entidad objEntidad = logisticOrderBLL.Select(idCompany);
                OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(objLoginInfo);
                OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
                // This stays null unless the order step loads or applies an order detail. While it
                // is null, step 4 skips the pending-quantity checks and never updates order
                // quantities.
                OrdenDetalle objOrdenDetalle = null;
                // ErrorFlag is set on each failure. The same object is passed to the contract and
                // transport document loaders.
                WSTransferParam transferParam = new WSTransferParam();
                // The item log node is appended first so every step can add text to it. It is
                // removed at the end if no text was added.
                XmlV2Class.Logistic_Invoice.Log detailLog = NodoItem.Log2.Append();
                #region Paso 1 : Validar que sean correctos los campos que no requieren consulta a BD.

                objDetail.IdInvoice = idLogisticInvoice;
                // The decimal item number is truncated toward zero before the check. For example,
                // 3.9 becomes 3 and passes, while 0.5 becomes 0 and is rejected.
                objDetail.Item = decimal.ToInt32(NodoItem.Item.First.Item.Value);
                if (objDetail.Item <= 0)
                {
                    wanted = false;
                    detailLog.LogText.Append().Value = Resources.LogMessages.InvalidItem;
                    transferParam.ErrorFlag = true;
                }

                // Tax is not validated. It is only added into Total below.
                objDetail.Tax = NodoItem.Item.First.Taxes.Value;

                #endregion
                #region paso 2 : Validar que concuerden los campos enviados contra la relacion de parte con servicio.
                ServiceBLL serviceBLL = new ServiceBLL(objLoginInfo);
                // The service loader returns the service id in IdObject and the part id in
                // IdObject1. A service id of -1 means the service could not be resolved.
                ResultObjects serviceResult = serviceBLL.LoadNodoXML(NodoItem.Item.First.Service2.First.Node, idLogWebService, objLoginInfo, numberCompany);
                objDetail.IdService = serviceResult.IdObject;
                objDetail.IdPart = serviceResult.IdObject1;
                if (objDetail.IdService == -1)
                {
                    wanted = false;
                    detailLog.LogText.Append().Value = Resources.LogMessages.InvalidNumberService;
                    transferParam.ErrorFlag = true;
                }

                ParteDAL parteDAL = new ParteDAL();
                // A missing part or a negative annex only logs a message and does not clear
                // `wanted`. In that case objDetail.IdAnexo is never assigned.
                ParteModelo objParteModelo = parteDAL.Select(objDetail.IdPart, "en");
                if (objParteModelo != null)
                {
                    if (objParteModelo.IdAnexo > -1)
                        objDetail.IdAnexo = objParteModelo.IdAnexo;
                    else
                        detailLog.LogText.Append().Value = Resources.LogMessages.InvalidAnnex;
                }
                else
                    detailLog.LogText.Append().Value = Resources.LogMessages.InvalidAnnex;

                // The supplier relation is checked only when every earlier check passed and the
                // ServiceBySupplier node is present. If the node is absent, the check is skipped
                // without any error.
                if (wanted)
                {
                    if (NodoItem.Item.First.ServiceBySupplier2.Exists)
                    {
                        PartsXSupplierBLL PartSupplierBLL = new PartsXSupplierBLL(objLoginInfo);
                        ResultObjects psResult = PartSupplierBLL.LoadNodoXML(idCompany, idSupplier, objDetail.IdService, NodoItem.Item.First.ServiceBySupplier2.First, objLoginInfo, idLogWebService);
                        if (psResult.IdObject == -1)
                        {
                            wanted = false;
                            transferParam.ErrorFlag = true;
                            detailLog.LogText.Append().Value = Resources.LogMessages.ServiceNotRelatedToSupplier;
                        }
                    }
                }

                // Quantity and unit price are each rejected when zero or negative.
                objDetail.Quantity = NodoItem.Item.First.Quantity.First.Value;

                if (objDetail.Quantity <= 0)
                {
                    wanted = false;
                    transferParam.ErrorFlag = true;
                    detailLog.LogText.Append().Value = Resources.SupplyTrack.QuantityGreaterThanZero;
                }

                objDetail.Amount = NodoItem.Item.First.UnitaryPrice.First.Value;

                if (objDetail.Amount <= 0)
                {
                    wanted = false;
                    transferParam.ErrorFlag = true;
                    detailLog.LogText.Append().Value = Resources.SupplyTrack.UnitaryPriceGreaterThanZero;
                }

                // Total is price × quantity + tax. For example, 10.5 × 4 + 6.72 = 48.72. When
                // price and quantity are both positive, Total can only be zero or less if tax is
                // at least as negative as their product. That case adds no log text.
                objDetail.Total = (objDetail.Amount * objDetail.Quantity) + objDetail.Tax;

                if (objDetail.Total <= 0)
                {
                    wanted = false;
                    transferParam.ErrorFlag = true;
                }

                #endregion
                #region paso 3 : Validar que el contrato coincida contra el pasado por la invoice.
                // The contract runs only while `wanted` is true and a Contract node exists.
                // Otherwise IdContract is left unassigned.
                if (wanted)
                {
                    if (NodoItem.Item.First.Contract2.Exists)
                    {
                        ContratoBLL contratoBLL = new ContratoBLL(objLoginInfo);
                        ResultObjects cResult = contratoBLL.LoadXMLNodo(NodoItem.Item.First.Contract2.First, objLoginInfo, idLogWebService, idSupplier, idCompany, objEntidad.NumeroEntidad,transferParam);
                        objDetail.IdContract = cResult.IdObject;
                        if (objDetail.IdContract == -1)
                        {
                            wanted = false;
                            transferParam.ErrorFlag = true;
                            if (cResult.XMLDoc != null)
                            {
                                // On failure the loader's messages are copied into this item's
                                // log. The first Log element is found, and the first child value
                                // of each of its children becomes one log line.
                                var varlog = cResult.XMLDoc.SelectSingleNode("descendant::Log");
                                var logtext = varlog.ChildNodes;
                                foreach (System.Xml.XmlNode txt in logtext)
                                {
                                    detailLog.LogText.Append().Value = txt.FirstChild.Value;
                                }
                            }
                        }

                    }
                }
                // Comments and currency are copied even when earlier checks failed.
                objDetail.Observaciones = NodoItem.Item.First.Comments.First.Value;
                objDetail.IdCurrency = idCurrency;
                #endregion

                #region PUM

                XmlV2Class.Logistic_Invoice.Log pumLog = null;

                // An order id of -1 means the invoice has no logistic order. Otherwise the order
                // item's log node is appended before the checks, so the failures below can write
                // into it.
                if (idLogisticOrder != -1)
                {
                    pumLog = NodoItem.Item.First.LogisticOrderItem.First.Log2.Append();
                }

                if (wanted)
                {
                    if (idLogisticOrder != -1)
                    {
                        // The order item number is parsed from its value's string form and must be
                        // greater than zero.
                        if (int.Parse(NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.Item.Value.ToString()) > 0)
                        {
                            CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
                            Catalogo catalogo = new Catalogo();
                            catalogo.IdDominio = 15;
                            catalogo.Name = "SINUMP";
                            // The id returned for this fixed domain and name pair is passed as
                            // both unit-of-measure arguments to AplicaDetalleOrdenCompra.
                            int idSINUMP = catalogoBLL.SelectUMinsertUpdate(catalogo);
                            // This stays int.MinValue when the order has no detail with this item
                            // number, and that value is then passed on to
                            // AplicaDetalleOrdenCompra.
                            int idOrdenDetalle = int.MinValue;

                            OrdenDetalleDAL DAL = new OrdenDetalleDAL();
                            OrdenDetalleFinder find = new OrdenDetalleFinder();
                            find.IdOrden = idLogisticOrder;
                            find.Item = int.Parse(NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.Item.Value.ToString());
                            // If several details match the order and item, only the first is used.
                            IList<OrdenDetalle> DetList = DAL.SelectByItem(find);
                            if (DetList.Count > 0)
                            {
                                idOrdenDetalle = DetList[0].IdPartesXOrdenCompra;
                                objOrdenDetalle = ordenDetalleBLL.Select(idOrdenDetalle);
                                // The item is rejected when the quantity already on the order
                                // detail exceeds the quantity sent. For example, an order of 10
                                // with 8 sent fails, while 12 sent continues.
                                if (objOrdenDetalle.CantidadOrden > NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.Quantity.First.Value)
                                {
                                    wanted = false;
                                    if (pumLog != null)
                                        pumLog.LogText.Append().Value = Resources.LogMessages.PUMQuantityLower;
                                    transferParam.ErrorFlag = true;
                                }
                            }

                            if (wanted)
                            {
                                // The order item quantity is passed three times along with its
                                // unit price, the catalog id twice, int.MinValue for two
                                // arguments, and the UpdateOrderDetailItem setting. The returned
                                // id becomes IdOrderDetail. The detail is then reloaded so step 4
                                // sees the applied quantities.
                                objDetail.IdOrderDetail = clsOrdenesCompra.AplicaDetalleOrdenCompra(ApplicationSettings.ConnectionString, idOrdenDetalle, int.Parse(NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.Item.Value.ToString()), objDetail.IdPart, idLogisticOrder, double.Parse(NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.Quantity.First.Value.ToString()), double.Parse(NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.Quantity.First.Value.ToString()), double.Parse(NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.UnitaryPrice.First.Value.ToString()), int.MinValue, int.MinValue, idSINUMP, idSINUMP, false, double.Parse(NodoItem.Item.First.LogisticOrderItem.First.ServiceItem.First.Quantity.First.Value.ToString()), new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("UpdateOrderDetailItem").BoolResult);
                                objOrdenDetalle = ordenDetalleBLL.Select(objDetail.IdOrderDetail);
                            }
                        }
                        else
                        {
                            wanted = false;
                            if (pumLog != null)
                                pumLog.LogText.Append().Value = Resources.LogMessages.InvalidItem;
                            transferParam.ErrorFlag = true;
                        }


                        if (pumLog != null)
                        {
                            // An order item log with no text is removed, so only items that have
                            // messages keep that node.
                            if (pumLog.LogText.Count == 0)
                                NodoItem.Item.First.LogisticOrderItem.First.Log2.Remove();
                        }
                    }
                }
                #endregion

                #region Paso 4 : Insertar Factura Orded Servicio sustituido ahora por facturadetalleserviciobll

                if (wanted)
                {
                    FacturaDetalleServicioBLL objFDSBLL = new FacturaDetalleServicioBLL(objLoginInfo);
                    FacturaDetalleServicio objFDS = new FacturaDetalleServicio();
                    objFDS.IdFactura = objDetail.IdInvoice;
                    objFDS.IdServicio = objDetail.IdService;
                    objFDS.Item = objDetail.Item;
                    // An existing service line with the same invoice, service and item decides the
                    // path: an update if one exists, otherwise an insert.
                    IList<FacturaDetalleServicio> lstFDServices = objFDSBLL.SelectItem(objFDS);
                    // This stays -1 on the update path and is set only by the insert below.
                    int idFacturaOS = -1;
                    FacturaOrdenServicioBLL objFOSBLL = new FacturaOrdenServicioBLL(objLoginInfo);
                    if (lstFDServices.Count > 0)
                    {
                        // On update, the line's old quantity is released, so the available amount
                        // is the pending quantity plus the old quantity. For example, 5 pending
                        // plus 3 existing gives 8. A new quantity of 9 is rejected and 8 is
                        // accepted.
                        if (objOrdenDetalle != null && ((objOrdenDetalle.CantidadPorFacturarUMC) + lstFDServices[0].Cantidad) < objDetail.Quantity)
                        {
                            wanted = false;
                            if (pumLog != null)
                                pumLog.LogText.Append().Value = Resources.SupplyTrack.QuantityNotEnough;
                            transferParam.ErrorFlag = true;
                        }
                        else
                        {
                            // The replacement keeps the existing line id. Both Total and Importe
                            // receive objDetail.Total.
                            FacturaDetalleServicio objFactDS = new FacturaDetalleServicio();
                            objFactDS.IdDetalleFacturaServicio = lstFDServices[0].IdDetalleFacturaServicio;
                            objFactDS.IdFactura = objDetail.IdInvoice;
                            objFactDS.Item = objDetail.Item;
                            objFactDS.Impuesto = objDetail.Tax;
                            objFactDS.IdServicio = objDetail.IdService;
                            objFactDS.PrecioUnitario = objDetail.Amount;
                            objFactDS.Cantidad = objDetail.Quantity;
                            objFactDS.Total = objDetail.Total;
                            objFactDS.Importe = objDetail.Total;
                            objFactDS.IdAnexo = objDetail.IdAnexo;
                            objFactDS.IdContrato = objDetail.IdContract;
                            objFactDS.Observaciones = objDetail.Observaciones;
                            objFactDS.IdCurrency = objDetail.IdCurrency;

                            objFDSBLL.Update(objFactDS);

                            

                            if (objOrdenDetalle!=null)
                            {
                                // When the apply step gave no order detail id, the id stored on
                                // the existing line is used instead.
                                if (objDetail.IdOrderDetail == -1)
                                    objDetail.IdOrderDetail = lstFDServices[0].IdPartesXOrdenCompra;
                                
                                if (objDetail.IdOrderDetail != -1)
                                {
                                    FacturaDetalleOrdenDetalleDAL facturaOrdenDAL = new FacturaDetalleOrdenDetalleDAL();
                                    FacturaDetalleOrdenDetalleFinder finder = new FacturaDetalleOrdenDetalleFinder();
                                    finder.IdDetalleFactura = objFactDS.IdDetalleFacturaServicio;
                                    finder.IdPartesXOrdenCompra = objDetail.IdOrderDetail;
                                    IList<FacturaDetalleOrdenDetalle> OrdenesDetalle = facturaOrdenDAL.SelectLogisticInvoiceDetailOrderDetail(finder);
                                    // When no link exists, it is created and the full new quantity
                                    // is added to the order. When a link exists, the old line
                                    // quantity is swapped for the new one. For example, 20 − 3 + 5
                                    // = 22.
                                    if (OrdenesDetalle.Count == 0)
                                    {
                                        FacturaDetalleServicioBLL factDetalleServiceBLL = new FacturaDetalleServicioBLL(objLoginInfo);
                                        factDetalleServiceBLL.InsertFacturaServicioXOrdenServicio(objDetail.IdOrderDetail, objFactDS.IdDetalleFacturaServicio);
                                        objOrdenDetalle.CantidadOrden += objDetail.Quantity;
                                        ordenDetalleDAL.Update(objOrdenDetalle);
                                    }
                                    else
                                    {
                                        objOrdenDetalle.CantidadOrden -= lstFDServices[0].Cantidad;
                                        objOrdenDetalle.CantidadOrden += objDetail.Quantity;
                                        ordenDetalleDAL.Update(objOrdenDetalle);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // On insert, the pending quantity must cover the whole new quantity. For
                        // example, 4 pending with 5 sent is rejected.
                        if (objOrdenDetalle != null && objOrdenDetalle.CantidadPorFacturarUMC < objDetail.Quantity)
                        {
                            wanted = false;
                            if (pumLog != null)
                                pumLog.LogText.Append().Value = Resources.SupplyTrack.QuantityNotEnough;
                            transferParam.ErrorFlag = true;
                        }
                        else
                        {
                            // The order quantity grows only when the insert returned a positive id
                            // and a positive order detail id exists.
                            idFacturaOS = objFOSBLL.insertInvOrderDetailService(objDetail);
                            if (idFacturaOS > 0 && objDetail.IdOrderDetail > 0 && objOrdenDetalle != null)
                            {
                                objOrdenDetalle.CantidadOrden += objDetail.Quantity;
                                ordenDetalleDAL.Update(objOrdenDetalle);
                            }
                            // The new line id is the key and -1 is the value. This one-entry map
                            // is passed to both document-relation calls below.
                            Dictionary<int, int> detailsInvoiceToRelate = new Dictionary<int, int>();
                            detailsInvoiceToRelate.Add(idFacturaOS, -1);
                            InvoiceServiceDetailBLL facturaSrvDetailBLL = new InvoiceServiceDetailBLL(objLoginInfo);
                            if (NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.Exists)
                            {
                                // The supplier and company are resolved from numbers in the
                                // related purchase invoice. ValidateCompany receives the company
                                // number for both arguments.
                                int supplierId = WebServiceValidation.ValidSupplier(NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.SupplierLocation.First.Company.First.CompanyNumber.Value, NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.Company.First.CompanyNumber.Value);
                                int companyId = logisticOrderBLL.ValidateCompany(NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.Company.First.CompanyNumber.Value, NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.Company.First.CompanyNumber.Value);
                                var temporaryVal = NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.Temporary.Value;
                                string numberInvoice = NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.InvoiceNumber.Value;
                                string serieInvoice = string.Empty;
                                // Serie is optional and stays empty when the node is absent.
                                if (NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.Serie.Exists())
                                    serieInvoice = NodoItem.Item.First.RelatedDocument.First.PurcharseInvoice.First.Serie.Value;
                                FacturaCompraDAL invoiceDAL;
                                FacturaFinder invoiceFinder;
                                IList<Factura> lstPurchaseInvoices;
                                if (supplierId != -1 && companyId != -1)
                                {
                                    invoiceDAL = new FacturaCompraDAL();
                                    invoiceFinder = new FacturaFinder();
                                    invoiceFinder.IdProveedor = supplierId;
                                    invoiceFinder.IdCompania = companyId;
                                    invoiceFinder.Temporary = temporaryVal;
                                    // Temporary invoices are matched by their temporary number,
                                    // and others by folio and serie.
                                    if (temporaryVal)
                                        invoiceFinder.TemporaryNumber = numberInvoice;
                                    else
                                    {
                                        invoiceFinder.Folio = numberInvoice;
                                        invoiceFinder.Serie = serieInvoice;
                                    }
                                    lstPurchaseInvoices = invoiceDAL.InvoiceAlreadyExists(invoiceFinder);

                                    // Only the first matching invoice is related. When nothing
                                    // matches, the item is not related to any purchase invoice.
                                    if (lstPurchaseInvoices.Count > 0)
                                    {
                                        facturaSrvDetailBLL.relateServiceDetailsToDocument(lstPurchaseInvoices[0].IdFactura, (int)Documents.PurchaseInvoice, detailsInvoiceToRelate, WSTaxCreatedFrom.PI.ToString());
                                    }
                                }
                            }
                            if (NodoItem.Item.First.RelatedDocument.First.TransportDocument2.Exists)
                            {
                                try
                                {
                                    int transportDocumentId = -1;
                                    DocumentoTransporteBLL DTBLL = new DocumentoTransporteBLL(objLoginInfo);
                                    // A standalone document with a TransportDocuments root and one
                                    // TransportDocument element is built for
                                    // DocumentoTransporteBLL.LoadXML. The element carries the
                                    // WayBillNumber attribute and deep copies of the incoming
                                    // node's children.
                                    System.Xml.XmlDocument exampleDoc = new System.Xml.XmlDocument();
                                    System.Xml.XmlElement dTsNode = exampleDoc.CreateElement("TransportDocuments");
                                    exampleDoc.AppendChild(dTsNode);
                                    System.Xml.XmlElement dTNode = exampleDoc.CreateElement("TransportDocument");
                                    dTNode.SetAttribute("WayBillNumber", NodoItem.Item.First.RelatedDocument.First.TransportDocument2.First.WayBillNumber.Value);
                                    dTsNode.AppendChild(dTNode);
                                    var nodeChildren = NodoItem.Item.First.RelatedDocument.First.TransportDocument2.First.Node.ChildNodes;
                                    foreach (System.Xml.XmlNode childNode in nodeChildren)
                                    {
                                        // A node from another XmlDocument cannot be appended
                                        // directly, so each child is imported into the new
                                        // document first.
                                        System.Xml.XmlNode nuevoNodo = dTNode.OwnerDocument.ImportNode(childNode, true);
                                        dTNode.AppendChild(nuevoNodo);
                                    }
                                    ResultObjects dtLoadResult = DTBLL.LoadXML(exampleDoc, objLoginInfo, idLogWebService, transferParam);
                                    transportDocumentId = dtLoadResult.IdObject;
                                    if (transportDocumentId != -1)
                                    {
                                        facturaSrvDetailBLL.relateServiceDetailsToDocument(transportDocumentId, (int)Documents.PurchaseTransport, detailsInvoiceToRelate, WSTaxCreatedFrom.PI.ToString());
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A transport document failure is only logged on the item. The
                                    // line already inserted and any purchase invoice relation
                                    // remain.
                                    detailLog.LogText.Append().Value = e.Message;
                                }
                            }
                        }
                    }

                }
                #endregion  

                // An item log with no text is removed, so only items that have messages carry a
                // Log node.
                if (detailLog.LogText.Count == 0)
                    NodoItem.Log2.Remove();

                return objResult;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Keeps the first occurrence of each IdDetalleFactura in input order, comparing each item
        /// against every kept one. For example, ids 4, 7, 4, 9 give 4, 7, 9. A null input gives an
        /// empty list.
        /// </summary>
        public IList<FacturaDetalleCompra> GroupedList(IList<FacturaDetalleCompra> lstOriginal)
        {
            IList<FacturaDetalleCompra> grupoList = new List<FacturaDetalleCompra>();
            if (lstOriginal != null)
            {
                foreach (FacturaDetalleCompra fDC in lstOriginal)
                {
                    if (grupoList.Count == 0)
                    {
                        grupoList.Add(fDC);
                    }
                    else
                    {
                        bool wantedToAdd = true;
                        foreach (FacturaDetalleCompra fD in grupoList)
                        {
                            if (fD.IdDetalleFactura == fDC.IdDetalleFactura)
                            {
                                wantedToAdd = false;
                                break;
                            }
                        }
                        if (wantedToAdd)
                        {
                            grupoList.Add(fDC);
                        }
                    }
                }
            }
            return grupoList;
        }

        /// <summary>
        /// Returns true when the customer location or the supplier could not be resolved. Otherwise
        /// it returns false. Either way, it continues with -1 ids for whatever was not found.
        /// </summary>
        public bool AddPurchaseInvoiceDetailBySalesInvoice(FacturaDetalleCompra objFacturaDetalleVenta, string NumCompanySI, string NumCustomerSI, string numInvoice, int IdCompanyF, string numOrden,XElement Comprobante)
        {
            NumberERPBLL NumerERPBLL = new NumberERPBLL(li);
            NumberERPFinder NumERPFinder = new NumberERPFinder();
            NumberERP NumerERP = new NumberERP();
            FacturaDetalleCompra FacturaDetalleC = new FacturaDetalleCompra();
            FacturaDetalleCompra objFacturaDetCompra;
            FacturaCompraBLL FacturaCompBLL = new FacturaCompraBLL(li);
            IList<FacturaCompra> FacturasCompra = new List<FacturaCompra>();
            UbicacionBLL UbiBLL = new UbicacionBLL(li);
            Ubicacion ubicacion = new Ubicacion();

            int IdEntidad = -1;
            int IdProveedor = -1;
            int IdFacturaF;
            bool wanted = false;

            NumERPFinder.IdCompany = IdCompanyF;
            NumERPFinder.NumberInERP = NumCustomerSI;
            NumerERP = NumerERPBLL.SelectNumberERP(NumERPFinder);
            string numCompania;
            // A non-empty location number is preferred over the company number when finding the
            // location.
            if (!string.IsNullOrEmpty(NumerERP.NumberLocation))
                numCompania = NumerERP.NumberLocation;
            else
                numCompania = NumerERP.NumberCompany;
            // The location is looked up with type "C". Its IdEntidad becomes the company for every
            // lookup after this.
            ubicacion = UbiBLL.SelectObjLocationByNumber(numCompania, "C");
            if (ubicacion.IdEntidad > -1)
            {
                IdEntidad = ubicacion.IdEntidad;
            }
            else
            {
                wanted = true;
            }

            string numEmpresa = NumCompanySI;
            NumERPFinder = new NumberERPFinder();
            NumERPFinder.NumberCompany = numEmpresa;
            NumERPFinder.IdCompany = IdEntidad;
            NumerERP = NumerERPBLL.SelectNumberERPByCompany(NumERPFinder);
            // When no ERP number matches by company number, the same number is tried as a location
            // number.
            if (NumerERP == null)
            {
                NumERPFinder = new NumberERPFinder();
                NumERPFinder.NumberLocation = numEmpresa;
                NumERPFinder.IdCompany = IdEntidad;
                NumerERP = NumerERPBLL.SelectNumberERPByLocation(NumERPFinder);
            }
            int WSVProveedor = WebServiceValidation.ValidChildEntity(IdEntidad, NumerERP.NumberInERP, (char)Childs.Proveedor);
            if (WSVProveedor > -1)
            {
                IdProveedor = WSVProveedor;
            }
            else
            {
                wanted = true;
            }
            Factura facturaCompra = new Factura();
            facturaCompra.IdCompania = IdEntidad;
            facturaCompra.IdProveedor = IdProveedor;
            facturaCompra.NumeroFactura = numInvoice;

            // When no invoice is found, IdFactura is not set and the block at the end inserts
            // nothing. The return value still reflects the lookups above.
            IdFacturaF = FacturaCompBLL.SelectIdFacturaBySupplierAndNumber(facturaCompra);
            if (IdFacturaF > 0)
            {
                FacturaDetalleC.IdFactura = IdFacturaF;
            }

            FacturaDetalleC.Item = objFacturaDetalleVenta.Item;
            // The sales-side part is mapped to the part that has the same company part number in
            // this company, or to -1 when none exists.
            FacturaDetalleC.IdParte = GetIdPartByIdModel(objFacturaDetalleVenta.IdParte, IdEntidad);
            FacturaDetalleC.PrecioUnitario = objFacturaDetalleVenta.PrecioUnitario;
            FacturaDetalleC.CantidadUMC = objFacturaDetalleVenta.CantidadUMC;
            FacturaDetalleC.CantidadUMP = objFacturaDetalleVenta.CantidadUMP;
            FacturaDetalleC.IdUMC = objFacturaDetalleVenta.IdUMC;
            FacturaDetalleC.IdUMP = objFacturaDetalleVenta.IdUMP;
            FacturaDetalleC.Importe = objFacturaDetalleVenta.Importe;
            FacturaDetalleC.Total = objFacturaDetalleVenta.Total;

            if (FacturaDetalleC.IdFactura > 0)
            {
                // An existing matching line only has its id copied. The insert, the part-supplier
                // link and the order relation happen only for a new line.
                objFacturaDetCompra = SelectFacturaDetalleCompraValidate(FacturaDetalleC);
                
                if (objFacturaDetCompra == null)
                {
                    FacturaDetalleC.IdDetalleFactura = Insert(FacturaDetalleC);
                    // The AddPartXSupplierInvoice setting controls whether the part is also
                    // registered for this supplier with the line's purchase unit.
                    if ((new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AddPartXSupplierInvoice").BoolResult))
                    {
                        Parte parte = new Parte();
                        ParteBLL pBLL = new ParteBLL(li);
                        parte = pBLL.Select(FacturaDetalleC.IdParte);
                        string NumPCompania = parte.NumeroCompania;
                        WebServiceValidation.addPartXSuppler(FacturaDetalleC.IdParte, FacturaDetalleC.IdUMC, IdProveedor, NumPCompania, ((char)Childs.Proveedor).ToString());
                    }
                    if (objFacturaDetCompra == null)
                    {
                        //obtiene item de la orden
                        OrdenDetalleBLL OrdenDetalBLL = new OrdenDetalleBLL(li);
                        OrdenDetalleFinder ODetalFinder = new OrdenDetalleFinder();
                        OrdenDetalle ODetal = new OrdenDetalle();
                        ODetalFinder.NumeroOrden = numOrden;
                        ODetalFinder.IdCompania = IdEntidad;
                        // The order item comes from the invoice XML addenda, which maps invoice
                        // items to order items.
                        ODetalFinder.Item = GetItemOrder(Comprobante, FacturaDetalleC.Item);
                        ODetal = OrdenDetalBLL.SelectIdOrderDetailByItemAndOrdernumber(ODetalFinder);
                        // The line is related to the order detail only when one is found for that
                        // order number, company and item. The line total is passed as the related
                        // amount.
                        if (ODetal != null)
                            FacturaCompBLL.InsertRelationPurchaseOrderDetail(FacturaDetalleC.IdDetalleFactura, ODetal.IdPartesXOrdenCompra, FacturaDetalleC.Total, -1, -1, false);
                    }
                }
                else
                {
                    FacturaDetalleC.IdDetalleFactura = objFacturaDetCompra.IdDetalleFactura;                    
                }
                
            }
            return wanted;
        }

        /// <summary>
        /// Checks through FacturaDetalleBLL whether the invoice has at least one detail.
        /// </summary>
        public bool HasInvoiceDetails(int IdFactura)
        {
            FacturaDetalleBLL FacturaDetalleBLL = new FacturaDetalleBLL(li);
            IList<FacturaDetalle> lstFacturaD = FacturaDetalleBLL.Select(new FacturaDetalleFinder { IdFactura = IdFactura });
            if (lstFacturaD.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the ItemOrden attribute of the first addenda Items element whose Item attribute
        /// equals itemDF. For example, Item="2" ItemOrden="5" returns 5. If no element matches,
        /// First() throws InvalidOperationException.
        /// </summary>
        private int GetItemOrder(XElement Comprobante, int itemDF)
        {
            // Every element name below is qualified with this namespace, so unqualified names
            // would not match.
            string ns = "{http://www.sat.gob.mx/cfd/2}";
            XElement Addenda = Comprobante.Element(ns + "Addenda");

            var itemsOrden = Addenda.Elements(ns + "Ordenes").ToList<XElement>();
            
            var items = itemsOrden.Elements(ns + "Items");
            var item = items.Where(p => int.Parse(p.Attribute("Item").Value) == itemDF).First();
            string itemOrden = item.Attribute("ItemOrden").Value;

            return int.Parse(itemOrden);
                    
        }

        /// <summary>
        /// Loads the part by id, then searches the given company for parts with the same company
        /// part number. It returns the first match's IdParte, or -1 when none is found.
        /// </summary>
        private int GetIdPartByIdModel(int idModel, int IdCompañia) 
        {
            int idParte = -1;
            ParteModeloFinder find = new ParteModeloFinder();
            ParteBLL parteBLL = new ParteBLL(li);
            Parte objParte = new Parte();
            IList<Parte> partes = new List<Parte>();
            objParte = parteBLL.Select(idModel);
            find.NumeroParteCompania = objParte.NumeroCompania;
            find.IdCompania = IdCompañia;
            partes = parteBLL.SelectPartXNumber(find);
            if (partes.Count > 0)
                idParte = partes[0].IdParte;

            return idParte;
        }

        public IList<FacturaDetalleCompra> SelectFacturaDetallesCOVE(FacturaDetalleFinder finder)
        {
            FacturaDetalleCompraDAL objFactDCDAL = new FacturaDetalleCompraDAL();
            return objFactDCDAL.SelectFacturaDetallesCOVE(finder);
        }

        /// <summary>
        /// Builds the next "number_N" value. The suffix is one more than the largest numeric suffix
        /// already stored. For example, PO1_1, PO1_3 and PO1_A give PO1_4. No rows give PO1_1.
        /// </summary>
        public string GetNumeroOrdenConsecutiva(string numeroOrden)
        {
            string sb;
            int resultado = 1;
            IList<string> lstResult = new FacturaDetalleCompraDAL().GetNumeroOrdenConsecutiva(numeroOrden);
            if (lstResult.Count == 0)
                sb = numeroOrden + "_1";
            else
            {
                foreach (string item in lstResult)
                {
                    string vr = item;
                    int longitud = (numeroOrden.Length + 1);
                    // The cut assumes each returned value starts with numeroOrden and one
                    // separator. A shorter value makes Substring throw
                    // ArgumentOutOfRangeException.
                    string ultimoValor = vr.Substring(longitud).ToString();
                    // Non-numeric suffixes are ignored. If every suffix is non-numeric, the result
                    // stays at 1.
                    if (System.Text.RegularExpressions.Regex.IsMatch(ultimoValor, "^[0-9]+$"))
                    {
                        if (resultado < (int.Parse(ultimoValor) + 1))
                        {
                            resultado = int.Parse(ultimoValor) + 1;
                        }
                    }
                }
                sb = numeroOrden + '_' + resultado.ToString();
            }

            return sb;
        }

        public int InsertaDetallesFacturaFromWMS(FacturaDetalleCompra facturaDetalle)
        {
            // The insert goes straight to a new DAL and returns whatever DAL.Insert returns.
            int wasInserted = new FacturaDetalleCompraDAL().Insert(facturaDetalle);
            return wasInserted;
        }

        public int ExistsReferenceNumber(FacturaDetalleCompra obj)
        {
            int lstRsult = 0;
            FacturaDetalleCompraDAL DAL = new FacturaDetalleCompraDAL();
            return DAL.ExistsReferenceNumber(obj);
        }

        public FacturaDetalleCompra SelectObjectFacturaDetalleCompraByReferenceNumber(string ReferenceNumber, int IdFactura)
        {
            FacturaDetalleCompraDAL DAL = new FacturaDetalleCompraDAL();
            return DAL.SelectObjectFacturaDetalleCompraByReferenceNumber(ReferenceNumber, IdFactura);
        }
    }
}
