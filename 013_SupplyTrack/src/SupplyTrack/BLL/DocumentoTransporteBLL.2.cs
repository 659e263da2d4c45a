/*
 * Checks items from incoming transport-document XML against stored companies, suppliers, purchase
 * orders, parts, releases and invoices, and returns the identifier of the matched record, or -1 or
 * null when nothing matches. Several validators build the same chain: resolve the company by
 * number, find the purchase order for that company, compare the order's supplier with the supplier
 * number in the XML, resolve the part by company part number and type, and run the final query
 * only if no earlier step set the ExistRegister flag. Some failures append a readable message to
 * the passed Log element, and others return the default silently. The file also finds or inserts
 * BL master records and links them to a transport document, recording new masters in ListRB, and
 * it has small helpers that create and copy XML log nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Xml;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : GenericBLL<DocumentoTransporte, DocumentoTransporteDAL, int, DocumentoTransporteFinder>
    {

        #region SuplyTrack operations

        /// <summary>
        /// Search if there are invoice logistics detail records associated to the Purchase Detail Order.
        /// </summary>
        /// <param name="idPurchaseOrderDetail">identifier of purchase detail order</param>
        /// <returns>Returns the list of logistic invoice detail objects retrieved from the Purchase Detail Order.</returns>
        public List<FacturaDetalleOrdenDetalle> SearchInvoiceDetail(int idPurchaseOrderDetail, decimal Quantity)
        {
            // Keeps only the invoice-detail links whose invoice detail is found for the given
            // Quantity. All links for the order detail are loaded first, then each one is checked
            // separately, so the result is empty when there are no links or none pass the quantity
            // check.
            FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
            List<FacturaDetalleOrdenDetalle> listFacturaDetalleOrdenDetalle = new List<FacturaDetalleOrdenDetalle>();
            FacturaDetalleOrdenDetalleFinder finder = new FacturaDetalleOrdenDetalleFinder();
            finder.IdPartesXOrdenCompra = idPurchaseOrderDetail;
            IList<FacturaDetalleOrdenDetalle> listFacturaDetalleOrdenDetalleTemp;
            listFacturaDetalleOrdenDetalleTemp = facturaDetalleOrdenDetalleDAL.SelectLogisticInvoiceDetailOrderDetail(finder);
            FacturaDetalle facturaDetalleFind;
            foreach (FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle in listFacturaDetalleOrdenDetalleTemp)
            {
                // A new probe object is built for each link, so the invoice-detail id from one
                // pass never carries into the next lookup.
                facturaDetalleFind = new FacturaDetalle();
                facturaDetalleFind.CantidadUMC = Quantity;
                facturaDetalleFind.IdDetalleFactura = facturaDetalleOrdenDetalle.IdDetalleFactura;
                // A link is kept only when SelectFacturaDetalleByQuantity returns a record. For
                // example, if three links exist and only the second one's invoice detail is found
                // for Quantity, the returned list holds just that link.
                if (facturaDetalleBLL.SelectFacturaDetalleByQuantity(facturaDetalleFind) != null)
                {
                    listFacturaDetalleOrdenDetalle.Add(facturaDetalleOrdenDetalle);
                }
            }
            return listFacturaDetalleOrdenDetalle;
        }

        /// <summary>
        /// Validates goods in XML element against  AS400 Detail Order record., if there's one, returns the identifier of AS400 Detail Order. 
        /// </summary>
        /// <param name="POitem">XML element</param>
        /// <param name="IdCompany">Identifier of AS400 Logistic Route Header.</param>
        /// <returns>Returns AS400 Detail Order identifier if there's a record with the same goods. Otherwise, returns -1</returns>
        public int ValidatePurchaserOrderItem(XmlV2Class.Transport_Document.Purchase_Order_Item_Reference POitem, LoginInfo objLoginInfo, int IdCompany, XmlV2Class.Transport_Document.Log logError)
        {
            // -1 is returned unless every lookup below succeeds and the order detail is found.
            int idPODetail = -1;
            // ExistRegister is set to true when the supplier or company lookup fails. It then
            // skips the order search, and no log message is written for those two cases.
            bool ExistRegister = false;
            EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);
            OrdenCompra objOrdenCompra = new OrdenCompra();
            // Only the first Purcharse_Order_Item and its first OrderNumber are read. Any further
            // items in the element are ignored.
            objOrdenCompra.NumeroOrden = POitem.Purcharse_Order_Item.First.OrderNumber.First.Value;
            EntidadFinder objfinder = new EntidadFinder();
            objfinder.NumeroEntidad = POitem.Purcharse_Order_Item.First.SupplierNumber.First.Value;
            // The supplier search is narrowed by the IdCompany argument as well as by the supplier
            // number from the XML.
            objfinder.IdEntidad = IdCompany;
            IList<SupplyTrack.Objects.Entidad> lstSupplier = objEntidadBLL.SelectSupplier(objfinder);
            // When several suppliers match, the first one in the list is used.
            if (lstSupplier.Count > 0)
                objOrdenCompra.IdProveedor = lstSupplier[0].IdEntidad;
            else
                ExistRegister = true;
            EntidadFinder objCompanyFinder = new EntidadFinder();
            objCompanyFinder.NumeroEntidad = POitem.Purcharse_Order_Item.First.CompanyNumber.First.Value;
            // The company is resolved by its number alone, with no IdEntidad filter, unlike the
            // supplier search above.
            SupplyTrack.Objects.Entidad objCompany = objEntidadBLL.SelectEntityByNumber(objCompanyFinder);
            if (objCompany != null)
                objOrdenCompra.IdCompania = objCompany.IdEntidad;
            else
                ExistRegister = true;
            if (!ExistRegister)
            {
                OrdenCompraBLL ObjOrdenCompraBLL = new OrdenCompraBLL(objLoginInfo);
                // The order must match the order number, company and supplier all together. Null
                // here leads to the "no coincident purchase orders" log entry.
                OrdenCompra ObjOrdenCompra = ObjOrdenCompraBLL.SelectNumOrdenCompanySupplier(objOrdenCompra);
                if (ObjOrdenCompra != null)
                {
                    OrdenDetalle objOD = new OrdenDetalle();
                    // The line number is parsed from text with Int32.Parse, so a non-numeric item
                    // value throws a FormatException instead of returning -1.
                    objOD.Item = Int32.Parse(POitem.Purcharse_Order_Item.First.Item.Value);
                    objOD.IdOrden = ObjOrdenCompra.IdOrden;
                    objOD.CantidadUMC = POitem.Purcharse_Order_Item.First.CUMQuantity.First.Value;
                    objOD.CantidadUMP = POitem.Purcharse_Order_Item.First.PUMQuantity.First.Value;

                    ParteModeloFinder finderpart = new ParteModeloFinder();
                    finderpart.IdCompania = IdCompany;
                    finderpart.NumeroParteCompania = POitem.Purcharse_Order_Item.First.PartModel2.First.CompanyPartNumber.First.Value;
                    // Only the first character of the part type text is used as the Tipo filter.
                    finderpart.Tipo = POitem.Purcharse_Order_Item.First.PartModel2.First.Type2.First.Value[0];
                    ParteBLL nParteBLL = new ParteBLL(objLoginInfo);
                    IList<Parte> nParte = nParteBLL.SelectPartXNumber(finderpart);
                    // If no part is found, the method returns -1 without writing to the log.
                    if (nParte.Count > 0)
                    {
                        objOD.IdParte = nParte[0].IdParte;
                        OrdenDetalleBLL ObjOrdenDetalleBLL = new OrdenDetalleBLL(objLoginInfo);
                        // The order detail is matched on the order id, line item and part, and the
                        // CUM and PUM quantities set on objOD are passed along as well. Its
                        // IdPartesXOrdenCompra becomes the result.
                        OrdenDetalle idOrdenDetalle = ObjOrdenDetalleBLL.SelectByOrdenItemParte(objOD);
                        if (idOrdenDetalle != null)
                            idPODetail = idOrdenDetalle.IdPartesXOrdenCompra;
                        else
                            logError.LogText.Append().Value = "For the Order Number(" + objOrdenCompra.NumeroOrden + ") there aren't coincident items according the fields:  Line No. (" + objOD.Item + "), Part(" + finderpart.NumeroParteCompania + ") and Quantity(" + objOD.CantidadUMC.ToString() + ")";
                    }

                }
                else
                    logError.LogText.Append().Value = "There aren't coincident purchase orders according the fields: Company Number (" + objCompanyFinder.NumeroEntidad + "), Supplier Number(" + objfinder.NumeroEntidad + ") and Order Number(" + objOrdenCompra.NumeroOrden + ")";
            }
            return idPODetail;
        }

        /// <summary>
        /// Get an especific release for purchase order detail
        /// </summary>
        /// <param name="POItem">XML Item element</param>
        /// <param name="IdCompanySupplier">Identifier of company supplier</param>
        /// <param name="objLoginInfo">LoginInfo</param>
        /// <param name="logError">Log Text</param>
        /// <param name="equipmentNumber">Equipment number used for the purchase order item</param>
        /// <param name="trasportDocumnetNumber">Number of transport document</param>
        /// <returns>Release</returns>
        public Release GetReleaseByOrderNumber(XmlV2Class.Transport_Document.Purchase_Order_Item_Reference POItem, int IdCompanySupplier, LoginInfo objLoginInfo, XmlV2Class.Transport_Document.Log logError, string equipmentNumber, string trasportDocumnetNumber)
        {
            // IdSupplier and IdCompany stay at -1 when their lookups fail. Later queries still run
            // with those values, but the ExistRegister flag stops the final release lookup.
            int IdSupplier = -1;
            int IdCompany = -1;
            bool ExistRegister = false;
            EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);
            EntidadFinder objfinder = new EntidadFinder();
            objfinder.NumeroEntidad = POItem.Purcharse_Order_Item.First.CompanyNumber.First.Value;
            // The company is found through SelectEntities with the company number and the fixed
            // Tipo and IdEntidadP filters. The first match is taken.
            objfinder.Tipo = 'C';
            objfinder.IdEntidadP = 0;
            IList<SupplyTrack.Objects.Entidad> lstEntity = objEntidadBLL.SelectEntities(objfinder);
            if (lstEntity != null && lstEntity.Count > 0)
            {
                IdCompany = lstEntity[0].IdEntidad;
            }
            else
            {
                ExistRegister = true;
            }

            // The purchase-order search runs even when the company lookup failed, in which case it
            // searches with IdCompany -1.
            OrdenCompraBLL ObjOrdenCompraBLL = new OrdenCompraBLL(objLoginInfo);
            OrdenCompraFinder finderOC = new OrdenCompraFinder();
            finderOC.IdCompania = IdCompany;
            // The order number here comes from POItem.OrderNumber. The release query further down
            // uses Purcharse_Order_Item.First.OrderNumber instead.
            finderOC.NumeroOrden = POItem.OrderNumber.Value;
            IList<OrdenCompra> lstOrdenC = ObjOrdenCompraBLL.SelectOrdenCompraByCompany(finderOC);
            if (lstOrdenC.Count > 0)
            {

                EntidadFinder objfinder1 = new EntidadFinder();
                objfinder1.IdEntidad = lstOrdenC[0].IdProveedor;
                // The supplier comes from the purchase order's IdProveedor, not from the XML. The
                // XML supplier number is used only to check that it matches.
                IList<SupplyTrack.Objects.Entidad> lstSupplier = objEntidadBLL.SelectentityById(objfinder1);
                if (lstSupplier.Count > 0)
                {
                    // Both supplier numbers go through prepareToCompareString before the
                    // comparison. Only values that differ after that step count as a mismatch.
                    if (prepareToCompareString(lstSupplier[0].NumeroEntidad) != prepareToCompareString(POItem.Purcharse_Order_Item.First.SupplierNumber.First.Value))
                    {
                        ExistRegister = true;
                        // Fills the placeholders of the resource template with the found supplier,
                        // the order, the company, the XML supplier, the equipment number and the
                        // transport document number.
                        logError.LogText.Append().Value = Resources.LogMessages.WSInvalidSupplierOnTransportDocument.Replace("#SUPPLIER_FOUND#", lstSupplier[0].NumeroEntidad).Replace("#PO#", POItem.OrderNumber.Value).Replace("#COMPANY#", objfinder.NumeroEntidad).Replace("#SUPPLIER#", POItem.Purcharse_Order_Item.First.SupplierNumber.First.Value).Replace("#EQUIPMENT#", equipmentNumber).Replace("#TDO", trasportDocumnetNumber);
                    }
                    else
                    {
                        IdSupplier = lstSupplier[0].IdEntidad;
                    }
                }
                else
                {
                    ExistRegister = true;
                    logError.LogText.Append().Value = "Supplier not found";
                }
            }
            else
            {
                // No log message is written when no purchase order is found for the company and
                // order number.
                ExistRegister = true;
            }

            // nCarrier holds the IdParte of the first part that matches the company part number
            // and type. It is later passed as the release's IdCarrier.
            int nCarrier = -1;
            ParteBLL nParteBLL = new ParteBLL(objLoginInfo);
            ParteModeloFinder finderpart = new ParteModeloFinder();
            finderpart.IdCompania = IdCompany;
            finderpart.NumeroParteCompania = POItem.Purcharse_Order_Item.First.PartModel2.First.CompanyPartNumber.First.Value;
            finderpart.Tipo = POItem.Purcharse_Order_Item.First.PartModel2.First.Type2.First.Value[0];
            IList<Parte> lstCarrier = nParteBLL.SelectPartXNumber(finderpart);
            if (lstCarrier.Count > 0)
            {
                nCarrier = lstCarrier[0].IdParte;
            }
            else
            {
                ExistRegister = true;
            }

            // The release is searched only when the company, order, supplier and part lookups all
            // succeeded.
            if (!ExistRegister)
            {
                SupplyTrack.BLL.ReleaseBLL ObjreleaseBLL = new ReleaseBLL(objLoginInfo);
                SupplyTrack.Objects.Release objRelease = new Release();
                SupplyTrack.Objects.Release resultRelease = new Release();
                objRelease.OrderNumber = POItem.Purcharse_Order_Item.First.OrderNumber.First.Value;
                objRelease.IdCompany = IdCompany;
                objRelease.IdSupplier = IdSupplier;
                objRelease.IdCarrier = nCarrier;
                // The release is matched on order number, company, supplier and the nCarrier
                // value. A match is returned directly.
                resultRelease = ObjreleaseBLL.SelectReleaseByCompanySupplierOrderNumber(objRelease);
                if (resultRelease != null)
                {

                    return resultRelease;
                }
                else
                {
                    logError.LogText.Append().Value = "For the Order Number(" + objRelease.OrderNumber + ") doesn’t have related PURCHASE RELEASES; the PURCHASE RELEASE must have been created automatically (in case of PO with only one event) or must have been sent from CW (in case of PO with more than one event),  please contact BRIMELOR support for more details";
                }
            }

            // Null is returned both when an earlier lookup failed and when no release matched.
            // Only the second case writes the release message to the log.
            return null;
        }
        /// <summary>
        /// Validates goods in XML element against AS400 Detail Order record. If there's one, returns the identifier od AS400 Detail Order.
        /// </summary>
        /// <param name="IdRelease">Identifier of Release Line detail</param>
        /// <param name="IdOrderDetail">Id of Order Detail</param>
        /// <param name="PurcharseOrder">PurcharseOrder</param>
        /// <param name="logError">Log error</param>
        /// <returns>Id of Order</returns>
        public int ValidateOrderDetail(int IdRelease, int IdOrderDetail, string PurcharseOrder, XmlV2Class.Transport_Document.Log logError)
        {
            int idPODetail = -1;
            OrdenDetalleBLL ObjOrdenDetalleBLL = new OrdenDetalleBLL(li);
            // Finds the order detail by IdOrderDetail through SelectObjectOrdenWithAvailableQty.
            // IdRelease and PurcharseOrder are used only in the log text.
            OrdenDetalle idOrdenDetalle = ObjOrdenDetalleBLL.SelectObjectOrdenWithAvailableQty(IdOrderDetail);
            if (idOrdenDetalle != null)
                idPODetail = idOrdenDetalle.IdOrden;
            else
                logError.LogText.Append().Value = "For the Order Number(" + PurcharseOrder + ") there aren’t coincident items for the Release Number : (" + IdRelease + ")";

            return idPODetail;
        }

        /// <summary>
        /// Validates that the PO item has a related firm Release
        /// </summary>
        /// <param name="POItem">XML within PO item</param>
        /// <param name="IdCompanySupplier">Identifier of AS400 Logistic Header Route.</param>
        /// <param name="logError">Log Error XML</param>
        /// <param name="equipmentNumber">Equipment Number</param>
        /// <param name="trasportDocumnetNumber">Transport Document Number</param>
        /// <param name="date">Original ETA Date</param>
        /// <returns>Returns AS400 Detail Order identifier if there's a record with the same goods. Otherwise, returns -1</returns>
        public int ValidateItemPOxRelease(XmlV2Class.Transport_Document.Purchase_Order_Item_Reference POItem, int IdCompanySupplier, XmlV2Class.Transport_Document.Log logError, string equipmentNumber, string trasportDocumnetNumber, DateTime date)
        {
            // -1 is returned unless a release event matches. It follows the same company, order,
            // supplier and part chain as GetReleaseByOrderNumber.
            int idPODetail = -1;
            int IdSupplier = -1;
            int IdCompany = -1;
            bool ExistRegister = false;
            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            EntidadFinder objfinder = new EntidadFinder();
            objfinder.NumeroEntidad = POItem.Purcharse_Order_Item.First.CompanyNumber.First.Value;
            objfinder.Tipo = 'C';
            objfinder.IdEntidadP = 0;
            // The company is resolved by number with the fixed Tipo and IdEntidadP filters, and
            // the first match is used.
            IList<SupplyTrack.Objects.Entidad> lstEntity = objEntidadBLL.SelectEntities(objfinder);
            if (lstEntity != null && lstEntity.Count > 0)
            {
                IdCompany = lstEntity[0].IdEntidad;
            }
            else
            {
                ExistRegister = true;
            }

            OrdenCompraBLL ObjOrdenCompraBLL = new OrdenCompraBLL(li);
            OrdenCompraFinder finderOC = new OrdenCompraFinder();
            finderOC.IdCompania = IdCompany;
            finderOC.NumeroOrden = POItem.OrderNumber.Value;
            // The order is searched by company and order number even after a failed company
            // lookup, with IdCompany left at -1.
            IList<OrdenCompra> lstOrdenC = ObjOrdenCompraBLL.SelectOrdenCompraByCompany(finderOC);
            if (lstOrdenC.Count > 0)
            {
                EntidadFinder objfinder1 = new EntidadFinder();
                objfinder1.IdEntidad = lstOrdenC[0].IdProveedor;
                IList<SupplyTrack.Objects.Entidad> lstSupplier = objEntidadBLL.SelectentityById(objfinder1);
                if (lstSupplier.Count > 0)
                {
                    // The supplier numbers are compared after prepareToCompareString. A mismatch
                    // logs the filled template and blocks the release search.
                    if (prepareToCompareString(lstSupplier[0].NumeroEntidad) != prepareToCompareString(POItem.Purcharse_Order_Item.First.SupplierNumber.First.Value))
                    {
                        ExistRegister = true;
                        logError.LogText.Append().Value = Resources.LogMessages.WSInvalidSupplierOnTransportDocument.Replace("#SUPPLIER_FOUND#", lstSupplier[0].NumeroEntidad).Replace("#PO#", POItem.OrderNumber.Value).Replace("#COMPANY#", objfinder.NumeroEntidad).Replace("#SUPPLIER#", POItem.Purcharse_Order_Item.First.SupplierNumber.First.Value).Replace("#EQUIPMENT#", equipmentNumber).Replace("#TDO", trasportDocumnetNumber);
                    }
                    else
                    {
                        IdSupplier = lstSupplier[0].IdEntidad;
                    }
                }
                else
                {
                    ExistRegister = true;
                    logError.LogText.Append().Value = "Supplier not found";
                }
            }
            else
            {
                // No log message is written when the purchase order isn't found.
                ExistRegister = true;
            }

            int nCarrier = -1;
            ParteBLL nParteBLL = new ParteBLL(li);
            ParteModeloFinder finderpart = new ParteModeloFinder();
            finderpart.IdCompania = IdCompany;
            finderpart.NumeroParteCompania = POItem.Purcharse_Order_Item.First.PartModel2.First.CompanyPartNumber.First.Value;
            finderpart.Tipo = POItem.Purcharse_Order_Item.First.PartModel2.First.Type2.First.Value[0];
            // The first matching part's IdParte is kept in nCarrier and sent as IdCarrier in the
            // release query below.
            IList<Parte> lstCarrier = nParteBLL.SelectPartXNumber(finderpart);
            if (lstCarrier.Count > 0)
            {
                nCarrier = lstCarrier[0].IdParte;
            }
            else
            {
                ExistRegister = true;
            }

            if (!ExistRegister)
            {
                ReleaseBLL ObjreleaseBLL = new ReleaseBLL(li);
                Release objRelease = new Release();
                Release resultRelease;
                objRelease.OrderNumber = POItem.Purcharse_Order_Item.First.OrderNumber.First.Value;
                objRelease.IdSupplier = IdSupplier;
                objRelease.IdCompany = IdCompany;
                // Unlike GetReleaseByOrderNumber, the query also filters by the item's CUM
                // quantity and the date passed in, so a release event has to match both.
                objRelease.OrderQuantity = POItem.Purcharse_Order_Item.First.CUMQuantity.First.Value;
                objRelease.Date = date;
                objRelease.IdCarrier = nCarrier;
                resultRelease = ObjreleaseBLL.SelectReleaseByPurchaseOrder(objRelease);
                if (resultRelease != null)
                {
                    // The result is the release's IdOrderDetail, the purchase-order detail that
                    // the matched event belongs to.
                    idPODetail = resultRelease.IdOrderDetail;
                }
                else
                {
                    // The date is written with DateTime's default string format for the current
                    // culture.
                    logError.LogText.Append().Value = "For the Order Number(" + objRelease.OrderNumber + ") there aren't coincident RELEASE EVENTS according the fields: Date(" + date + ") and Quantity(" + objRelease.OrderQuantity + ")";
                }
            }
            return idPODetail;
        }


        /// <summary>
        /// Get the identifier of purchase order detail for an especific release 
        /// </summary>
        /// <param name="IdCompany">Identifier of Company</param>
        /// <param name="PurchaseOrderNumber">Purchase Order Number</param>
        /// <param name="ReleaseNumber">Release Number</param>
        /// <param name="logError">Log of errors</param>
        /// <returns>Identifier of purchase order detail</returns>
        public int GetPurchaseOrderDetailByRelease(int IdCompany, string PurchaseOrderNumber, string ReleaseNumber, XmlV2Class.Transport_Document.Log logError)
        {
            // -1 is returned when no release with that number exists for the company.
            int idPODetail = -1;
            // The flag starts as true and is cleared only when at least one release is found, so a
            // null list and an empty list both produce the log entry.
            bool error_no_values = true;
            ReleaseBLL objreleaseBLL = new ReleaseBLL(li);
            ReleaseFinder objfinder = new ReleaseFinder();
            objfinder.Number = ReleaseNumber;
            objfinder.IdCompany = IdCompany;
            // Releases are looked up by release number and company only. PurchaseOrderNumber
            // appears only in the log message.
            IList<Release> objRelease = objreleaseBLL.SelectReleaseByNumber(objfinder);
            if (objRelease != null)
            {
                if (objRelease.Count > 0)
                {
                    // The first release in the list supplies the order-detail identifier.
                    idPODetail = objRelease[0].IdOrderDetail;
                    error_no_values = false;
                }
            }
            if (error_no_values)
            {
                logError.LogText.Append().Value = "For the Order Number(" + PurchaseOrderNumber + ") there aren’t coincident items for the Release Number :  (" + ReleaseNumber + ")";
            }
            return idPODetail;
        }

        /// <summary>
        /// Validates release order item
        /// </summary>
        /// <param name="ROitem">Release Order Item XML element</param>
        /// <param name="objLoginInfo">LoginInfo</param>
        /// <returns>Identifier of release detail</returns>
        public int ValidateReleaseOrderItem(XmlV2Class.Transport_Document.Release_ItemReference ROitem, LoginInfo objLoginInfo)
        {
            // -1 is returned on any failed lookup, and nothing is logged because this method takes
            // no Log argument.
            int idReleaseDetail = -1;
            bool ExistRegister = false;
            Release objRelease = new Release();
            objRelease.Number = ROitem.ReleaseNumber.Value;
            ReleaseDetail objReleaseDetail = new ReleaseDetail();
            // Quantity, Accumulated and Date from the first release item are stored on the probe
            // detail now. They are used at the end when the release detail is selected.
            objReleaseDetail.Quantity = ROitem.Release_Item2.First.Quantity.First.Value;
            objReleaseDetail.Accumulated = ROitem.Release_Item2.First.Accumulated.First.Value;
            objReleaseDetail.Date = ROitem.Release_Item2.First.Date.First.Value.Value;
            EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);
            EntidadFinder objfinder = new EntidadFinder();
            objfinder.NumeroEntidad = ROitem.CompanyNumber.Value;
            // The company is resolved by number. If none is found, ExistRegister stops every later
            // query.
            Entidad objCompany = objEntidadBLL.SelectEntityByNumber(objfinder);
            if (objCompany != null)
                objRelease.IdCompany = objCompany.IdEntidad;
            else
                ExistRegister = true;
            if (!ExistRegister)
            {
                OrdenCompraFinder finderOrdenCompra = new OrdenCompraFinder();
                OrdenCompraBLL ObjOrdenCompraBLL = new OrdenCompraBLL(objLoginInfo);
                finderOrdenCompra.NumeroOrden = ROitem.OrderNumber.Value;
                // objCompany is not null here, because ExistRegister is still false only when the
                // company lookup succeeded.
                finderOrdenCompra.IdCompania = objCompany.IdEntidad;
                IList<OrdenCompra> lstOrdenCompra = ObjOrdenCompraBLL.SelectOrdenCompraByCompany(finderOrdenCompra);
                if (lstOrdenCompra.Count > 0)
                {
                    OrdenDetalleBLL ObjOrdenDetalleBLL = new OrdenDetalleBLL(objLoginInfo);
                    OrdenDetalleFinder objOrdenDetalle = new OrdenDetalleFinder();
                    // The item value is turned into text and parsed as an int. A non-numeric value
                    // throws instead of returning -1.
                    objOrdenDetalle.Item = int.Parse(ROitem.Item.Value.ToString());
                    objOrdenDetalle.IdOrden = lstOrdenCompra[0].IdOrden;
                    // Only the first order detail for that order and line item is used. Its
                    // IdPartesXOrdenCompra narrows the release search.
                    IList<OrdenDetalle> lstOrdenDetalle = ObjOrdenDetalleBLL.SelectByItem(objOrdenDetalle);
                    if (lstOrdenDetalle.Count > 0)
                    {
                        objRelease.IdOrderDetail = lstOrdenDetalle[0].IdPartesXOrdenCompra;
                        ReleaseBLL objreleaseBLL = new ReleaseBLL(objLoginInfo);
                        // The release must match on release number, company and order detail
                        // together.
                        Release resultRelease = objreleaseBLL.SelectReleaseByNumberCompanyOrder(objRelease);
                        if (resultRelease != null)
                        {
                            objReleaseDetail.IdRelease = resultRelease.IdRelease;
                            ReleaseDetailBLL objreleaseDetailBLL = new ReleaseDetailBLL(objLoginInfo);
                            // The release detail is matched on the release id plus the quantity,
                            // accumulated quantity and date taken from the XML. Its id is the
                            // result.
                            ReleaseDetail resultReleaseDetail = objreleaseDetailBLL.SelectReleaseDetailByReleaseDate(objReleaseDetail);
                            if (resultReleaseDetail != null)
                                idReleaseDetail = resultReleaseDetail.IdReleaseDetail;
                        }
                    }
                }
            }
            return idReleaseDetail;
        }

        /// <summary>
        /// Validates goods against AS400 Detail Factura record. If there's one, returns the identifier od AS400 Detail Factura.
        /// </summary>
        /// <param name="PIitem">XML within purchage invoice item</param>
        /// <param name="IdCompany">Identifier of AS400 Factura Header.</param>
        /// <returns>Returns AS400 Detail Factura identifier if there's a record with the same goods. Otherwise, returns -1</returns>
        public int ValidatePurchaceInvoiceItem(XmlV2Class.Transport_Document.PurchaseInvoiceMaterialItemReference PIitem, LoginInfo objLoginInfo, int IdCompany)
        {
            // -1 is returned when the part or the invoice header isn't found.
            int idPIDetail = -1;
            bool ExistRegister = false;
            FacturaBLL ObjFacturaBLL = new FacturaBLL(objLoginInfo);
            FacturaDetalleCompraBLL ObjFacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(objLoginInfo);
            FacturaDetalleCompra objFDC = new FacturaDetalleCompra();
            // The invoice line number is parsed with Int32.Parse. The price, quantities, amount
            // and total are copied as they are, so all of them take part in the detail check at
            // the end.
            objFDC.Item = Int32.Parse(PIitem.PurchaseInvoiceMaterialItem2.First.Item.Value);
            objFDC.PrecioUnitario = PIitem.PurchaseInvoiceMaterialItem2.First.UnitaryPrice.Value;
            objFDC.CantidadUMC = PIitem.PurchaseInvoiceMaterialItem2.First.CUMQuantity.Value;
            objFDC.CantidadUMP = PIitem.PurchaseInvoiceMaterialItem2.First.PUMQuantity.Value;
            objFDC.Importe = PIitem.PurchaseInvoiceMaterialItem2.First.Amount.Value;
            objFDC.Total = PIitem.PurchaseInvoiceMaterialItem2.First.Total.Value;
            // Two catalog probes, one for the CUM and one for the PUM unit of measure, share the
            // same fixed domain and are looked up by the unit name in the XML.
            Catalogo objCatalogoCUM = new Catalogo();
            Catalogo objCatalogoPUM = new Catalogo();

            objCatalogoCUM.IdDominio = 15;
            objCatalogoPUM.IdDominio = 15;
            objCatalogoCUM.Name = PIitem.PurchaseInvoiceMaterialItem2.First.CUM.First.Name.Value;
            objCatalogoPUM.Name = PIitem.PurchaseInvoiceMaterialItem2.First.PUM.First.Name.Value;

            CatalogoBLL nCatalogoBLL = new CatalogoBLL(objLoginInfo);
            Catalogo ciCatalogoCUM;         
            CatalogoBLL objCatalogoBLLCUM;
            Catalogo objCatalogoCUMF;

            // Only when the CUM type text is not empty, the measure-unit type is looked up in a
            // second fixed domain, and its StringVar1 is copied into StringVar4 of the CUM probe
            // before the probe is resolved.
            if (PIitem.PurchaseInvoiceMaterialItem2.First.CUM.First.Type2.Value != "")
            {
                ciCatalogoCUM = new Catalogo();
                objCatalogoBLLCUM = new CatalogoBLL(li);
                ciCatalogoCUM.Name = PIitem.PurchaseInvoiceMaterialItem2.First.CUM.First.Type2.Value;
                ciCatalogoCUM.IdDominio = 67;
                objCatalogoCUMF = objCatalogoBLLCUM.SelectCatalogTypeMeasureUnit(ciCatalogoCUM);
                objCatalogoCUM.StringVar4 = objCatalogoCUMF.StringVar1;
            }

            // SelectUMinsertUpdate returns the catalog identifier, which becomes IdUMC. It runs
            // whether or not the type lookup above took place.
            int nIdCatalogUMCM = nCatalogoBLL.SelectUMinsertUpdate(objCatalogoCUM);

            // The PUM type lookup reuses the CUM working variables, which is possible because the
            // CUM probe was already resolved on the line above.
            if (PIitem.PurchaseInvoiceMaterialItem2.First.PUM.First.Type2.Value != "")
            {
                ciCatalogoCUM = new Catalogo();
                objCatalogoBLLCUM = new CatalogoBLL(li);
                ciCatalogoCUM.Name = PIitem.PurchaseInvoiceMaterialItem2.First.PUM.First.Type2.Value;
                ciCatalogoCUM.IdDominio = 67;
                objCatalogoCUMF = objCatalogoBLLCUM.SelectCatalogTypeMeasureUnit(ciCatalogoCUM);
                objCatalogoPUM.StringVar4 = objCatalogoCUMF.StringVar1;
            }
            
            // The PUM probe, with StringVar4 set only when a PUM type was given, resolves to the
            // identifier used as IdUMP.
            int nIdCatalogUMPA = nCatalogoBLL.SelectUMinsertUpdate(objCatalogoPUM);

            objFDC.IdUMC = nIdCatalogUMCM;
            objFDC.IdUMP = nIdCatalogUMPA;

            ParteModeloFinder finderpart = new ParteModeloFinder();
            finderpart.IdCompania = IdCompany;
            finderpart.NumeroParteCompania = PIitem.PurchaseInvoiceMaterialItem2.First.PartModel2.First.CompanyPartNumber.First.Value;
            finderpart.Tipo = PIitem.PurchaseInvoiceMaterialItem2.First.PartModel2.First.Type2.First.Value[0];
            ParteBLL nParteBLL = new ParteBLL(objLoginInfo);
            // The part is resolved by the company part number and the first character of its type.
            // The first match supplies IdParte.
            IList<Parte> nParte = nParteBLL.SelectPartXNumber(finderpart);
            if(nParte.Count > 0)
            {
                objFDC.IdParte = nParte[0].IdParte;
                // The invoice header is found by the invoice number taken from the item itself,
                // not from any separate header element.
                Factura objfactura = ObjFacturaBLL.SelectfacturaByNumber(PIitem.PurchaseInvoiceMaterialItem2.First.InvoiceNumber.Value);
                if (objfactura != null)
                {
                    objFDC.IdFactura = objfactura.IdFactura;
                    // The detail is validated with every field filled above: item, price,
                    // quantities, amount, total, units, part and invoice. The returned detail
                    // supplies the result.
                    FacturaDetalleCompra objFacturaDetalleCompra = ObjFacturaDetalleCompraBLL.SelectFacturaDetalleCompraValidate(objFDC);
                    idPIDetail = objFacturaDetalleCompra.IdDetalleFactura;
                }
            }
            return idPIDetail;
        }

        #endregion

        #region InsertUpdate

        /// <summary>
        /// Finds or inserts the BL master described by the document's Guia1, logistic route,
        /// company, transport type and carrier, then makes sure that master is linked to this
        /// transport document.
        /// </summary>
        private void InsertUpdateBLMaster(LoginInfo objLoginInfo, DocumentoTransporte objDocTrans)
        {
            bool bNuevo = true;

            //BL Master
            BLMasterBLL BLMasterBLL = new BLMasterBLL(objLoginInfo);
            BLMasterFinder BLMasterFinder = new BLMasterFinder();
            IList<BLMaster> lstBLMaster = new List<BLMaster>();

            BLMaster newBLMaster = new BLMaster();
            // Each chained assignment fills the new master and the search finder with the same
            // value, so the search uses exactly the key the insert would store.
            newBLMaster.BLMasterNumber = BLMasterFinder.BLMasterNumber = objDocTrans.Guia1;
            newBLMaster.IdLogisticRoute = BLMasterFinder.IdLogisticRoute = objDocTrans.IdRutaLogistica;
            newBLMaster.IdCompany = BLMasterFinder.IdCompany = objDocTrans.IdCompania;
            newBLMaster.IdTransportType = BLMasterFinder.IdTransportType = objDocTrans.IdTipoTransporte;
            newBLMaster.IdCarrier = BLMasterFinder.IdCarrier = objDocTrans.IdTransportista;

            lstBLMaster = BLMasterBLL.Select(BLMasterFinder);
            // When a master with that key already exists, its identifier is reused and no new
            // master is inserted.
            if (lstBLMaster.Count > 0)
            {
                bNuevo = false;
                newBLMaster.IdBLMaster = lstBLMaster[0].IdBLMaster;
            }

            if (bNuevo)
            {
                newBLMaster.IdBLMaster = BLMasterBLL.Insert(newBLMaster, newBLMaster.IdCompany);
                // Only a master inserted here is added to ListRB as a BLM entry. A reused existing
                // master is never added.
                ListRB.Add(new ListRollBack() { Type = TypeDoc.BLM, Id = newBLMaster.IdBLMaster });
            }

            // The flag is reset so it can now track whether the link between the master and the
            // document already exists.
            bNuevo = true;
            // IdBLNew takes the document's IdDocumentoTransporte, so the document must already
            // have its identifier before this call.
            newBLMaster.IdBLNew = objDocTrans.IdDocumentoTransporte;
            lstBLMaster = BLMasterBLL.SelectRelBLMaster(newBLMaster);
            if (lstBLMaster.Count > 0)
            {
                bNuevo = false;
            }

            //Si es nuevo
            if (bNuevo)
            {
                // The link is inserted only when SelectRelBLMaster found none, so calling this
                // method again for the same document and master adds no duplicate link.
                BLMasterBLL.InsertRelBLMaster(newBLMaster);
            }
        }

        /// <summary>
        /// Update last transference
        /// </summary>
        /// <param name="transportDocument">Transport document</param>
        private void UpdateLastTransference(DocumentoTransporte transportDocument)
        {
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();
            // The DAL is given this BLL's mapper before the update runs.
            documentoTransporteDAL.Map = mapper;
            try
            {
                documentoTransporteDAL.UpdateLastTransference(transportDocument);
            }
            catch (Exception e)
            {
                // Rethrows as a plain Exception whose message names the tier, class and method,
                // followed by the original message.
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:UpdateLastTransference;\n" + e.Message);
            }
        }

        #endregion

        #region Custom Select

        /// <summary>
        /// Retrieves the record of transport document (item only) for the provided company/supplier and purchase order number specified as parameter.
        /// If there's one, returns the list of transport document.
        /// </summary>
        /// <param name="finder">Finder with the company/supplier and purchase order number</param>
        /// <returns>List of transport doducent</returns>
        public IList<DocumentoTransporte> SelectTransportDocumentByCompanyAndSupplier(DocumentoTransporteFinder finder)
        {
            try
            {
                DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();

                return documentoTransporteDAL.SelectTransportDocumentByCompanyAndSupplier(finder);
            }
            catch (Exception e)
            {
                // Any failure is rethrown as SupplyTrackUnhandledException with a generic database
                // message, carrying the caught exception's InnerException.
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException("Error: An error occured while accessing to Data Base", e.InnerException);
            }
        }

        /// <summary>
        /// Retrieves the record of transport document by purchase order number.
        /// </summary>
        /// <param name="p_PurchaseOrder">Purchase Order Number.</param>
        /// <returns>List of Transport Documents.</returns>
        public IList<DocumentoTransporte> SelectTransportDocumentByPurchaseOrderNumber(string p_PurchaseOrder)
        {
            // No try/catch here, so exceptions from the DAL reach the caller unchanged.
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();

            return documentoTransporteDAL.SelectTransportDocumentByPurchaseOrderNumber(p_PurchaseOrder);
        }
        #endregion

        #region Log

        /// <summary>
        /// Create log XML Element
        /// </summary>
        /// <param name="Name">Name of new Log Element</param>
        /// <returns>XML Element</returns>
        public XmlV2Class.Purchase_Order.Log CreateLog(string Name)
        {
            // The element is created in a new XmlDocument but not appended to it. The Log wrapper
            // works on that detached node.
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateElement(Name);
            XmlV2Class.Purchase_Order.Log _POLog = new XmlV2Class.Purchase_Order.Log(node);
            return _POLog;
        }

        #endregion

        #region CopyLog

        /// <summary>
        /// Copies the content of POLog element in TDLog element
        /// </summary>
        /// <param name="POLog">Purchase Order Log</param>
        /// <param name="TDLog">Transport Document Log</param>
        public void CopyLog(XmlV2Class.Purchase_Order.Log POLog, XmlV2Class.Transport_Document.Log TDLog)
        {
            // The XPath descendant::LogText collects LogText elements at any depth under the
            // purchase-order log node, in document order.
            foreach (XmlNode item in POLog.Node.SelectNodes("descendant::LogText"))
            {
                // Empty entries are skipped. For example, entries "A", "" and "B" become two TDLog
                // entries, "\nA" and "\nB".
                if (item.InnerText != string.Empty)
                {
                    // Each copied text starts with a line break, so entries stay on separate lines
                    // when the log text is read as a whole.
                    TDLog.LogText.Append().Value = "\n" + item.InnerText;
                }
            }
        }
        #endregion


        #region Agregation: PO release

        /// <summary>
        /// Checks whether there are releases for a purchase order of a company
        /// </summary>
        /// <param name="PurchaseOrder">Purchase order number</param>
        /// <param name="IdCompany">Identifier of company</param>
        /// <returns>True if at least one release exists</returns>
        public bool ExistReleasesByPurchaseOrder(string PurchaseOrder, int IdCompany)
        {
            ReleaseBLL ObjreleaseBLL = new ReleaseBLL(li);
            Release objRelease = new Release();
            objRelease.OrderNumber = PurchaseOrder;
            objRelease.IdCompany = IdCompany;
            // Releases are searched by order number and company only. The method returns true when
            // the list holds at least one release and false otherwise.
            IList<SupplyTrack.Objects.Release> lst = ObjreleaseBLL.SelectReleasesByPurchaseOrder(objRelease);
            if (lst.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
      }
}
