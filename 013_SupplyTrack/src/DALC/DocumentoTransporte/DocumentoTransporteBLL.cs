/*
 * Creates transport documents from cargo releases and offers lookups over them, as one part of the
 * partial DocumentoTransporteBLL. The live creation path fills a parameter object from application
 * settings and hands it to the DAL inside a mapper transaction. It then raises a national or
 * international created event. The obsolete path builds the document, its shipper and receiver
 * links, a packing list and copied details record by record, and deletes earlier records by hand
 * when a later insert fails. SendConfirmationToCW walks the orders in an incoming
 * transport-document message down to their release details and requests an XML confirmation for
 * each; the remaining methods pass straight through to the DAL.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using System.Data;
using System.Transactions;
using System.Collections;
using SupplyTrack.Objects;
using System.Xml.XPath;
using XmlV2Class.Transport_Document;
using TransportDocument = XmlV2Class.Transport_Document.TransportDocument;
using TransportDocumentContainer = XmlV2Class.Transport_Document.TransportDocumentContainer;
using eHub.Common;
using eHub.Entities;
using IBatisNet.DataMapper;
using SupplyTrack.Tools;
using SupplyTrack.BLL.Util;

#endregion

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : BLL.GenericBLL<Objects.DocumentoTransporte, DocumentoTransporteDAL, int, Objects.DocumentoTransporteFinder>
    {
        /// <summary>
        /// Passing true to Obsolete makes any call to this method a compile error, so callers must
        /// use CreateTransportDocumentFromCargoRelease. No transaction is used here, so each
        /// failure branch below physically deletes what was already inserted.
        /// </summary>
        [Obsolete("Use instead DocumentoTransporteBLL.CreateTransportDocumentFromCargoRelease", true)]
        public int CreateTransportDocumentNewPackingList(int p_idCargoRelease)
        {
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(li);
            CargoRelease cargoRelease = cargoReleaseBLL.Select(p_idCargoRelease);
            CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(li);
            IList<CargoReleaseDetails> lDetails = cargoReleaseDetailsBLL.Select(new CargoReleaseDetailFinder { IdCargoRelease = p_idCargoRelease });
            EntidadBLL entidadBLL = new EntidadBLL(li);
            Entidad supplier = null;
            EquipmentBLL equipmentBLL = new EquipmentBLL(li);
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(li);
            int idDocumentoTransporte = -1;
            int idEntidadDestino = -1;
            int idUbicacionDestino = -1;
            int transportMode = -1;
            // The supplier entity is loaded only when the cargo release names a customer.
            if (cargoRelease.IdCustomer != null)
            {
                supplier = entidadBLL.Select(cargoRelease.IdCustomer.Value);
            }

            transportMode = -1;
            // A positive transport type on the cargo release is used as is; otherwise the mode is
            // looked up in catalog domain 3 by the name stored in the TransportType setting.
            if (cargoRelease.IdTransportType > 0)
            {
                transportMode = cargoRelease.IdTransportType;
            }
            else
            {
                CatalogoBLL cBLL = new CatalogoBLL(li);
                Catalogo cat = new Catalogo
                {
                    IdDominio = 3,
                    Name = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("TransportType").StringResult
                };
                transportMode = cBLL.SelectTransportType(cat);
            }

            idEntidadDestino = -1;
            idUbicacionDestino = -1;
            System.Collections.Generic.IList<RelCargoReleaseDestination> relsDest = cargoReleaseBLL.SelectRelCargoReleaseDestination(new RelFinder { MainId = p_idCargoRelease });
            // Only the first destination relation is used; with none, the final location and
            // entity both stay -1.
            if (relsDest.Count > 0)
            {
                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                idUbicacionDestino = relsDest.First().IdDestinationLocation;
                idEntidadDestino = ubicacionBLL.Select(relsDest.First().IdDestinationLocation).IdEntidad;
            }

            // Departure, creation and estimated pickup dates all take the current local time; the
            // truck number is stored as the ship name and the tracking number as Guia1.
            DocumentoTransporte dt = new DocumentoTransporte
            {
                IdTipoTransporte = transportMode,
                IdTransportista = cargoRelease.IdTransportSupplier,
                IdEntidadFinal = idEntidadDestino,
                Guia1 = cargoRelease.TrackingNumber,
                FechaSalida = DateTime.Now,
                IdCompania = cargoRelease.IdCompany,
                CreatedBy = li.Login,
                DateCreated = DateTime.Now,
                Closed = false,
                NameShip = cargoRelease.TruckNumber,
                IdCarrier3 = null,
                EstimatedPickupDate = DateTime.Now,
                LastTransference = null,
                IdUbicacionFinal = idUbicacionDestino
            };

            idDocumentoTransporte = documentoTransporteBLL.Insert(dt);
            int idLocationShipper = -1;
            // Everything below depends on the insert returning a positive id; otherwise the Insert
            // result is returned as is and nothing else is created.
            if (idDocumentoTransporte > 0)
            {
                RelShippersBLBLL relShippersBLBLL = new RelShippersBLBLL(li);
                // The issuing company and its location act as shipper; the location id is kept for
                // the country comparison at the end.
                RelShippersBL relshBL = new RelShippersBL
                {
                    IdTransportDocument = idDocumentoTransporte,
                    IdShipper = cargoRelease.IdCompany,
                    IdShipperLocation = cargoRelease.IdLocation
                };
                idLocationShipper = relshBL.IdShipperLocation;
                int idRelShipper = relShippersBLBLL.Insert(relshBL);
                // A failed shipper link undoes the document insert.
                if (idRelShipper <= 0)
                {
                    documentoTransporteBLL.PhysicalDelete(new DocumentoTransporte { IdDocumentoTransporte = idDocumentoTransporte });
                }
                else
                {
                    //Se crea el receptor de los BLs porque son los clientes
                    int idEntityReceiver = 0;
                    int idLocationReceiver = 0;
                    // With no destination relation the receiver entity and location are recorded
                    // as 0, unlike the -1 used on the document itself.
                    if (relsDest.Count > 0)
                    {
                        UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                        idEntityReceiver = ubicacionBLL.Select(relsDest.First().IdDestinationLocation).IdEntidad;
                        idLocationReceiver = relsDest.First().IdDestinationLocation;
                        idUbicacionDestino = relsDest.First().IdDestinationLocation;
                    }

                    RelReceiversBLBLL relReceiversBLBLL = new RelReceiversBLBLL(li);
                    RelReceiversBL relRbl = new RelReceiversBL
                    {
                        IdTransportDocument = idDocumentoTransporte,
                        IdReceiver = idEntityReceiver,
                        IdReceiverLocation = idLocationReceiver
                    };
                    int idRelReceiver = relReceiversBLBLL.Insert(relRbl);
                    // A failed receiver link deletes the document and then the shipper link.
                    if (idRelReceiver <= 0)
                    {
                        documentoTransporteBLL.PhysicalDelete(new DocumentoTransporte { IdDocumentoTransporte = idDocumentoTransporte });
                        relShippersBLBLL.PhysicalDelete(idRelShipper);
                    }
                    else
                    {
                        int idPackingList = -1;
                        // Default equipment and cargo type are resolved by name from application
                        // settings, within catalog domains 13 and 32.
                        Catalogo equipment = new Catalogo { IdDominio = 13, Name = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultEquipment").StringResult };
                        Catalogo cargo = new Catalogo { IdDominio = 32, Name = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultCargoType").StringResult };

                        IList<Catalogo> catalog = new List<Catalogo>();
                        CatalogoBLL cBLL = new CatalogoBLL(li);

                        int idEquipment = -1;
                        int idCargoType = -1;
                        // An equipment set on the cargo release is turned into its catalog id in
                        // the user's culture; otherwise the default equipment setting is looked up
                        // in the catalog. The cargo type always comes from the default setting.
                        if (cargoRelease.IdEquipment > 0)
                        {
                            Equipment respo = new Equipment();
                            respo = equipmentBLL.SelectObjectEquipment(new EquipmentFinder { IdEquipment = cargoRelease.IdEquipment, Culture = li.Culture });
                            idEquipment = respo.idCatalogo;

                        }
                        else
                        {
                            idEquipment = cBLL.SelectEquipment(equipment);
                        }
                        cargo = cBLL.SelectCatalogoByNameAndDominio(cargo);
                        idCargoType = cargo.IdCatalogo;

                        PackingListBLL packingListBLL = new PackingListBLL(li);
                        // The new document id fills both the BL id and the transport document id,
                        // and the catalog equipment id fills both equipment fields. Missing
                        // bundles become the string "0" and missing weight becomes 0; volume
                        // starts at 0.
                        PackingList pk = new PackingList
                        {
                            IdBL = idDocumentoTransporte,
                            IdTransportDocument = idDocumentoTransporte,
                            IdEquipmentType = idEquipment,
                            IdEquipment = idEquipment,
                            EquipmentNumber = cargoRelease.TruckNumber,
                            Bultos = cargoRelease.Bundles == null ? "0" : cargoRelease.Bundles.Value.ToString(),
                            ReceptionWMS = false,
                            ReceptionYMS = false,
                            TotalVolume = 0,
                            TotalWeight = cargoRelease.Weight.HasValue ? (decimal)cargoRelease.Weight.Value : 0,
                            IdCargoType = idCargoType
                        };

                        idPackingList = packingListBLL.Insert(pk);
                        if (idPackingList > 0)
                        {
                            // Each packing-list detail tied to the cargo release is reloaded by
                            // id. It is re-pointed at the new packing list and cargo release,
                            // given -1 as its id, and inserted as a copy.
                            System.Collections.Generic.IList<PackingListDetail> packingListDetail = cargoReleaseBLL.selectPackingListDetailsForCargoRelease(p_idCargoRelease);
                            PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(li);

                            foreach (PackingListDetail pkl in packingListDetail)
                            {
                                PackingListDetail newDetail = packingListDetailBLL.Select(pkl.IdPackingListDetail);

                                newDetail.IdPackingList = idPackingList;
                                newDetail.IdPackingListDetail = -1;
                                newDetail.IdCargoRelease = p_idCargoRelease;
                                newDetail.IdLocation = pkl.IdLocation;
                                packingListDetailBLL.Insert(newDetail);
                            }
                        }

                        // A failed packing list insert deletes the document, the shipper link and
                        // the receiver link.
                        if (idPackingList <= 0)
                        {
                            documentoTransporteBLL.PhysicalDelete(new DocumentoTransporte { IdDocumentoTransporte = idDocumentoTransporte });
                            relShippersBLBLL.PhysicalDelete(idRelShipper);
                            relReceiversBLBLL.PhysicalDelete(idRelReceiver);
                        }
                    }
                }


                // The country check runs whenever the document insert succeeded, whatever happened
                // to the links and packing list. The same country on the shipper and receiver
                // locations raises the national event, different countries raise the international
                // one, and a location that is not found raises neither.
                Ubicacion locationShipper = new Ubicacion();
                Ubicacion locationReceiver = new Ubicacion();

                locationShipper = (new UbicacionBLL(li)).Select(idLocationShipper);
                locationReceiver = (new UbicacionBLL(li)).Select(idUbicacionDestino);

                if (locationReceiver != null && locationShipper != null)
                {
                    if (locationShipper.IdPais == locationReceiver.IdPais)
                    {
                        // The event gets the document id inside a using block and is disposed at
                        // the end of it.
                        using (var ev = new SupplyTrack.Events.TransportDocumentNationalCreated())
                        {
                            ev.IdTransportDocument = idDocumentoTransporte;
                        }
                    }
                    else
                    {
                        using (var ev = new SupplyTrack.Events.TransportDocumentInternationalCreated())
                        {
                            ev.IdTransportDocument = idDocumentoTransporte;
                        }
                    }
                }
            }

            return idDocumentoTransporte;
        }

        /// <summary>
        /// Runs the whole creation in one DAL call. The parameter object carries the cargo release,
        /// the TransportType, DefaultEquipment and DefaultCargoType settings, the creating login,
        /// whether new packing-list details are wanted, and the operation type. tipoOperacion must
        /// be a digit character: '2' parses to 2, while a letter makes Int32.Parse throw
        /// FormatException before any database work starts.
        /// </summary>
        public int CreateTransportDocumentFromCargoRelease(int p_idCargoRelease, bool p_NewPackingListDetails, char tipoOperacion)
        {
            int idDocumentoTransporte = -1;
            // The DAL shares this BLL's mapper, so the transaction begun below covers its call.
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL { Map = mapper };

            SupplyTrack.Objects.DocumentoTransporte documentoTransporte = new SupplyTrack.Objects.DocumentoTransporte
            {
                IdCargoRelease = p_idCargoRelease,
                TipoTransporte = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("TransportType").StringResult,
                CreatedBy = li.Login,
                EquipmentPackingList = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultEquipment").StringResult,
                CargoTypePackingList = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultCargoType").StringResult,
                CreateNewPackingList = p_NewPackingListDetails,
                TipoOperacion = System.Int32.Parse(tipoOperacion.ToString())
            };


            try
            {
                mapper.BeginTransaction();

                idDocumentoTransporte = documentoTransporteDAL.CreateTransportDocumentFromCargoRelease(documentoTransporte);

                mapper.CommitTransaction();
            }
            catch (Exception exDalc)
            {
                // On any failure the transaction is rolled back only if the mapper still has an
                // open session. The exception is then rethrown, so no event is raised.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exDalc;
            }
            // Events are raised only after commit; any document the DAL does not report as
            // national gets the international event.
            if (documentoTransporteDAL.IsNationalTransportDocument(idDocumentoTransporte))
            {
                using (var ev = new SupplyTrack.Events.TransportDocumentNationalCreated())
                {
                    ev.IdTransportDocument = idDocumentoTransporte;
                }
            }
            else
            {
                using (var ev = new SupplyTrack.Events.TransportDocumentInternationalCreated())
                {
                    ev.IdTransportDocument = idDocumentoTransporte;
                }
            }

            return idDocumentoTransporte;
        }


        /// <summary>
        /// Handles each container in the first equipment list. Order numbers and the companies that
        /// own them are gathered from the container's items, and each purchase order is found by
        /// company and number. Every release detail under each order line's release then goes to
        /// GenerateXMLConfirmation when the SendToTalmeRo setting is on. A null confirmation only
        /// records a message in messageExeption, and the loops carry on.
        /// </summary>
        public void SendConfirmationToCW(TransportDocument xmlTransportDocument)
        {
            foreach (TransportDocumentContainer container in xmlTransportDocument.Equipments.First.Equipment)
            {
                // All lookup objects are recreated for each container, so finder values never
                // carry over between containers.
                EntidadBLL entidadBLL = new EntidadBLL(li);
                Entidad entidad = new Entidad();
                OrdenCompraBLL ordCompBLL = new OrdenCompraBLL(li);
                OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
                OrdenCompraFinder ordenCompraFinder = new OrdenCompraFinder();
                OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(li);
                OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder();
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
                FacturaFinder facturaFinder = new FacturaFinder();
                OrdenCompra order = new OrdenCompra();
                ReleaseBLL releaseBLL = new ReleaseBLL(li);
                ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(li);
                OrdenDetalleBLL ordenDetalleBLLd = new OrdenDetalleBLL(li);
                Release rl = new Release();
                ReleaseFinder releaseFinder = new ReleaseFinder();
                ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
                OrdenDetalleFinder ordenDetalleFinderd = new OrdenDetalleFinder();

                List<string> listOrders = new List<string>();
                List<int> entityIds = new List<int>();
                string free = null;
                string freef = null;

                foreach (var Item in container.Items.First.Item)
                {
                    // An order number is skipped when an already collected number contains it, so
                    // each order is handled once per container. The owning company is resolved
                    // from the first purchase-order item's company number.
                    freef = listOrders.Find(current => current.Contains(Item.OrderItem.First.OrderNumber.Value));
                    if (freef == null)
                    {
                        entidad = entidadBLL.SelectEntityByUniqueKey(Item.OrderItem.First.Purcharse_Order_Item.First.CompanyNumber.First.Value, (int?)null);
                        // An entity that is not found, or comes back with id -1, adds no company
                        // id.
                        if (entidad != null && entidad.IdEntidad != -1)
                        {
                            entityIds.Add(entidad.IdEntidad);
                        }
                        free = Item.OrderItem.First.OrderNumber.Value;
                        listOrders.Add(free);
                    }
                }

                int cont = 0;
                // Company ids are matched to order numbers by position: the first order number
                // uses the first collected company id, the second uses the second, and so on.
                foreach (string numOrder in listOrders)
                {
                    ordenCompraFinder.IdCompania = entityIds[cont++];
                    ordenCompraFinder.NumeroOrden = numOrder;
                    IList<OrdenCompra> ordenCompra = ordCompBLL.SelectOrdenCompraByCompany(ordenCompraFinder);
                    // Only the first purchase order matched is processed.
                    if (ordenCompra.Count > 0)
                    {
                        if (ordenCompra[0] != null)
                        {
                            ordenDetalleFinder.IdOrden = ordenCompra[0].IdOrden;
                            System.Collections.Generic.IList<OrdenDetalle> details = ordenDetalleBLLd.SelectIdByNumber(ordenDetalleFinder);
                            ordenCompra[0].Detalles = details;
                            foreach (OrdenDetalle orDt in ordenCompra[0].Detalles)
                            {
                                releaseFinder.IdOrderDetail = orDt.IdPartesXOrdenCompra;
                                // The release is looked up by order line, including closed
                                // releases; lines with no release are skipped.
                                rl = releaseBLL.SelectReleaseByOrderDetailWClosed(releaseFinder);
                                if (rl != null)
                                {
                                    releaseDetailFinder.IdOrderDetail = rl.IdOrderDetail;
                                    rl.LstFirmDetails = releaseDetailBLL.SelectAllReleaseDetailByOrderDetail(releaseDetailFinder);
                                    // Release details are reloaded by order line and passed
                                    // through SetReleaseDetailPropertiesAut before confirmations
                                    // are generated.
                                    rl.LstFirmDetails = releaseBLL.SetReleaseDetailPropertiesAut(rl.LstFirmDetails);
                                    foreach (ReleaseDetail dtls in rl.LstFirmDetails)
                                    {
                                        if (ApplicationSettings.SendToTalmeRo)
                                        {
                                            ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(li);
                                            if (rdBLL.GenerateXMLConfirmation(dtls.IdReleaseDetail) == null) messageExeption = "Release Detail can't send to TalmeRo";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight through to a DAL created here with no mapper assigned; the returned
        /// Int32 is whatever the DAL's isClose reports.
        /// </summary>
        public Int32 isClose(Int32 IdDocumento)
        {
            DocumentoTransporteDAL dAO = new DocumentoTransporteDAL();
            return dAO.isClose(IdDocumento);
        }

        /// <summary>
        /// Normalises text for comparison. Lowercase a, e, i, o and u with an acute, grave,
        /// diaeresis or circumflex become the plain vowel, then the string is upper-cased and all
        /// spaces are removed, so "Mé xico" becomes "MEXICO". Only the lowercase accented forms
        /// listed are mapped before ToUpper, and a null input makes Regex.Replace throw.
        /// </summary>
        private String prepareToCompareString(string s)
        {
            System.Text.RegularExpressions.Regex accent1 = new System.Text.RegularExpressions.Regex("[á|à|ä|â]", System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex accent2 = new System.Text.RegularExpressions.Regex("[é|è|ë|ê]", System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex accent3 = new System.Text.RegularExpressions.Regex("[í|ì|ï|î]", System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex accent4 = new System.Text.RegularExpressions.Regex("[ó|ò|ö|ô]", System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex accent5 = new System.Text.RegularExpressions.Regex("[ú|ù|ü|û]", System.Text.RegularExpressions.RegexOptions.Compiled);
            s = accent1.Replace(s, "a");
            s = accent2.Replace(s, "e");
            s = accent3.Replace(s, "i");
            s = accent4.Replace(s, "o");
            s = accent5.Replace(s, "u");
            s = s.ToUpper().Replace(" ", "");
            return s;
        }

        /// <summary>
        /// This method and the four query methods below each build a fresh DAL with no mapper
        /// assigned and return its list for the given id as is.
        /// </summary>
        public IList<Objects.DocumentoTransporte> DocumentoTransporteByPedimento(Int32 param)
        {
            DocumentoTransporteDAL dAO = new DocumentoTransporteDAL();
            return dAO.DocumentoTransporteByPedimento(param);
        }

        public IList<Objects.DocumentoTransporte> DocumentoTransporteTraffic(Int32 param)
        {
            DocumentoTransporteDAL dAO = new DocumentoTransporteDAL();
            return dAO.DocumentoTransporteTraffic(param);
        }

        public IList<Objects.DocumentoTransporte> DocumentoTransNacionalTraffic(Int32 param)
        {
            DocumentoTransporteDAL dAO = new DocumentoTransporteDAL();
            return dAO.DocumentoTransNacionalTraffic(param);
        }

        public IList<Objects.DocumentoTransporte> DocumentoTransExtTraffic(Int32 param)
        {
            DocumentoTransporteDAL dAO = new DocumentoTransporteDAL();
            return dAO.DocumentoTransExtTraffic(param);
        }

        public IList<Objects.DocumentoTransporte> DocumentoTransByFactura(Int32 param)
        {
            DocumentoTransporteDAL dAO = new DocumentoTransporteDAL();
            return dAO.DocumentoTransByFactura(param);
        }
    }
}
