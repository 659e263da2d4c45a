/*
 * Handles the business rules for warehouse receptions. When a reception closes it raises event
 * objects, and it checks received quantities against packing-list details, splitting a partly
 * received detail into a received row and a remaining row. It also checks how receptions relate to
 * invoices and documents, reopens receptions, and builds the header object that becomes
 * web-service XML. The close and reopen paths look up the reception and the entity behind its
 * location, then create event objects whose construction or disposal carries the notification.
 * canReceiveQuantity relies on getQuantityReceived, and GetXmlWMSReceptionWSV2 relies on
 * GetWMSReceptionHeaderWSV2. A set of dictionaries is created lazily and keeps lookup results by
 * id, with no entry ever refreshed or removed here.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

#region
using SupplyTrack.DAL;
using SupplyTrack.Events;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using SupplyTrack.Tools;
#endregion



namespace SupplyTrack.BLL
{
    public partial class ReceptionBLL : GenericBLL<Reception, ReceptionDAL, Int32, ReceptionFinder>
    {

        /// <summary>
        /// El Reception
        /// </summary>
        /// <param name="IdWMSReception"></param>
        public void WMSReceptionOnCloseBusinessEvents(Int32 IdWMSReception)
        {

            // Both finders filter on the same id. Finder drives the Select below, and DetailFinder
            // is used later to reload the details of the first match.
            ReceptionFinder Finder = new ReceptionFinder { IdReception = IdWMSReception };
            ReceptionDetailFinder DetailFinder = new ReceptionDetailFinder { IdReception = IdWMSReception };
            ReceptionBLL tmpReceptionBLL = new ReceptionBLL(_Login);
            UbicacionBLL tmpUbicacionBLL = new UbicacionBLL(_Login);
            EntidadBLL tmpEntidadBLL = new EntidadBLL(_Login);

            // Only the first element of this list is used. When the list is empty the method
            // raises nothing and returns.
            IList<Reception> lisTMP = Select(Finder);


            if (lisTMP.Count > 0)
            {
                // The reception is loaded again by id through a new BLL to get its IdLocation. The
                // location's IdEntidad then selects the entity whose Tipo picks the event family.
                Reception tmpReception = tmpReceptionBLL.Select(IdWMSReception);
                Entidad tmpEntidad = tmpEntidadBLL.Select(tmpUbicacionBLL.Select(tmpReception.IdLocation).IdEntidad);


                #region (Nombre del control) switch_on_arguments

                // Tipo 'A' selects the custom-agent event and 'C' the company event. Any other
                // Tipo raises nothing, here and in every later switch on the same value.
                switch (tmpEntidad.Tipo)
                {
                    case 'A':
                        // The using with an empty statement builds the event with IdWMS set and
                        // disposes it at once. Any work the event does must therefore happen in
                        // its construction, its property setters or its Dispose.
                        using (WMSCustomAgentReceptionClosed tmpe = new WMSCustomAgentReceptionClosed { IdWMS = IdWMSReception }) ;
                        break;
                    case 'C':
                        using (WMSCompanyReceptionClosed tmpe = new WMSCompanyReceptionClosed { IdWMS = IdWMSReception }) ;
                        break;
                    default:
                        break;
                }
                #endregion

                // Each transport document of the first matching reception is compared with that
                // reception's Date. A document is skipped when either date is null.
                foreach (DocumentoTransporte dt in lisTMP[0].LstDocumentoTransporte)
                {
                    // A negative CompareTo means the ETA falls before the reception date, for
                    // example an ETA of March 1 against a reception on March 5. That raises a
                    // late-arrival event carrying the document's IdRecepcionDetalle. Equal dates
                    // match neither branch and raise nothing.
                    if (dt.FechaETA != null && lisTMP[0].Date != null && dt.FechaETA.Value.CompareTo((DateTime)lisTMP[0].Date) < 0)
                    {
                        #region (Nombre del control) switch_on_arguments

                        switch (tmpEntidad.Tipo)
                        {
                            case 'A':
                                using (WMSReceptionLateArrivalCustomAgent tmpe = new WMSReceptionLateArrivalCustomAgent { IdWMS = IdWMSReception, IdReceptionDetalle = dt.IdRecepcionDetalle }) ;
                                break;
                            case 'C':
                                using (WMSReceptionLateArrivalCompany tmpe = new WMSReceptionLateArrivalCompany { IdWMS = IdWMSReception, IdReceptionDetalle = dt.IdRecepcionDetalle }) ;
                                break;
                            default:
                                break;
                        }

                        #endregion




                    }

                    else if (dt.FechaETA != null && lisTMP[0].Date != null && dt.FechaETA.Value.CompareTo((DateTime)lisTMP[0].Date) > 0)
                    {
                        #region (Nombre del control) switch_on_arguments

                        // Reached when the ETA falls after the reception date, for example an ETA
                        // of March 10 against a reception on March 5. It raises the early-arrival
                        // event for that document.
                        switch (tmpEntidad.Tipo)
                        {
                            case 'A':
                                using (WMSReceptionEarlyArrivalCustomAgent tmpe = new WMSReceptionEarlyArrivalCustomAgent { IdWMS = IdWMSReception, IdReceptionDetalle = dt.IdRecepcionDetalle }) ;
                                break;
                            case 'C':
                                using (WMSReceptionEarlyArrivalCompany tmpe = new WMSReceptionEarlyArrivalCompany { IdWMS = IdWMSReception, IdReceptionDetalle = dt.IdRecepcionDetalle }) ;
                                break;
                            default:
                                break;
                        }

                        #endregion

                    }
                }

                // Replaces whatever LstReceptionDetails held with a fresh query by reception id,
                // so the difference checks below see the stored details.
                lisTMP[0].LstReceptionDetails = SelectReceptionDetail(DetailFinder);

                foreach (ReceptionDetail rd in lisTMP[0].LstReceptionDetails)
                {
                    // The sign of Difference picks the event: negative means under, positive means
                    // over, and zero raises nothing. The event carries only IdWMS, so several
                    // details with the same sign raise several identical events.
                    if (rd.Difference < 0)
                    {
                        #region (Nombre del control) switch_on_arguments

                        switch (tmpEntidad.Tipo)
                        {
                            case 'A':
                                using (WMSReceptionReceivedQuantityDifferencesUnderCustomAgent tmpe = new WMSReceptionReceivedQuantityDifferencesUnderCustomAgent { IdWMS = IdWMSReception }) ;
                                break;
                            case 'C':
                                using (WMSReceptionReceivedQuantityDifferencesUnderCompany tmpe = new WMSReceptionReceivedQuantityDifferencesUnderCompany { IdWMS = IdWMSReception }) ;
                                break;
                            default:
                                break;
                        }

                        #endregion


                    }
                    else if (rd.Difference > 0)
                    {
                        #region (Nombre del control) switch_on_arguments

                        // The over-quantity counterpart of the under branch, split by entity type
                        // in the same way.
                        switch (tmpEntidad.Tipo)
                        {
                            case 'A':
                                using (WMSReceptionReceivedQuantityDifferencesOverCustomAgent tmpe = new WMSReceptionReceivedQuantityDifferencesOverCustomAgent { IdWMS = IdWMSReception }) ;
                                break;
                            case 'C':
                                using (WMSReceptionReceivedQuantityDifferencesOverCompany tmpe = new WMSReceptionReceivedQuantityDifferencesOverCompany { IdWMS = IdWMSReception }) ;
                                break;
                            default:
                                break;
                        }

                        #endregion




                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 when either id is zero or negative. Returns -1 when no packing-list detail
        /// matches both the order detail and the destination location. Otherwise it returns the sum
        /// of QtyCUM over the matches, truncated to an int.
        /// </summary>
        public int getQuantityReceived(int p_idOrdenDetail, int p_idUbicacion)
        {
            int result = 0;
            Decimal QtyReceived = 0;

            if (p_idOrdenDetail > 0 && p_idUbicacion > 0)
            {


                //obtenemos la cantidad recibida de acuerdo a la orden y la ubicacion.
                PackingListDetail tmpPackingListDetail = new PackingListDetail();
                // The detail object acts as a query example: its IdOrderDetail and
                // IdDestinationLocation are the filter passed to SelectPackingListDetails.
                tmpPackingListDetail.IdOrderDetail = p_idOrdenDetail;
                tmpPackingListDetail.IdDestinationLocation = p_idUbicacion;
                IList<PackingListDetail> tmpLisPackingListDetail = new PackingListDetailBLL(_Login).SelectPackingListDetails(tmpPackingListDetail);
                if (tmpLisPackingListDetail.Count > 0)
                {
                    foreach (PackingListDetail plDetailItem in tmpLisPackingListDetail)
                    {
                        // Adds up the received quantity across every packing-list detail for the
                        // same order detail and location.
                        QtyReceived = QtyReceived + plDetailItem.QtyCUM;
                    }
                }
                else { QtyReceived = -1; }
            }
            // The cast truncates toward zero, so 2.5 + 3.7 = 6.2 becomes 6. A decimal beyond the
            // int range throws OverflowException here.
            result = (int)QtyReceived;

            return result;
        }

        /// <summary>
        /// Function Quantity of a product to receive, it returns true 
        /// if Quantity plus the received quantity is less than the quantity expected and only if a destination location is 
        /// defined so for example u cant receive a sku
        /// without a defined location      
        /// </summary>
        /// <param name="p_idOrdenDetail"></param>
        /// <param name="p_idUbicacion"></param>
        /// <param name="p_Quantity"></param>
        /// <returns></returns>
        public bool canReceiveQuantity(int p_idOrdenDetail, int p_idUbicacion, int p_Quantity)
        {
            bool result = false;

            // This starting value is replaced only when both lookups below succeed. Otherwise the
            // method returns false without querying quantities.
            int receivedAmount = -1;

            OrdenDetalle tmpOrdenDetalle = new OrdenDetalleBLL(_Login).Select(p_idOrdenDetail);
            Ubicacion tmpUbicacion = new UbicacionBLL(_Login).Select(p_idUbicacion);

            // A missing order detail or location makes the quantity not receivable.
            if (tmpOrdenDetalle != null && tmpUbicacion != null)
            {
                //obtenemos la cantidad recibida de acuerdo a la orden y la ubicacion.
                receivedAmount = getQuantityReceived(p_idOrdenDetail, p_idUbicacion);

                // The check is strictly less than. With CantidadUMP 10 and 6 already received, a
                // quantity of 3 gives 9 and returns true, while 4 gives 10 and returns false. When
                // getQuantityReceived returns -1, that -1 enters the sum as it is.
                if ((p_Quantity + receivedAmount) < tmpOrdenDetalle.CantidadUMP)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }

            return result;

        }

        /// <summary>
        /// Create a new Packing List from Reception Details Quantities
        /// </summary>
        /// <param name="IdReception"></param>
        public void CreateNewPackinglstByReception(Int32 IdReception)
        {
            ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(_Login);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(_Login);

            IList<ReceptionDetail> ilReceptionDetails = receptionDetailBLL.Select(new ReceptionDetailFinder { IdReception = IdReception });

            // Each reception detail points to at most the packing-list details selected by its
            // IdPackingListDetail. Only those with more packed than received are split.
            foreach (ReceptionDetail receptionDetail in ilReceptionDetails)
            {
                PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(_Login);
                IList<PackingListDetail> ilPackingListDetails = packingListDetailBLL.Select(new PackingListDetailFinder { IdPackingListDetail = receptionDetail.IdPackingListDetail });

                foreach (PackingListDetail packingListDetail in ilPackingListDetails)
                {
                    // Equal or larger received quantities leave the packing-list detail untouched.
                    if (receptionDetail.QuantityCUM < packingListDetail.QtyCUM)
                    {
                        // The original packed quantity is saved here because the next assignments
                        // overwrite QtyCUM. The remainder is computed from this saved value.
                        Decimal Qty = packingListDetail.QtyCUM;
                        //Recalcular Cantidades
                        packingListDetail.Quantity = (Double)receptionDetail.QuantityCUM; //NO PUEDE USAR QUANITY PORQJ EN LA TABLA NO EXITE ESE CAMPO YA QUE ESTA CONFIGURADO EN QTYCUM*UNIDAD
                        packingListDetail.QtyWhitoutPackage = packingListDetail.QtyCUM = receptionDetail.QuantityCUM;
                        FacturaDetalle facturaDetalle = facturaDetalleBLL.Select(packingListDetail.IdInvoiceDetail);
                        // The total value is recalculated from the invoice line's unit price. For
                        // example, 60 received at 2.5 each gives 150.
                        packingListDetail.TotalValue = packingListDetail.QtyCUM * facturaDetalle.PrecioUnitario;
                        // The gross weight is the unit weight times the received quantity, for
                        // example 0.5 × 60 = 30.
                        packingListDetail.GrossWeight = (Double)packingListDetail.UnitWeight * (Double)packingListDetail.QtyCUM;
                        if (packingListDetail.PackagePercentWeight != null)
                        {
                            // The net weight removes the package percentage from the gross weight:
                            // 30 − (30 × 10 / 100) = 27. With no percentage the previous NetWeight
                            // is kept.
                            packingListDetail.NetWeight = packingListDetail.GrossWeight - ((packingListDetail.GrossWeight * (Double)packingListDetail.PackagePercentWeight) / 100);
                        }
                        // The received part is persisted before the same object is mutated for the
                        // remainder. Doing this in the other order would write the remainder
                        // values onto the original row.
                        packingListDetailBLL.Update(packingListDetail);

                        //Nuevos datos
                        packingListDetail.TrackingNumber = null;
                        // Identification and packaging fields are cleared, and Recibida is set to
                        // false, so the remainder row starts as not yet received.
                        packingListDetail.ControlNumber = null;
                        packingListDetail.PackagePercentWeight = null;
                        packingListDetail.CountryOfOrigin = null;
                        packingListDetail.IdPackageType = 0;
                        packingListDetail.PackagesQuantity = 0;
                        packingListDetail.Recibida = false;
                        // The remainder is the saved quantity minus the received quantity, for
                        // example 100 − 60 = 40.
                        packingListDetail.QtyWhitoutPackage = packingListDetail.QtyCUM = Qty - receptionDetail.QuantityCUM;
                        // The remainder's value uses the same unit price, so 40 × 2.5 gives 100.
                        packingListDetail.TotalValue = packingListDetail.QtyCUM * facturaDetalle.PrecioUnitario;
                        packingListDetail.Quantity = (Double)packingListDetail.QtyCUM; //NO PUEDE USAR QUANITY PORQJ EN LA TABLA NO EXITE ESE CAMPO YA QUE ESTA CONFIGURADO EN QTYCUM*UNIDAD
                        // The same instance, now holding the remainder values, is passed to Insert
                        // to create the new packing-list detail.
                        packingListDetailBLL.Insert(packingListDetail);

                    }
                }
            }
        }

        /// <summary>
        /// Permite obtener la Recepcion que contiene la factura indicada en los Documentos de Transporte 
        /// </summary>
        /// <param name="IdInvoice"></param>
        /// <returns></returns>
        public IList<Reception> GetListReceptionsByInvoice(Int32 IdInvoice)
        {
            // Queries the DAL directly and returns its list as it is, without filtering.
            ReceptionDAL tmpReceptionDAL = new ReceptionDAL();

            IList<Reception> lstReception = new List<Reception>();

            //Obtenemos la lista de BL que contien la factura indicada
            return tmpReceptionDAL.GetReceptionByInvoice(IdInvoice);
        }


        /// <summary>
        /// Metodo Para Validar que unos de los BL con la factura indicada no se encuentra abierto.
        /// </summary>
        /// <param name="IdInvoice">Id de la Factura</param>
        /// <param name="IdReception">Id de la recepcion</param>
        /// <returns></returns>
        public bool ValidateIfInvoiceIsInWMSOpen(Int32 IdInvoice, Int32 IdReception)
        {
            // Every reception whose transport documents include the invoice is checked.
            IList<Reception> tmpIlWMSReception = GetListReceptionsByInvoice(IdInvoice);

            foreach (Reception tmpWMSReception in tmpIlWMSReception)
            {
                // The reception passed in is excluded, so it never counts against itself. "O" is
                // the same status value that ReOpen writes.
                if (tmpWMSReception.StatusValue == "O" && tmpWMSReception.IdReception != IdReception)
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Determina si WMSReceptionDetail, dado su identificador, esta relacionado a un Packing List Detail
        /// </summary>
        /// <param name="p_idReceptionDetail">Id del WMS Reception Detail</param>
        /// <returns></returns>
        public Boolean IsRelatedToDocumentByDetail(Int32 p_idReceptionDetail)
        {
            // Checks a single reception detail. IsRelatedToDocument below applies the same DAL
            // check to each detail of a reception.
            ReceptionDAL tmpReceptionDAL = new ReceptionDAL();

            return tmpReceptionDAL.IsRelatedToDocumentByReceptionDetail(p_idReceptionDetail);
        }

        /// <summary>
        /// Determina si WMSReception, dado su identificador, esta relacionado a un Packing List Detail
        /// </summary>
        /// <param name="p_idReception"></param>
        /// <returns></returns>
        public Boolean IsRelatedToDocument(Int32 p_idReception)
        {
            // Stays false when the reception has no details.
            bool isRelatedtoDocument = false;
            ReceptionDAL tmpReceptionDAL = new ReceptionDAL();
            ReceptionDetailBLL tmpReceptionDetailBLL = new ReceptionDetailBLL(_Login);
            ReceptionDetailFinder tmpReceptionDetailFinder = new ReceptionDetailFinder { IdReception = p_idReception };
            IList<ReceptionDetail> tmplisReceptionDetailBLL = tmpReceptionDetailBLL.Select(tmpReceptionDetailFinder);

            foreach (ReceptionDetail tmpReceptionDetail in tmplisReceptionDetailBLL)
            {
                // Stops at the first related detail, so later details are not queried.
                if (tmpReceptionDAL.IsRelatedToDocumentByReceptionDetail(tmpReceptionDetail.IdReceptionDetail))
                {
                    isRelatedtoDocument = true;
                    break;
                }
            }
            return isRelatedtoDocument;
        }

        public void ReOpen(Int32 p_idReception)
        {

            #region atributes

            // The steps run in order: load the reception, set status "O" and the ReOpen flag,
            // update, log, then raise the opened event.
            LogActionBLL tmpLogActionBLL = new LogActionBLL(_Login);
            Reception tmpReception = Select(p_idReception);
            tmpReception.StatusValue = "O";
            tmpReception.ReOpen = true;
            // base.Update is called explicitly, so any Update defined on ReceptionBLL itself is
            // bypassed.
            base.Update(tmpReception);
            // The log entry uses action code 3, with text made from the reception's type name
            // joined to a resource string and keyed by the reception id.
            tmpLogActionBLL.InsertLogAction(3, typeof(Reception).ToString() + Resources.SupplyTrack.ReOpen, p_idReception);

            //AVISA A LOS WS DE WMS

            using (WMSReceptionOpened e = new WMSReceptionOpened { IdWMS = p_idReception }) ;

            #endregion


        }

        /// <summary>
        /// Obtiene un registro de la ReceptionCache
        /// </summary>
        /// <param name="IdReception"></param>
        /// <returns></returns>
        Reception GetReceptionCache(Int32 IdReception)
        {
            // The dictionary is created on first use. Every cache accessor below follows the same
            // lazy pattern.
            if (dirReceptionCache == null)
            {
                dirReceptionCache = new Dictionary<Int32, Reception>();
            }

            // Only missing keys trigger a Select. A null result is stored as well, and entries are
            // never refreshed, so later changes to the reception are not seen through this cache.
            if (!dirReceptionCache.ContainsKey(IdReception))
            {
                Reception tmpReception = this.Select(IdReception);
                dirReceptionCache.Add(IdReception, tmpReception);
            }

            return dirReceptionCache[IdReception];
        }

        /// <summary>
        /// Obtiene un registro de la ListDocumentoTransporteCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<DocumentoTransporte> GetListDocumentoTransporteCache(Int32 IdDocumentoTransporte)
        {
            // Lazily creates the transport-document cache, keyed by the id passed in.
            if (dirListDocumentoTransporte == null)
            {
                dirListDocumentoTransporte = new Dictionary<Int32, IList<DocumentoTransporte>>();
            }

            // The first call per id runs SelectDocumentTransport, and later calls return the
            // stored list.
            if (!dirListDocumentoTransporte.ContainsKey(IdDocumentoTransporte))
            {
                IList<DocumentoTransporte> iltmp = this.SelectDocumentTransport(IdDocumentoTransporte);
                dirListDocumentoTransporte.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListDocumentoTransporte[IdDocumentoTransporte];
        }
        /// <summary>
        /// Obtiene un registro de la ListShipperCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<Shipper> GetListShipperCache(Int32 IdDocumentoTransporte)
        {
            // Lazily creates the shipper cache, keyed by the transport-document id.
            if (dirListShipper == null)
            {
                dirListShipper = new Dictionary<Int32, IList<Shipper>>();
            }

            if (!dirListShipper.ContainsKey(IdDocumentoTransporte))
            {
                // Loaded once per id through SelectShipper, then served from the dictionary.
                IList<Shipper> iltmp = this.SelectShipper(IdDocumentoTransporte);
                dirListShipper.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListShipper[IdDocumentoTransporte];
        }
        /// <summary>
        /// Obtiene un registro de la ListOrdenCompraCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<OrdenCompra> GetListOrdenCompraCache(Int32 IdDocumentoTransporte)
        {
            if (dirListOrdenCompra == null)
            {
                // Lazily creates the purchase-order cache, keyed by the transport-document id.
                dirListOrdenCompra = new Dictionary<Int32, IList<OrdenCompra>>();
            }

            if (!dirListOrdenCompra.ContainsKey(IdDocumentoTransporte))
            {
                // Loaded once per id through SelectPurcharseOrder.
                IList<OrdenCompra> iltmp = this.SelectPurcharseOrder(IdDocumentoTransporte);
                dirListOrdenCompra.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListOrdenCompra[IdDocumentoTransporte];
        }
        /// <summary>
        /// Obtiene un registro de la ListOrdenVentaCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<OrdenVenta> GetListOrdenVentaCache(Int32 IdDocumentoTransporte)
        {
            if (dirListOrdenVenta == null)
            {
                // Lazily creates the sale-order cache, keyed by the transport-document id.
                dirListOrdenVenta = new Dictionary<Int32, IList<OrdenVenta>>();
            }

            if (!dirListOrdenVenta.ContainsKey(IdDocumentoTransporte))
            {
                // Loaded once per id through SelectSaleOrder.
                IList<OrdenVenta> iltmp = this.SelectSaleOrder(IdDocumentoTransporte);
                dirListOrdenVenta.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListOrdenVenta[IdDocumentoTransporte];
        }
        /// <summary>
        /// Obtiene un registro de la ListReleaseCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<Release> GetListReleaseCache(Int32 IdDocumentoTransporte)
        {
            if (dirListRelease == null)
            {
                // Lazily creates the release cache, keyed by the transport-document id.
                dirListRelease = new Dictionary<Int32, IList<Release>>();
            }

            if (!dirListRelease.ContainsKey(IdDocumentoTransporte))
            {
                // Loaded once per id through SelectReleasesByBL.
                IList<Release> iltmp = this.SelectReleasesByBL(IdDocumentoTransporte);
                dirListRelease.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListRelease[IdDocumentoTransporte];
        }
        /// <summary>
        /// Obtiene un registro de la ListPackingListCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<PackingList> GetListPackingListCache(Int32 IdDocumentoTransporte)
        {
            if (dirListPackingList == null)
            {
                // Lazily creates the packing-list cache, keyed by the transport-document id.
                dirListPackingList = new Dictionary<Int32, IList<PackingList>>();
            }

            if (!dirListPackingList.ContainsKey(IdDocumentoTransporte))
            {
                // Loaded once per id through SelectPackingList.
                IList<PackingList> iltmp = this.SelectPackingList(IdDocumentoTransporte);
                dirListPackingList.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListPackingList[IdDocumentoTransporte];
        }

        /// <summary>
        /// Obtiene un registro de la ListFacturaCompraCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<FacturaCompra> GetListFacturaCompraCache(Int32 IdDocumentoTransporte)
        {
            if (dirListFacturaCompra == null)
            {
                // Lazily creates the purchase-invoice cache, keyed by the transport-document id.
                dirListFacturaCompra = new Dictionary<Int32, IList<FacturaCompra>>();
            }


            if (!dirListFacturaCompra.ContainsKey(IdDocumentoTransporte))
            {
                // Loaded once per id through SelectPurcharseInvoices.
                IList<FacturaCompra> iltmp = this.SelectPurcharseInvoices(IdDocumentoTransporte);
                dirListFacturaCompra.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListFacturaCompra[IdDocumentoTransporte];
        }
        /// <summary>
        /// Obtiene un registro de la ListFacturaVentaCache
        /// </summary>
        /// <param name="IdDocumentoTransporte"></param>
        /// <returns></returns>
        IList<FacturaVenta> GetListFacturaVentaCache(Int32 IdDocumentoTransporte)
        {
            if (dirListFacturaVenta == null)
            {
                // Lazily creates the sale-invoice cache, keyed by the transport-document id.
                dirListFacturaVenta = new Dictionary<Int32, IList<FacturaVenta>>();
            }


            if (!dirListFacturaVenta.ContainsKey(IdDocumentoTransporte))
            {
                // Loaded once per id through SelectSaleInovice.
                IList<FacturaVenta> iltmp = this.SelectSaleInovice(IdDocumentoTransporte);
                dirListFacturaVenta.Add(IdDocumentoTransporte, iltmp);
            }

            return dirListFacturaVenta[IdDocumentoTransporte];
        }
        /// <summary>
        /// Obtiene el XML para el WS
        /// </summary>
        /// <param name="IdReception"></param>
        /// <returns>XML</returns>
        public XmlDocument GetXmlWMSReceptionWSV2(Int32 IdReception)
        {
            // The header builder returns null when the reception id is not found. That null passes
            // straight through as a null document.
            WMSReceptions tmpReceptions = GetWMSReceptionHeaderWSV2(IdReception);

            if (tmpReceptions != null)
            {
                // The whole WMSReceptions object, including its header and items, is handed to
                // Tools.XMLObject.XML to produce the document.
                XmlDocument tmpXml = Tools.XMLObject.XML(tmpReceptions);

                return tmpXml;
            }

            return null;
        }

        /// <summary>
        /// get reception header to WSV2 XML
        /// </summary>
        /// <param name="IdReception">id reception</param>
        /// <returns>WMSReceptions</returns>
        public WMSReceptions GetWMSReceptionHeaderWSV2(Int32 IdReception)
        {
            ReceptionBLL tmpReceptionBLL = new ReceptionBLL(_Login);
            // Loaded through a new BLL instance. The helper BLLs are created before the null
            // check, but none of them is queried until the check passes.
            Reception tmpReception = tmpReceptionBLL.Select(IdReception);
            EntidadBLL tmpEntidadBLL = new EntidadBLL(_Login);

            ReceptionDetailBLL tmpReceptionDetailBLL = new ReceptionDetailBLL(_Login);

            if (tmpReception == null)
            {
                return null;
            }

            WMSReceptions tmpWMSReceptions = new WMSReceptions();
            // The wrapper always holds exactly one header, for the requested reception.
            tmpWMSReceptions.WMSReception = new WMSReceptionHeader[1];

            WMSReceptionHeader tmpWMSReceptionHeader = tmpWMSReceptions.WMSReception[0] = new WMSReceptionHeader();

            //Number of WMSReception
            tmpWMSReceptionHeader.WMSReceptionNumber = tmpReception.Number;

            //ImportExportNumber
            tmpWMSReceptionHeader.ImportExportNumber = tmpReception.ImportExportFormNumber;

            //Date
            if (tmpReception.Date != null)
            {
                // A null Date or PaymentDate leaves the header's field at its default value.
                tmpWMSReceptionHeader.Date = (DateTime)tmpReception.Date;
            }

            //PaymentDate
            if (tmpReception.PaymentDate != null)
            {
                tmpWMSReceptionHeader.PaymentDate = (DateTime)tmpReception.PaymentDate;
            }

            //Company
            tmpWMSReceptionHeader.Company = tmpEntidadBLL.GetEntityWSV2(tmpReception.IdCompany);

            //Location
            UbicacionBLL tmpUbicacionBLL = new UbicacionBLL(_Login);
            // When the location is not found, ReceptionLocation stays unset. Otherwise it combines
            // the location's owning entity and the location itself.
            Ubicacion tmpUbicacion = tmpUbicacionBLL.Select(tmpReception.IdLocation);

            if (tmpUbicacion != null)
            {
                tmpWMSReceptionHeader.ReceptionLocation = new CompanyLocation();
                tmpWMSReceptionHeader.ReceptionLocation.Company = tmpEntidadBLL.GetEntityWSV2(tmpUbicacion.IdEntidad);
                tmpWMSReceptionHeader.ReceptionLocation.Location = tmpUbicacionBLL.GetLocationWSV2(tmpUbicacion.IdUbicacion);
            }

            //Items
            IList<ReceptionDetail> tmpReceptionDetailLst = tmpReceptionDetailBLL.Select(new ReceptionDetailFinder { IdReception = IdReception });
            // With no details, Items is left null instead of being set to an empty array.
            if (tmpReceptionDetailLst.Count > 0)
            {
                tmpWMSReceptionHeader.Items = new WMSReceptionHeaderItems();
                tmpWMSReceptionHeader.Items.Item = new WMSReceptionItem[tmpReceptionDetailLst.Count];
                for (int i = 0; i < tmpReceptionDetailLst.Count; i++)
                {
                    // Items keep the order in which the details were returned. Each one is built
                    // from its detail id by ReceptionDetailBLL.
                    tmpWMSReceptionHeader.Items.Item[i] = tmpReceptionDetailBLL.GetWMSReceptionItem(tmpReceptionDetailLst[i].IdReceptionDetail);
                }
            }


            return tmpWMSReceptions;
        }

        public int SelectItemReception(ReceptionFinder finder)
        {
            // Delegates straight to the DAL with the given finder and returns its integer result.
            ReceptionDAL DAL = new ReceptionDAL();
            return DAL.SelectItemReception(finder);
        }

    }
}
