/*
 * Holds business steps of DocumentoTransporteBLL that turn transport documents into related
 * records and run checks against them. CreateDocuments walks a migrated XML transport document
 * container by container and groups its packing-list items by purchase order. For each order it
 * finds, it creates any missing releases and invoice, appends each created id to ListRB, and
 * collects failures in a shared log that is copied to the caller's log.
 * TransportDocumentOnCloseBusinessEvents reads a saved document with its extra charges, service
 * quotes, packing lists, releases and invoices, and creates event objects wherever costs, dates,
 * carrier, transport type or equipment disagree. CreateTransportDocument is marked obsolete as an
 * error and builds a document, its shipper and receiver links and one packing list from a cargo
 * release, deleting rows already inserted when a later insert fails.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using XmlV2Class.Transport_Document;
using System.Linq;
using System.Data.SqlClient;

using SupplyTrack.BLL.SupplyLogTask;
namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL: GenericBLL<SupplyTrack.Objects.DocumentoTransporte ,SupplyTrack.DAL.DocumentoTransporteDAL,int,SupplyTrack.Objects.DocumentoTransporteFinder>

    {

        #region Methods
        
        /// <summary>
        /// Creates the releases and invoices of the purchase orders listed in a migrated transport document
        /// </summary>
        /// <returns>true when errors were logged</returns>
        public bool CreateDocuments(XmlV2Class.Transport_Document.TransportDocument xmlTransportDocument, XmlV2Class.Transport_Document.Log xmlLog, SupplyTrack.Objects.WSTransferParam objWSTransferParam)
        {
            string guia = string.Empty;
            bool esta = false;
            
            XmlV2Class.Purchase_Order.Log logError;
            // One log is created per call and shared by every container, so entries from an
            // earlier container are still present when a later container is checked at the end of
            // its loop.
            logError = CreateLog("ReleaseLog");
            // Only the first Equipments group is walked, and each container in it is processed in
            // full before the error check at the end of the loop body decides whether to stop.
            foreach (TransportDocumentContainer dc in xmlTransportDocument.Equipments.First.Equipment)
            {
                // These BLL and finder objects are rebuilt for every container. Within a container
                // the finders are reused across its orders, with their fields overwritten before
                // each query.
                EntidadBLL entidadBll = new EntidadBLL(li);
                SupplyTrack.Objects.Entidad entidadObjetct = new SupplyTrack.Objects.Entidad();

                OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(li);
                SupplyTrack.DAL.OrdenCompraDAL ordenCompraDAL = new SupplyTrack.DAL.OrdenCompraDAL();
                SupplyTrack.Objects.OrdenCompraFinder ordenCompraFinder = new SupplyTrack.Objects.OrdenCompraFinder();

                OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(li);
                SupplyTrack.Objects.OrdenDetalleFinder ordenDetalleFinder = new SupplyTrack.Objects.OrdenDetalleFinder();

                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
                SupplyTrack.Objects.FacturaFinder facturaFinder = new SupplyTrack.Objects.FacturaFinder();

                SupplyTrack.Objects.OrdenCompra ordenCompraObject = new SupplyTrack.Objects.OrdenCompra();
                // Holds the id of the last order found and is read again when that order is
                // reloaded for invoicing.
                int idOrden = -1;


                // The two lists are read side by side by position: the order numbers in first-seen
                // order, and the company entity ids resolved for them.
                List<string> lstPurchaseOrderS = new List<string>();
                List<int> lstCompaniaDistinta = new List<int>();
                string OrdenAux = null;
                string OrderIdCompany = null;

                // Collects each distinct order number once, so items for orders A, B, A give the
                // list A, B, and the company is looked up only at the first item of each order.
                foreach (PackingListItem pli in dc.Items.First.Item)
                {
                    // Find returns null when the number is not yet in the list, which marks this
                    // item as the first of a new order.
                    OrderIdCompany = lstPurchaseOrderS.Find(x => x == pli.OrderItem.First.OrderNumber.Value);
                    if (OrderIdCompany == null)
                    {
                        entidadObjetct = entidadBll.SelectEntityByUniqueKey(pli.OrderItem.First.Purcharse_Order_Item.First.CompanyNumber.First.Value );
                        // A company id is added only when the lookup returned an entity whose id
                        // is not -1, while the order number below is added either way.
                        if (entidadObjetct != null && entidadObjetct.IdEntidad != -1)
                        {
                            lstCompaniaDistinta.Add(entidadObjetct.IdEntidad);
                        }
                        OrdenAux = pli.OrderItem.First.OrderNumber.Value;
                        lstPurchaseOrderS.Add(OrdenAux);
                    }
                }
                // index advances once per order number, so the n-th order number is paired with
                // the n-th company id collected above.
                int index = 0;
                foreach (string ordernumber in lstPurchaseOrderS)
                {
                    ordenCompraFinder.IdCompania = lstCompaniaDistinta[index++];
                    ordenCompraFinder.NumeroOrden = ordernumber;
                    // The order is matched by number within the company, and only the first match
                    // is used.
                    IList<SupplyTrack.Objects.OrdenCompra> ret  = ordenCompraBLL.SelectOrdenCompraByCompany(ordenCompraFinder);
                    if (ret.Count > 0)
                    {
                        idOrden = ret[0].IdOrden;
                        // Releases are created only when none exist for this order number and
                        // company, so running the migration again on the same order does not add a
                        // second set.
                        if (!ExistReleasesByPurchaseOrder(ordernumber ,ret[0].IdCompania ))
                        {
                            ordenDetalleFinder.IdOrden = idOrden;
                            ordenDetalleFinder.IdCompania = ret[0].IdCompania;
                            // Each order detail becomes one release, built from its part-per-order
                            // id, its CantidadUMP quantity and its item, with the shared log
                            // passed to CreateRelease.
                            IList<SupplyTrack.Objects.OrdenDetalle> ordenDetails = ordenDetalleBLL.SelectOrderDetailsByPurchaseOrder(ordenDetalleFinder);
                            foreach (SupplyTrack.Objects.OrdenDetalle ordenDetail in ordenDetails)
                            {
                                int idRelease = ordenCompraBLL.CreateRelease(ordenDetail.IdPartesXOrdenCompra, ordenDetail.CantidadUMP, ordenDetail.Item, logError);
                                // Each created release id is appended to ListRB tagged TypeDoc.R.
                                ListRB.Add(new ListRollBack { Type = TypeDoc.R, Id = idRelease });
                            }
                        }
                        // The departure date is read from the XML document header, so every order
                        // in every container gets the same date.
                        DateTime departureDate = (DateTime)xmlTransportDocument.DepartureDate.First.Value;
                        // This call is made for every order found, including orders whose releases
                        // already existed before this run.
                        ordenCompraBLL.FinalAuthorizeReleaseEvents(ret[0] , true , departureDate); // create release events.. 

                        facturaFinder.Orden = ordernumber;
                        facturaFinder.IdCompania = ret[0].IdCompania;
                        // An invoice is generated only when ExistsInvoiceByPurchaseOrder returns
                        // null for this order number and company.
                        if (facturaCompraBLL.ExistsInvoiceByPurchaseOrder(facturaFinder) == null)
                        {
                            SupplyTrack.Objects.Factura fact = new SupplyTrack.Objects.Factura();
                            // The order is reloaded through the DAL by idOrden, the id of the
                            // order matched above, and the invoice is generated from that reloaded
                            // object.
                            ordenCompraObject  = ordenCompraDAL.Select(idOrden);

                            fact = ordenCompraBLL.GenerateInvoice(ordenCompraObject);


                            int idFactura = fact.IdFactura;

                            // The new invoice id is appended to ListRB tagged TypeDoc.I, alongside
                            // the release ids.
                            ListRB.Add(new ListRollBack { Type = TypeDoc.I, Id = idFactura });
                        }
                        esta = false;
                    }
                    else
                    {
                        //El orden de compra no existe
                        logError.LogText.Append().Value = "The purchase Order(" + ordernumber + ") does not Exist";
                    }                                        
                }
                // Checked after each container. Once the shared log has any text, the error flag
                // is raised on the transfer parameter, the log is copied into the caller's log,
                // and the method returns true without processing the remaining containers.
                if (logError.LogText.Exists)
                {
                    //el log si contiene items..
                    objWSTransferParam.ErrorFlag = true;
                    CopyLog(logError, xmlLog);
                    return true;
                }

            }

            // Reached only when no container left text in the log, including when there are no
            // containers at all.
            return false;
        }
        #endregion


        
        /// <summary>
        /// Runs two phases of checks for one transport document, first over its extra charges and
        /// then over its packing-list details. Each check that fails creates an event object
        /// carrying the document id inside a using block, and since the checks run per charge and
        /// per detail, one document can produce several events of the same kind.
        /// </summary>
        public void TransportDocumentOnCloseBusinessEvents(int IdDocumentoTransporte)
        {
            // The document supplies the carrier, transport type and departure date that the checks
            // below compare against.
            SupplyTrack.Objects.DocumentoTransporte objectDocument = Select(IdDocumentoTransporte);

            PackingListBLL packingListBLL = new PackingListBLL(li);
            SupplyTrack.Objects.PackingListFinder packingListFinder = new SupplyTrack.Objects.PackingListFinder();
            packingListFinder.IdTransportDocument = IdDocumentoTransporte;
            // Packing lists are loaded up front but walked only after the extra-charge checks.
            IList<SupplyTrack.Objects.PackingList> PackingList = packingListBLL.SelectPackingListXBL(packingListFinder);
            PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(li);
            SupplyTrack.Objects.PackingListDetailFinder packingListDetailFinder = new SupplyTrack.Objects.PackingListDetailFinder();
            IList<SupplyTrack.Objects.PackingListDetail> packingListDetails = new List<SupplyTrack.Objects.PackingListDetail>();

            FacturaDetalleBLL facturaDetalleBll = new FacturaDetalleBLL(li);

            FacturaBLL facturaBll = new FacturaBLL(li);

            PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(li);

            ReleaseBLL releaseBLL = new ReleaseBLL(li);

            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(li);

            CargoExtraBLL cargoExtraBLL = new CargoExtraBLL(li);
            // This object is the query filter for the extra charges of this document in the
            // current culture.
            SupplyTrack.Objects.CargoExtra cargoExtra = new SupplyTrack.Objects.CargoExtra();

            cargoExtra.IdDocumentoTransporte = IdDocumentoTransporte;
            cargoExtra.Culture = li.Culture;

            ServiceQuoteBLL serviceQuoteBLL = new ServiceQuoteBLL(li);
            SupplyTrack.DAL.ServiceQuoteDetailDAL serviceQuoteDetailDal = new SupplyTrack.DAL.ServiceQuoteDetailDAL();
            // One finder is reused for every quote, and only its IdQuote changes between queries.
            SupplyTrack.Objects.ServiceQuoteDetail serviceQuoteDetailFinder = new SupplyTrack.Objects.ServiceQuoteDetail();
            serviceQuoteDetailFinder.Culture = li.Culture;

            SupplyTrack.Objects.ServiceQuote serviceQuote;

            IList<SupplyTrack.Objects.ServiceQuoteDetail> lstServiceQuoteDetail = new List<SupplyTrack.Objects.ServiceQuoteDetail>();

       
            FacturaBLL facturaBLL = new FacturaBLL(li);

            IList<SupplyTrack.Objects.CargoExtra> lstCargoExtra =  cargoExtraBLL.SelectCargoExtraXDocumento(cargoExtra);

            // A document with no extra charges gets the not-linked event once. When charges exist,
            // only those with IdQuote above zero are examined, and the rest are skipped without
            // any event.
            if (lstCargoExtra.Count > 0)
            {
                foreach (SupplyTrack.Objects.CargoExtra co in lstCargoExtra)
                {
                    if(co.IdQuote > 0)
                    {
                        serviceQuote = serviceQuoteBLL.Select(co.IdQuote);
                        // The quote must belong to the document's carrier. A mismatch creates the
                        // not-linked event for this charge, but the cost and premium checks below
                        // still run against the same quote.
                        if(objectDocument.IdTransportista != serviceQuote.IdSupplier)
                        {
                            using (SupplyTrack.Events.TransportDocumentNotLinkedToServiceQuote e = new SupplyTrack.Events.TransportDocumentNotLinkedToServiceQuote())
                            {
                                e.IdTransportDocument = IdDocumentoTransporte;
                            }
                        }

                        // The invoice comes from the charge's IdInvoiceNumber, and when it is null
                        // the cost and premium checks are skipped for this charge.
                        SupplyTrack.Objects.Factura factura = facturaBLL.Select(co.IdInvoiceNumber);

                        if (factura != null)
                        {
                            serviceQuoteDetailFinder.IdQuote = serviceQuote.IdQuote;
                            lstServiceQuoteDetail = serviceQuoteDetailDal.SelectDetailsFull(serviceQuoteDetailFinder);
                            decimal costQuote = 0;
                            bool isPremium = false;
                            // Sums all detail costs and notes whether any detail is premium. For
                            // example, costs 100 and 50 with the second marked premium give
                            // costQuote 150 and isPremium true.
                            foreach(SupplyTrack.Objects.ServiceQuoteDetail detal in lstServiceQuoteDetail)
                            {
                                costQuote = costQuote + detal.Cost;
                                if(!isPremium && detal.Premium)
                                {
                                    isPremium = true;
                                }
                            }
                            // Exact decimal comparison against the invoice's ValorServicios: with
                            // costQuote 150, an invoice of 150 creates nothing, and one of 149.99
                            // creates the cost-difference event.
                            if(costQuote != factura.ValorServicios)
                            {
                                using (SupplyTrack.Events.TransportDocumentCostsDifferentsToServiceQuote e = new SupplyTrack.Events.TransportDocumentCostsDifferentsToServiceQuote())
                                {
                                    e.IdTransportDocument = IdDocumentoTransporte;
                                }
                            }
                            if(isPremium)
                            {
                                using (SupplyTrack.Events.TransportDocumentWithPremiumFreight e = new SupplyTrack.Events.TransportDocumentWithPremiumFreight())
                                {
                                    e.IdTransportDocument = IdDocumentoTransporte;
                                }
                            }
                        }
                    }
                    
                }
            }
            else
            {
                using (SupplyTrack.Events.TransportDocumentNotLinkedToServiceQuote e = new SupplyTrack.Events.TransportDocumentNotLinkedToServiceQuote())
                {
                    e.IdTransportDocument = IdDocumentoTransporte;
                }
            }

            // Second phase: each detail of each packing list is checked against its release dates
            // and against the part's default carrier, transport type and equipment.
            foreach (SupplyTrack.Objects.PackingList pl in PackingList)
            {
                packingListDetailFinder.IdPackingList = pl.IdPackingList;
                packingListDetails = packingListDetailBLL.Select(packingListDetailFinder);
                foreach (SupplyTrack.Objects.PackingListDetail packingListDetail in packingListDetails)
                {
                    // This finder is shared by the days-notification lookup and the valid
                    // part-supplier lookup below, so the second query still carries IdRelease
                    // whenever the release branch ran.
                    SupplyTrack.Objects.PartsXSupplierFinder partsXSupplierFinder = new SupplyTrack.Objects.PartsXSupplierFinder();
                    SupplyTrack.Objects.PartsXSupplier partsXSupplier = new SupplyTrack.Objects.PartsXSupplier();

                    // Only details with an IdReleaseDetail greater than 1 go through the date
                    // check.
                    if (packingListDetail.IdReleaseDetail > 1)
                    {
                        SupplyTrack.Objects.ReleaseDetail releaseDetail;
                        SupplyTrack.Objects.Release release;
                        releaseDetail = releaseDetailBLL.Select(packingListDetail.IdReleaseDetail);
                        release = releaseBLL.Select(releaseDetail.IdRelease);

                        partsXSupplierFinder.IdRelease = release.IdRelease;
                        partsXSupplier = partsXSupplierBLL.SelectDaysNotification(partsXSupplierFinder);
                        // The date check needs a confirmed date, a transit time of zero or more,
                        // and a departure date on the document. If any is missing, the check is
                        // skipped.
                        if (releaseDetail.ConfirmedDate.HasValue && partsXSupplier.TransitTime >= 0 && objectDocument.FechaSalida.HasValue)
                        {
                            // The expected ship date is the confirmed date minus the transit time
                            // in days, with TransitTime turned into a double through its string
                            // form. For example, confirmed on the 20th at midnight with transit 5
                            // gives the 15th at midnight.
                            DateTime estimateDateShipping = releaseDetail.ConfirmedDate.Value.AddDays(-double.Parse(partsXSupplier.TransitTime.ToString()));
                            // Departure before the expected date creates the earlier-shipment
                            // event, and departure after it creates the later-shipment event.
                            // CompareTo includes the time of day, so a departure on the 15th at
                            // 10:00 counts as later, and only an identical instant creates
                            // neither.
                            if (objectDocument.FechaSalida.Value.CompareTo(estimateDateShipping) < 0)
                            {
                                using (SupplyTrack.Events.TransportDocumentEarlierShipment e = new SupplyTrack.Events.TransportDocumentEarlierShipment())
                                {
                                    e.IdTransportDocument = IdDocumentoTransporte;
                                }
                            }
                            else if (objectDocument.FechaSalida.Value.CompareTo(estimateDateShipping) > 0)
                            {
                                using (SupplyTrack.Events.TransportDocumentLaterShipment e = new SupplyTrack.Events.TransportDocumentLaterShipment())
                                {
                                    e.IdTransportDocument = IdDocumentoTransporte;
                                }
                            }
                        }
                    }

                    // The part and supplier come from the invoice detail that the packing-list
                    // detail points to, and from that detail's invoice.
                    SupplyTrack.Objects.FacturaDetalle facturaDetalle = facturaDetalleBll.Select(packingListDetail.IdInvoiceDetail);
                    SupplyTrack.Objects.Factura factura = facturaBll.Select(facturaDetalle.IdFactura);

                    partsXSupplierFinder.IdParte = facturaDetalle.IdParte;
                    partsXSupplierFinder.IdProveedor = factura.IdProveedor;

                    // When no valid part-supplier row is found, the carrier, transport type and
                    // equipment checks are skipped for this detail.
                    partsXSupplier = partsXSupplierBLL.SelectValidPartXSupplier(partsXSupplierFinder);

                    if (partsXSupplier != null)
                    {
                        if (objectDocument.IdTransportista != partsXSupplier.IdCarrier)
                        {
                            using (SupplyTrack.Events.TransportDocumentCarrierDifferentToPartDefaultCarrier e = new SupplyTrack.Events.TransportDocumentCarrierDifferentToPartDefaultCarrier())
                            {
                                e.IdTransportDocument = IdDocumentoTransporte;
                                // The event carries both carriers, the document's first and the
                                // part's default second.
                                e.IdCarrier1 = objectDocument.IdTransportista;
                                e.IdCarrier2 = partsXSupplier.IdCarrier;
                            }
                        }
                        if (objectDocument.IdTipoTransporte != partsXSupplier.TransportType)
                        {
                            using (SupplyTrack.Events.TransportDocumentTransportTypeDifferentToPartDefaultTransport e = new SupplyTrack.Events.TransportDocumentTransportTypeDifferentToPartDefaultTransport())
                            {
                                e.IdTransportDocument = IdDocumentoTransporte;
                                e.IdSupplier = partsXSupplier.IdProveedor;
                                e.IdTransportType = partsXSupplier.TransportType;
                            }
                        }
                        // Equipment is compared only when the part has a default equipment id
                        // above zero, and it is compared against the packing list's equipment
                        // type.
                        if (partsXSupplier.IdEquipment > 0)
                        {
                            if (partsXSupplier.IdEquipment != pl.IdEquipmentType)
                            {
                                using (SupplyTrack.Events.TransportDocumentEquipmentDifferentToPartDefaultEquipment e = new SupplyTrack.Events.TransportDocumentEquipmentDifferentToPartDefaultEquipment())
                                {
                                    e.IdTransportDocument = IdDocumentoTransporte;
                                    e.IdEquipment1 = partsXSupplier.IdEquipment;
                                    e.IdEquipment2 = pl.IdEquipmentType;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The true argument makes every call to this method a compile error rather than a warning.
        /// </summary>
        [Obsolete ("Use instead DocumentoTransporteBLL.CreateTransportDocumentFromCargoRelease", true)]
        public int CreateTransportDocument( int p_idCargoRelease)
        {
            // Builds the document in dependent steps: document, shipper link, receiver link,
            // packing list, then the move of the cargo release's packing-list details onto that
            // packing list.
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(li);
            SupplyTrack.Objects.CargoRelease cargorelease = cargoReleaseBLL.Select(p_idCargoRelease);
     
            CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(li);
            IList<SupplyTrack.Objects.CargoReleaseDetails> lstCargoReleaseDetails = cargoReleaseDetailsBLL.Select(new SupplyTrack.Objects.CargoReleaseDetailFinder { IdCargoRelease = p_idCargoRelease });              

            EntidadBLL entityBLL = new EntidadBLL(li);
            SupplyTrack.Objects.Entidad entidadDestino = null;

            // A separate DocumentoTransporteBLL instance performs both the insert and the deletes
            // of the document.
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(li);


            int idTransportDocument = -1;
            int IdUbicacion = -1;
            int IdUbicacionFinal = -1;
            int idRelShipment = -1;
            
            // The destination entity comes from the cargo release's first destination location,
            // when there is one, and is used only to set IdUbicacionFinal from that entity's
            // default location.
            if (cargorelease.LstDestinationLocation.Count > 0)
                entidadDestino = entityBLL.Select(cargorelease.LstDestinationLocation[0].IdEntidad);
				
            int transportType = -1;
            // The cargo release's own transport type is used when positive. Otherwise the name
            // stored in the TransportType setting is looked up in catalog domain 3.
            if (cargorelease.IdTransportType > 0)
            {
                transportType = cargorelease.IdTransportType;
            }
            else
            {
                CatalogoBLL catalogBLL = new CatalogoBLL(li);
                SupplyTrack.Objects.Catalogo catalogTransport = new SupplyTrack.Objects.Catalogo { IdDominio = 3, Name = (new SettingsBLL(li)).SelectColumnValueFromSettinsByColumnNameString("TransportType").StringResult };
                transportType = catalogBLL.SelectTransportType(catalogTransport);
            }

            int idDestinationEntity = -1;
            // Only the first destination relation is used, both for the document's final entity
            // here and for the receiver link later. With none, the final entity stays -1.
            IList<SupplyTrack.Objects.RelCargoReleaseDestination> lstRelCargoReleaseDestinations = cargoReleaseBLL.SelectRelCargoReleaseDestination(new SupplyTrack.Objects.RelFinder { MainId = p_idCargoRelease });
            if (lstRelCargoReleaseDestinations.Count > 0)
            {
                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                idDestinationEntity = ubicacionBLL.Select(lstRelCargoReleaseDestinations.First().IdDestinationLocation).IdEntidad;
            }

            // Departure, creation and estimated pickup dates are all set to the current time, the
            // guide number comes from TrackingNumber, and the ship name comes from TruckNumber.
            SupplyTrack.Objects.DocumentoTransporte documentoTransporte = new SupplyTrack.Objects.DocumentoTransporte
            {
                IdTipoTransporte = transportType,
                IdTransportista = cargorelease.IdTransportSupplier,
                IdEntidadFinal = idDestinationEntity,                
                Guia1 = cargorelease.TrackingNumber,
                FechaSalida = DateTime.Now,
                IdCompania = cargorelease.IdCompany,
                CreatedBy = li.Login,
                DateCreated = DateTime.Now,
                Closed = false,
                NameShip = cargorelease.TruckNumber,
                IdCarrier3 = null,
                EstimatedPickupDate = DateTime.Now,
                LastTransference = null               
                              
            };    

            if (entidadDestino != null)
                documentoTransporte.IdUbicacionFinal = entidadDestino.IdDefaultLocation;

            // Insert returns the new id. A result of zero or less skips every later step, and
            // whatever Insert returned is what the method returns.
            idTransportDocument = documentoTransporteBLL.Insert(documentoTransporte);

            if (idTransportDocument > 0)
            {


                RelShippersBLBLL relShippersBLBLL = new RelShippersBLBLL(li);


                SupplyTrack.Objects.RelShippersBL relShipper = new SupplyTrack.Objects.RelShippersBL
                {
                    IdTransportDocument = idTransportDocument,
                    IdShipper = cargorelease.IdCompany,
                    IdShipperLocation = cargorelease.IdLocation
                };
				// The shipper's location becomes the origin for the national or international
				// check at the end.
				IdUbicacion = relShipper.IdShipperLocation;
                
                idRelShipment = relShippersBLBLL.Insert(relShipper);

                // Each later insert runs only when the previous one returned a positive id. When
                // one fails, the branches below remove the rows already inserted with
                // PhysicalDelete, document first.
                if (idRelShipment > 0)
                {
                    // Without a destination relation, the receiver link is inserted with receiver
                    // and location 0, and IdUbicacionFinal stays -1.
                    int idReceiver = 0;
                    int idReceiverLocation = 0;
                    if (lstRelCargoReleaseDestinations.Count > 0)
                    {
                        UbicacionBLL ubicacionBLL = new UbicacionBLL(li);

                        idReceiver = ubicacionBLL.Select(lstRelCargoReleaseDestinations.First().IdDestinationLocation).IdEntidad;
                        idReceiverLocation = lstRelCargoReleaseDestinations.First().IdDestinationLocation;
						IdUbicacionFinal = lstRelCargoReleaseDestinations.First().IdDestinationLocation;
                    }

                    RelReceiversBLBLL relReceiversBLBLL = new RelReceiversBLBLL(li);
                    SupplyTrack.Objects.RelReceiversBL relReceiver = new SupplyTrack.Objects.RelReceiversBL
                    {
                        IdTransportDocument = idTransportDocument,
                        IdReceiver = idReceiver,
                        IdReceiverLocation = idReceiverLocation
                    };

                    int idRelReceiver = relReceiversBLBLL.Insert(relReceiver);
                    if (idRelReceiver > 0)
                    {

                        int idPackingList = -1;

                        CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                        SupplyTrack.Objects.Catalogo catalogEquipment = new SupplyTrack.Objects.Catalogo
                        {
                            IdDominio = 13,
                            Name = (new SettingsBLL(li)).SelectColumnValueFromSettinsByColumnNameString("DefaultEquipment").StringResult
                        };
                        SupplyTrack.Objects.Catalogo catalogCargoType = new SupplyTrack.Objects.Catalogo
                        {
                            IdDominio = 32,
                            Name = (new SettingsBLL(li)).SelectColumnValueFromSettinsByColumnNameString("DefaultCargoType").StringResult
                        };

                        IList<SupplyTrack.Objects.Catalogo> lst = new List<SupplyTrack.Objects.Catalogo>();

                        // The equipment type is the catalog id of the cargo release's equipment
                        // when IdEquipment is positive and the equipment is found. Otherwise the
                        // DefaultEquipment setting is looked up in catalog domain 13.
                        int idEquipmentType = -1;
                        int idCargoType = -1;
                        EquipmentBLL equipmentBLL = new EquipmentBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
                        SupplyTrack.Objects.Equipment equipment = new SupplyTrack.Objects.Equipment();
                        // The equipment is selected before IdEquipment is checked, so this lookup
                        // also runs for ids of zero or less.
                        equipment = equipmentBLL.Select(cargorelease.IdEquipment);
                        if (cargorelease.IdEquipment > 0 && equipment != null)
                        {
                            idEquipmentType = equipment.IdCatalogo;
                        }
                        else
                        {
                            idEquipmentType = catalogoBLL.SelectEquipment(catalogEquipment);
                        }

                        // Cargo type comes from the DefaultCargoType setting, matched by name
                        // within catalog domain 32.
                        catalogCargoType = catalogoBLL.SelectCatalogoByNameAndDominio(catalogCargoType);
                        idCargoType = catalogCargoType.IdCatalogo;

                        // A missing truck number is replaced by the cargo release number on the
                        // in-memory object only, so the packing list's EquipmentNumber gets that
                        // number instead.
                        if (cargorelease.TruckNumber == null)
                            cargorelease.TruckNumber = cargorelease.Number;
                        PackingListBLL packingListBLL = new PackingListBLL(li);
                        // IdBL and IdTransportDocument both hold the new document id, and
                        // IdEquipment receives the same value as IdEquipmentType. Null bundles
                        // become the text 0, null weight becomes 0, and volume starts at 0.
                        SupplyTrack.Objects.PackingList pktList = new SupplyTrack.Objects.PackingList
                        {
                            IdBL = idTransportDocument,
                            IdTransportDocument = idTransportDocument,
                            IdEquipmentType = idEquipmentType,
                            IdEquipment = idEquipmentType,
                            EquipmentNumber = cargorelease.TruckNumber,
                            Bultos = (cargorelease.Bundles == null ? "0" : cargorelease.Bundles.ToString()),
                            ReceptionWMS = false,
                            ReceptionYMS = false,
                            TotalVolume = 0,
                            TotalWeight = cargorelease.Weight != null ? (decimal)cargorelease.Weight : 0,
                            IdCargoType = idCargoType
                        };

                        idPackingList = packingListBLL.Insert(pktList);

                        if (idPackingList > 0)
                        {
                            // Existing packing-list details of the cargo release are moved to the
                            // new packing list. Each is reloaded by id, given the new packing
                            // list, the cargo release and its location, then updated one by one.
                            IList<SupplyTrack.Objects.PackingListDetail> packingListDetails = cargoReleaseBLL.selectPackingListDetailsForCargoRelease(p_idCargoRelease);
                            PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(li);
                            SupplyTrack.Objects.PackingListDetail packingListDetail = new SupplyTrack.Objects.PackingListDetail();

                            foreach (SupplyTrack.Objects.PackingListDetail packingListDetailForeach in packingListDetails)
                            {
                                packingListDetail = packingListDetailBLL.Select(packingListDetailForeach.IdPackingListDetail);
                                packingListDetail.IdPackingList = idPackingList;
                                packingListDetail.IdCargoRelease = p_idCargoRelease;
                                packingListDetail.IdLocation = cargorelease.IdLocation;
                                packingListDetailBLL.Update(packingListDetail);
                            }
                        }

                        // A failed packing-list insert removes the document and both links, while
                        // details are moved only in the branch above, so nothing else was changed.
                        if (idPackingList <= 0)
                        {
                            documentoTransporteBLL.PhysicalDelete(new SupplyTrack.Objects.DocumentoTransporte { IdDocumentoTransporte = idTransportDocument });
                            relShippersBLBLL.PhysicalDelete(idRelShipment);
                            relReceiversBLBLL.PhysicalDelete(idRelReceiver);
                        }
                    }
                    else
                    {
                        // The receiver link failed, so the document and the shipper link are
                        // removed.
                        documentoTransporteBLL.PhysicalDelete(new SupplyTrack.Objects.DocumentoTransporte { IdDocumentoTransporte = idTransportDocument });
                        relShippersBLBLL.PhysicalDelete(idRelShipment);
                    }

                }
                else
                {
                    // The shipper link failed, so only the document exists and only it is removed.
                    documentoTransporteBLL.PhysicalDelete(new SupplyTrack.Objects.DocumentoTransporte { IdDocumentoTransporte = idTransportDocument });
                }

                // The national or international event is decided after the steps above, whichever
                // of them succeeded. Both locations must be found, and equal IdPais values mean
                // national: a shipper location and a destination location in the same country
                // create the national event, and different countries create the international one.
                SupplyTrack.Objects.Ubicacion ubicacion =  new SupplyTrack.Objects.Ubicacion();
                SupplyTrack.Objects.Ubicacion ubicacionFinal =  new SupplyTrack.Objects.Ubicacion();
                ubicacion = new UbicacionBLL(li).Select(IdUbicacion);
                ubicacionFinal = new UbicacionBLL(li).Select(IdUbicacionFinal);
                if(ubicacionFinal != null && ubicacion != null)
                { 
                    if(ubicacion.IdPais ==  ubicacionFinal.IdPais )
                    {
                        using (SupplyTrack.Events.TransportDocumentNationalCreated e = new SupplyTrack.Events.TransportDocumentNationalCreated())
                        {
                            e.IdTransportDocument = idTransportDocument;
                        }
                    }
                    else
                    {
                        using (SupplyTrack.Events.TransportDocumentInternationalCreated e = new SupplyTrack.Events.TransportDocumentInternationalCreated())
                        {
                            e.IdTransportDocument = idTransportDocument;
                        }
                    }
                }
            }
            return idTransportDocument;
        }
    }
}
