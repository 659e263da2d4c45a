/*
 * Builds a transport document from a cargo release and prices it. CreateBLFromCargoRelease opens
 * one transaction on the shared mapper and copies the release's carrier and tracking data into a
 * new document. It derives shipper and receiver links from location records, picks the operation
 * type and a logistic route, and inserts the document and its links. It then gathers the release's
 * packing lists, prices them through RelateQuotationToEquipment, sets the ETA and commits. Every
 * DAL object here is given the same mapper, so all reads and writes share that transaction, and
 * several helpers roll it back before rethrowing.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.ServiceModel;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : GenericBLL<DocumentoTransporte, DocumentoTransporteDAL, int, DocumentoTransporteFinder>
    {
        /// <summary>
        /// Looks up locations for any finder through a fresh UbicacionDAL bound to the shared
        /// mapper. A DAL failure becomes a plain Exception whose text names the tier, file, class
        /// and method plus the original message; the inner exception is not kept, and no rollback
        /// happens here, so the caller's catch handles that.
        /// </summary>
        private IList<Ubicacion> SelectLocation(UbicacionFinder locationFinder)
        {
            UbicacionDAL locationDAL = new UbicacionDAL();
            // Binding the shared mapper before Select makes the query run through the same session
            // as the other calls in this class.
            locationDAL.Map = mapper;
            IList<Ubicacion> locationList = new List<Ubicacion>();

            try
            {
                locationList = locationDAL.Select(locationFinder);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:UbicacionDAL; Method:Select;\n" + e.Message);
            }

            return locationList;
        }

        /// <summary>
        /// Reads extra charges for a finder. On failure it rolls back the open transaction, if any,
        /// and wraps the error in SupplyTrackUnhandledException with the connection, the login and
        /// the current request URL, so this path needs an active HTTP request context.
        /// </summary>
        private IList<CargoExtra> SelectCargoExtra(CargoExtraFinder finder)
        {
            try
            {
                IList<CargoExtra> listCargoExtra;
                CargoExtraDAL cargoExtraDAL = new CargoExtraDAL();
                cargoExtraDAL.Map = mapper;
                listCargoExtra = cargoExtraDAL.Select(finder);
                return listCargoExtra;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }    
        }

        /// <summary>
        /// Reads the extra-charge templates tied to a tabulator; RelateQuotationToEquipment calls
        /// it with a CargoExtraFinder whose IdTabulador is set. Errors become a plain Exception
        /// carrying only the original message, with no rollback.
        /// </summary>
        private IList<CargoExtraTabulador> SelectCargoExtraTabulador(CargoExtraFinder finder)
        {
            try
            {
                IList<CargoExtraTabulador> listCargoExtra;
                CargoExtraTabuladorDAL cargoExtraDAL = new CargoExtraTabuladorDAL();
                cargoExtraDAL.Map = mapper;
                listCargoExtra = cargoExtraDAL.Select(finder);
                return listCargoExtra;
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoExtraTabuladorDAL; Method:Select;\n" + e.Message);
            }    
        }

        /// <summary>
        /// Returns conversion rows matching the finder; ConversionFactor is its caller here and
        /// treats an empty result as a validation error.
        /// </summary>
        private IList<CatMeasureUnitConversion> SelectCatMeasureUnitConversion(CatMeasureUnitConversionFinder finder)
        {
            try
            {
                IList<CatMeasureUnitConversion> listCatMeasureUnitConversion;
                CatMeasureUnitConversionDAL catMeasureUnitConversionDAL = new CatMeasureUnitConversionDAL();
                catMeasureUnitConversionDAL.Map = mapper;
                listCatMeasureUnitConversion = catMeasureUnitConversionDAL.Select(finder);
                return listCatMeasureUnitConversion;
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CatMeasureUnitConversionDAL; Method:Select;\n" + e.Message);
            }
        }

        /// <summary>
        /// Returns exchange-rate rows for the finder; ExchangeRate uses the first row and rejects
        /// an empty result.
        /// </summary>
        private IList<TipoCambio> SelectTipoCambio(TipoCambioFinder finder)
        {
            try
            {
                IList<TipoCambio> listTipoCambio;
                TipoCambioDAL tipoCambioDAL = new TipoCambioDAL();
                tipoCambioDAL.Map = mapper;
                listTipoCambio = tipoCambioDAL.Select(finder);
                return listTipoCambio;
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:TipoCambioDAL; Method:Select;\n" + e.Message);
            }
        }

        /// <summary>
        /// Loads one release detail by id; errors are rethrown as a plain Exception with the DAL
        /// context in the message.
        /// </summary>
        private ReleaseDetail SelectReleaseDetail(int id)
        {
            try
            {
                ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
                releaseDetailDAL.Map = mapper;
                return releaseDetailDAL.Select(id);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + e.Message);
            }
        }

        /// <summary>
        /// Finds the transport document created for a cargo release. Only an exact single match
        /// yields its id; zero or several matches both return -1, so two documents for release 40
        /// give -1 just as none would.
        /// </summary>
        private int idBLThroughIdCR(int idCargoRelease)
        {
            try
            {
                DocumentoTransporteFinder documentoTransporteFinder = new DocumentoTransporteFinder();
                DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();
                documentoTransporteDAL.Map = mapper;
                documentoTransporteFinder.IdCargoRelease = idCargoRelease;

                IList<DocumentoTransporte> lst = documentoTransporteDAL.Select(documentoTransporteFinder);

                return lst.Count == 1 ? lst[0].IdDocumentoTransporte : -1;
            }
            catch (Exception e)
            {
                throw new Exception("idBLThroughIdCR " + e.Message);
            }
        }

        /// <summary>
        /// Returns the insurance links of a transport document. An empty result is replaced by a
        /// new empty list, and any failure surfaces as SupplyTrackValidationException prefixed with
        /// the method name.
        /// </summary>
        private IList<InsuranceXBillLading> SelectInsuranceThroughIdBL(int idBL)
        {
            try
            {
                InsuranceXBillLadingFinder insuranceXBillLadingFinder = new InsuranceXBillLadingFinder();
                InsuranceXBillLadingDAL insuranceXBillLadingDAL = new InsuranceXBillLadingDAL();
                insuranceXBillLadingDAL.Map = mapper;
                insuranceXBillLadingFinder.IdDocumentoTransporte = idBL;

                IList<InsuranceXBillLading> lst = insuranceXBillLadingDAL.Select(insuranceXBillLadingFinder);

                return lst.Count > 0 ? lst : new List<InsuranceXBillLading>();

            }
            catch (Exception e)
            {
                throw new SupplyTrackValidationException("SelectInsuranceThroughIdBL " + e.Message);
            }
        }

        /// <summary>
        /// Classifies a shipment from its two location records using EntityTypeShort and IdPais.
        /// Only the pairs P to C and C to L are told apart, each split by whether both locations
        /// share IdPais. For example, origin "P" and destination "C" in the same country give 3,
        /// and in different countries give 1. Any other pair, or a location id that finds no
        /// record, falls through to 5.
        /// </summary>
        private int ResolveOperationType(int idShipperLocation, int idReceiverLocation)
        {
            Ubicacion ubicacionOrigen = null, ubicacionDestino = null;
            UbicacionFinder locationFinder = new UbicacionFinder();
            locationFinder.Culture = Culture;
            locationFinder.IdUbicacion = idShipperLocation;
            IList<Ubicacion> lst = SelectLocation(locationFinder);
            if (lst != null && lst.Count > 0)
                ubicacionOrigen = lst[0];
            
            // The same finder is reused, so Culture stays set and only the id changes for the
            // second lookup.
            locationFinder.IdUbicacion = idReceiverLocation;
            lst =  SelectLocation(locationFinder);
            if (lst != null && lst.Count > 0)
                ubicacionDestino = lst[0];

            if (ubicacionOrigen != null && ubicacionDestino != null)
            {
                if (ubicacionOrigen.EntityTypeShort == "P" && ubicacionDestino.EntityTypeShort == "C")
                {
                    if (ubicacionOrigen.IdPais == ubicacionDestino.IdPais)
                        return 3; //Shipper To CD In Country
                    
                    return 1; //Shipper To CD Abroad
                }
                else if(ubicacionOrigen.EntityTypeShort == "C" && ubicacionDestino.EntityTypeShort == "L")
                {
                    if (ubicacionOrigen.IdPais == ubicacionDestino.IdPais)
                        return 4; //CD to Receiver In Country

                    return 2; //CD To Receiver Abroad
                }
            }

            return 5; //Shipper To Receiver
        }

        /// <summary>
        /// Builds one receiver link per destination recorded for the cargo release, filling
        /// receiver entity and city from the destination's location record. With no destinations
        /// the list comes back empty, which makes CreateBLFromCargoRelease fail when it reads the
        /// first receiver. SupplyTrack errors are rethrown as they are; anything else is wrapped
        /// after rolling back.
        /// </summary>
        private IList<RelReceiversBL> GetCargoReleaseReceiversForBL(CargoRelease cargoRelease)
        {
            try
            {
                IList<RelReceiversBL> lstRelShippersBL = new List<RelReceiversBL>();

                RelFinder relFinder = new RelFinder();
                relFinder.MainId = cargoRelease.IdCargoRelease;
                IList <RelCargoReleaseDestination> lstRelCargoReleaseDestinations = SelectRelCargoReleaseDestination(relFinder);

                foreach (RelCargoReleaseDestination obj in lstRelCargoReleaseDestinations)
                {                    
                    RelReceiversBL objRel = new RelReceiversBL();
                    objRel.IdReceiverLocation = obj.IdDestinationLocation;
                    // Uses the SelectLocation overload that takes an id, not the finder-based one
                    // above.
                    Ubicacion ubicacion = SelectLocation(objRel.IdReceiverLocation);
                    objRel.IdReceiver = ubicacion.IdEntidad;
                    objRel.IdCity = ubicacion.IdCiudad;
                    lstRelShippersBL.Add(objRel);
                }

                return lstRelShippersBL;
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

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }    
        }

        /// <summary>
        /// Always returns exactly one shipper link, taken from the cargo release's own IdLocation,
        /// so a document made here has a single shipper. Error handling matches the receiver
        /// version.
        /// </summary>
        private IList<RelShippersBL> GetCargoReleaseShippersForBL(CargoRelease cargoRelease)
        {
            try
            {
                IList<RelShippersBL> lstRelShippersBL = new List<RelShippersBL>();

                RelShippersBL objRel = new RelShippersBL();
                objRel.IdShipperLocation = cargoRelease.IdLocation;                
                Ubicacion ubicacion = SelectLocation(cargoRelease.IdLocation);
                objRel.IdShipper = ubicacion.IdEntidad;
                objRel.IdCity = ubicacion.IdCiudad;
                lstRelShippersBL.Add(objRel);

                return lstRelShippersBL;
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

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }    
        }

        /// <summary>
        /// Queries transport documents by finder. On a DAL error it rolls back without checking
        /// IsSessionStarted, then wraps the message in a plain Exception.
        /// </summary>
        private IList<DocumentoTransporte> SelectTransportDocument(DocumentoTransporteFinder documentoTransporteFinder)
        {
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();
            documentoTransporteDAL.Map = mapper;
            IList<DocumentoTransporte> lst = null;

            try
            {
                lst = documentoTransporteDAL.Select(documentoTransporteFinder);
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + e.Message);
            }

            return lst;
        }

        /// <summary>
        /// Returns true only when the cargo release has no reception detail and no package
        /// identifier still flagged ReShipped = false. For example, one pending reception detail
        /// and no package identifiers give false.
        /// </summary>
        private bool CargoReleaseReshipped(int idCargoRelease)
        {
            ReceptionDetailFinder rdFinder = new ReceptionDetailFinder();
            rdFinder.IdCargoRelease = idCargoRelease;
            rdFinder.ReShipped = false;
            IList<ReceptionDetail> lst1 = SelectReceptionDetail(rdFinder);

            PackageIdentifierFinder piFinder = new PackageIdentifierFinder();
            piFinder.IdCargoRelease = idCargoRelease;
            piFinder.ReShipped = false;
            IList<PackageIdentifier> lst2 = SelectPackageIdentifier(piFinder);

            return lst1.Count == 0 && lst2.Count == 0;
        }

        /// <summary>
        /// Creates and prices a transport document from a cargo release inside one transaction and
        /// returns its new id. The steps depend on their order. The document id is needed before
        /// relations and packing lists can point to it, packing lists must exist before pricing,
        /// and the ETA reads the packing lists attached here.
        /// </summary>
        public int CreateBLFromCargoRelease(int idCargoRelease)
        {
            try
            {
                // The transaction starts before validation, so even the id check below throws with
                // a session open; the catch blocks close it through IsSessionStarted.
                mapper.BeginTransaction();
                int idbl = -1;

                // Ids below 1 are rejected with code "1BLL240" before any read.
                if (idCargoRelease < 1)
                    throw new SupplyTrackValidationException("1BLL240"); //El idCargoRelease es incorrecto.

                // The release must pass ValidateCargoReleaseForBL before anything is inserted.
                CargoRelease cr = SelectCargoRelease(idCargoRelease);
                ValidateCargoReleaseForBL(cr);

                DocumentoTransporte bl = new DocumentoTransporte();
                bl.IdTipoTransporte = cr.IdTransportType;
                bl.IdTransportista = cr.IdTransportSupplier;
                bl.Guia1 = cr.TrackingNumber;
                bl.Guia2 = cr.Driver;
                bl.Guia3 = cr.DriverLicense;
                bl.FechaSalida = cr.Date;
                bl.DatosEmbarque = cr.Remarks;
                bl.CreatedBy = login;
                bl.DateCreated = DateTime.Now;
                bl.IdCompania = idCompany;

                bl.LstRelShippersBL = GetCargoReleaseShippersForBL(cr);
                bl.LstRelReceiversBL = GetCargoReleaseReceiversForBL(cr);                
                // Final location, final entity and the operation type come from the first receiver
                // and the single shipper, so a release with several destinations is classified by
                // its first one. An empty receiver list throws here and ends in the generic catch.
                bl.IdUbicacionFinal = bl.LstRelReceiversBL[0].IdReceiverLocation;
                bl.IdEntidadFinal = bl.LstRelReceiversBL[0].IdReceiver; 
                bl.TipoOperacion = ResolveOperationType(bl.LstRelShippersBL[0].IdShipperLocation, bl.LstRelReceiversBL[0].IdReceiverLocation);
                bl.IdMoneda = cr.IdCurrency;

                // A route stored on the release wins. Only when it is 0 or negative is the
                // shortest matching route searched, and finding none aborts the whole creation
                // with "1BLL247".
                if (cr.IdLogisticRoute <= 0)
                {
                    int idLogisticRoute = FindBestRouteForBL(bl);
                    if (idLogisticRoute > 0)
                        bl.IdRutaLogistica = idLogisticRoute;
                    else
                        throw new SupplyTrackValidationException("1BLL247");
                }
                else
                    bl.IdRutaLogistica = cr.IdLogisticRoute;

                // The inserted id is stored on the document and in idbl at once, because the
                // relations and packing lists below all reference it.
                idbl = bl.IdDocumentoTransporte = InsertTransportDocument(bl);

                foreach (RelShippersBL objRel in bl.LstRelShippersBL)
                {
                    objRel.IdTransportDocument = idbl;
                    InsertRelShippersBL(objRel);
                }

                foreach (RelReceiversBL objRel in bl.LstRelReceiversBL)
                {
                    objRel.IdTransportDocument = idbl;
                    InsertRelReceiversBL(objRel);
                }

                if (idbl > 0)
                {
                    CargoReleaseDetailFinder crdFinder = new CargoReleaseDetailFinder();
                    crdFinder.IdCargoRelease = idCargoRelease;
                    IList<CargoReleaseDetails> lstCRD = SelectCargoReleaseDetail(crdFinder);
                    IList<PackingList> lstPackingList = new List<PackingList>();
                    // Tracks packing list ids already added, since several release details can
                    // belong to the same packing list. Example: details with IdPackingList 7, 7, 9
                    // and 0 produce entries for 7 and 9 only. The 0 is skipped, and for 7 the
                    // first detail's equipment number and payment type are kept.
                    List<int> lstTemp = new List<int>(); //Se ocupa para evitar duplcidados

                    foreach (CargoReleaseDetails crd in lstCRD)
                    {
                        if (crd.IdPackingList > 0 && lstTemp.IndexOf(crd.IdPackingList) < 0)
                        {
                            PackingList packingList = new PackingList();
                            packingList.IdBL = idbl;
                            packingList.IdCargoRelease = idCargoRelease;
                            packingList.IdPackingList = crd.IdPackingList;
                            packingList.NewEquipmentNumber = crd.EquipmentNumber;
                            packingList.PaymentType = crd.PaymentType;
                            lstPackingList.Add(packingList);
                            lstTemp.Add(crd.IdPackingList);
                        }
                    }

                    // Receives the deduplicated entries and the new document id before the packing
                    // lists are reread.
                    CreateEquipmentsForCrossDocking(idbl, lstPackingList);

                    // Packing lists are reread by document id, with Culture applied, and that
                    // loaded list is what pricing iterates over.
                    PackingListFinder packingListFinder = new PackingListFinder();
                    packingListFinder.Culture = Culture;
                    packingListFinder.IdTransportDocument = idbl;
                    bl.LstPackingList = SelectPackingList(packingListFinder);

                    // Pricing sets TotalCollect and TotalPrepaid on bl, the ETA is added
                    // afterwards, and UpdateDocumentoTransporte writes both. An hourDifference of
                    // 0 makes the ETA departure plus the longest transit time, and
                    // FechaSalida.Value throws if the release had no date.
                    RelateQuotationToEquipment(bl);
                    bl.FechaETA = CalculateETA(bl.IdRutaLogistica, idbl, bl.FechaSalida.Value, 0);
                    UpdateDocumentoTransporte(bl);
                    // Marking the release as reshipped happens inside the same transaction, so a
                    // failure before commit rolls this back too.
                    cr.ReShipped = true;
                    UpdateCargoRelease(cr);
                }

                mapper.CommitTransaction();
                return idbl;
            }
            catch (SupplyTrackException ex)
            {
                // Helpers may already have rolled back, so rollback here is conditional on
                // IsSessionStarted; SupplyTrack errors then pass through unchanged.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                // Any other error is wrapped with connection, login and request URL; building it
                // reads HttpContext.Current, so this path expects a web request.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }    
        }

        /// <summary>
        /// Searches the shortest logistic route for the document's transport type and company,
        /// starting from the first shipper's city and passing all receiver cities as a
        /// comma-separated list. Receivers in cities 12 and 15 build ",12,15", and removing the
        /// first character gives "12,15". With no receivers the string is empty and Remove throws.
        /// Returns the first route's id, or -1 when none match.
        /// </summary>
        private int FindBestRouteForBL(DocumentoTransporte bl)
        {            
            string lstIdCities = string.Empty;
            RutaLogisticaFinder lrFinder = new RutaLogisticaFinder();
            lrFinder.IdCiudadOrigen = bl.LstRelShippersBL[0].IdCity;
            lrFinder.IdTipoTransporte = bl.IdTipoTransporte;
            lrFinder.IdCompania = idCompany;
            lrFinder.ShortestRoute = true;
            lrFinder.IncludelstIdCities = true;
            foreach (RelReceiversBL relReceiver in bl.LstRelReceiversBL)
                lstIdCities += "," + relReceiver.IdCity;
            lrFinder.LstIdCities = lstIdCities.Remove(0, 1);
            IList<RutaLogistica> lstReturn = SelectLogisticRoute(lrFinder);
            if (lstReturn == null || lstReturn.Count < 1)
                return -1;
            else
                return lstReturn[0].IdRutaLogistica;
        }

        /// <summary>
        /// Estimates arrival as departure plus the longest transit time among the document's
        /// packing lists on the route, plus hourDifference. Each packing list's equipment type
        /// selects a quotation, where UMTiempo "H" means hours and any other unit is multiplied by
        /// 24. Example: transit 30 with "H" and 2 with "D" give 30 and 48 hours, so the ETA is
        /// departure + 48 h. With no packing lists the departure date comes back unchanged and
        /// hourDifference is not applied.
        /// </summary>
        private DateTime CalculateETA(int idLogisticRoute, int idBL, DateTime exitDate, double hourDifference)
        {
            DateTime eta = exitDate;
            TabuladorFinder tabuladorFinder = new TabuladorFinder();
            PackingListFinder packingListFinder = new PackingListFinder();
            IList<PackingList> lstPackingList = null;
            IList<Tabulador> lstTabulador = null;
            double dTimeMax = 0;
            double dTime = 0;

            packingListFinder.IdTransportDocument = idBL;
            lstPackingList = SelectPackingList(packingListFinder);
            if (lstPackingList != null && lstPackingList.Count > 0)
            {
                tabuladorFinder.IdRutaLogistica = idLogisticRoute;

                foreach (PackingList packingList in lstPackingList)
                {
                    tabuladorFinder.IdEquipo = packingList.IdEquipmentType;
                    lstTabulador = SelectQuotation(tabuladorFinder);
                    if (lstTabulador != null && lstTabulador.Count > 0)
                    {
                        // Only the first quotation row per equipment type counts; types with no
                        // quotation add nothing, so if none match only hourDifference is added.
                        dTime = lstTabulador[0].UMTiempo == "H" ?  lstTabulador[0].TiempoTransito : lstTabulador[0].TiempoTransito * 24;
                        dTimeMax = dTime > dTimeMax ? dTime : dTimeMax;
                    }
                }

                eta = eta.AddHours(dTimeMax).AddHours(hourDifference);
            }

            return eta;
        }

        /// <summary>
        /// Returns the factor converting unit idFrom to idTo; equal ids give 1 with no lookup.
        /// Otherwise the first active conversion row is used and a missing one raises "1BLL251".
        /// Callers multiply a quantity in idFrom by the factor, so 500 with factor 0.5 gives 250 in
        /// idTo.
        /// </summary>
        private decimal ConversionFactor(int idFrom, int idTo)
        {
            if (idFrom == idTo)
            {
                return 1;
            }
            else
            {
                CatMeasureUnitConversionFinder catMeasureUnitConversionFinder = new CatMeasureUnitConversionFinder();
                catMeasureUnitConversionFinder.IdFrom = idFrom;
                catMeasureUnitConversionFinder.IdTo = idTo;
                catMeasureUnitConversionFinder.Active = true;
                IList<CatMeasureUnitConversion> lstCatMeasureUnitConversion = SelectCatMeasureUnitConversion(catMeasureUnitConversionFinder);

                if (lstCatMeasureUnitConversion.Count < 1)
                {
                    throw new SupplyTrackValidationException("1BLL251");
                }

                return lstCatMeasureUnitConversion[0].Factor;
            }
        }

        /// <summary>
        /// Returns the company's exchange rate from currency idFrom to idTo, passing the same date
        /// as both start and end of the search range. Equal currencies give 1 without a lookup, and
        /// no row raises "1BLL252". The result multiplies amounts in idFrom, as
        /// RelateQuotationToEquipment does with freight.
        /// </summary>
        private decimal ExchangeRate(int idFrom, int idTo, DateTime? date)
        {
            if (idFrom == idTo)
            {
                return 1;
            }
            else
            {
                TipoCambioFinder tipoCambioFinder = new TipoCambioFinder();
                tipoCambioFinder.IdCompania = idCompany;
                tipoCambioFinder.IdMonedaOrigen = idFrom;
                tipoCambioFinder.IdMonedaDestino = idTo;
                tipoCambioFinder.FechaInicial = date;
                tipoCambioFinder.FechaFinal = date;
                IList<TipoCambio> lstTipoCambio = SelectTipoCambio(tipoCambioFinder);

                if (lstTipoCambio.Count < 1)
                {
                    throw new SupplyTrackValidationException("1BLL252");
                }

                return lstTipoCambio[0].TipoDeCambio;
            }
        }

        /// <summary>
        /// Prices every packing list of the document and stores the collect and prepaid totals. For
        /// each list it takes the first active tabulator for the company, carrier, route and
        /// equipment type, and computes freight by the tabulator's unit type. It converts amounts
        /// to the document currency at the departure-date rate and rewrites the list's extra
        /// charges. Packing lists with no tabulator are skipped and add nothing to either total.
        /// LstPackingList must already be loaded.
        /// </summary>
        public void RelateQuotationToEquipment(DocumentoTransporte documentoTransporte)
        {
            decimal rate = 0;
            decimal quantityW = 0;
            decimal quantityV = 0;
            decimal totalExtraCharges;
            TabuladorFinder tabuladorFinder = new TabuladorFinder();
            tabuladorFinder.IdEntidad = idCompany;
            tabuladorFinder.IdProveedorTransporte = documentoTransporte.IdTransportista;
            tabuladorFinder.IdRutaLogistica = documentoTransporte.IdRutaLogistica;
            tabuladorFinder.Activo = true;
            CostoTabuladorFinder costoTabuladorFinder = new CostoTabuladorFinder();
            CargoExtraFinder cargoExtraFinder = new CargoExtraFinder();
            CatalogFinder catalogFinder = new CatalogFinder();
            ServiceRateFinder serviceRateFinder = new ServiceRateFinder();
            PackingList packingList = null;
            Tabulador tabulador = null;
            CatMeasureUnit catMeasureUnit = null;
            CargoExtra co = null;
            // The route is loaded once, and its Distancia is shared by every packing list in the
            // loop.
            RutaLogistica lr = SelectRutaLogistica(documentoTransporte.IdRutaLogistica);
            catalogFinder.Nombre = "KG";
            // KG and CCM are the reference units for packing list weight and volume; each lookup
            // takes the first catalog match and throws if none exists.
            CatMeasureUnit catMeasureUnitW = SelectCatMeasureUnit(catalogFinder)[0];
            catalogFinder.Nombre = "CCM";
            CatMeasureUnit catMeasureUnitV = SelectCatMeasureUnit(catalogFinder)[0];



            IList<Tabulador> lstTabulador = null;
            IList<CostoTabulador> lstCostoTabulador = null;
            IList<CargoExtraTabulador> lstCargoExtraTabulador = null;
            IList<ServiceRate> lstServiceRate = null;

            // Totals are reset so the sums below reflect only this run.
            documentoTransporte.TotalCollect = 0;
            documentoTransporte.TotalPrepaid = 0;

            foreach (PackingList relationship in documentoTransporte.LstPackingList)
            {
                // The stored packing list is reloaded by id, and that reloaded object is what gets
                // priced and updated.
                packingList = SelectPackingList(relationship.IdPackingList);
                tabuladorFinder.IdEquipo = packingList.IdEquipmentType;
                lstTabulador = SelectTabulador(tabuladorFinder);
                if (lstTabulador.Count > 0)
                {
                    tabulador = lstTabulador[0];
                    costoTabuladorFinder = new CostoTabuladorFinder();
                    costoTabuladorFinder.IdTabulador = tabulador.IdTabulador;
                    // The first cost row of this tabulator serves unit types "D" and "O" and
                    // tabulators without a range type; with no cost rows, indexing [0] below
                    // throws.
                    lstCostoTabulador = SelectCostoTabulador(costoTabuladorFinder);
                    catMeasureUnit = SelectCatMeasureUnit(tabulador.IdUC);

                    // The unit type chooses the freight formula; any other type leaves Freight as
                    // loaded.
                    switch (catMeasureUnit.Type)
                    {
                        case "D":
                            // Distance is converted to the tabulator's unit and written back onto
                            // lr, so later packing lists and the "C" extra charges use the
                            // converted value. Freight is cost per unit times distance.
                            lr.Distancia = lr.Distancia * ConversionFactor(lr.IdUMDistancia, (int)catMeasureUnit.IdCatalog);
                            packingList.Freight = lstCostoTabulador[0].Costo * lr.Distancia;
                            break;
                        case "O":
                            packingList.Freight = lstCostoTabulador[0].Costo;
                            break;
                        case "P":
                            // Weight in KG is converted to the tabulator's unit. For range types
                            // "P" and "F" the costs are queried again with that quantity, so the
                            // row for its range comes first. "P" and the default multiply the cost
                            // by the quantity, and "F" takes it as a flat price. For example, 250
                            // units at cost 2 give 500 under "P" and 2 under "F".
                            quantityW = packingList.TotalWeight * ConversionFactor((int)catMeasureUnitW.IdCatalog, (int)catMeasureUnit.IdCatalog);
                            if (tabulador.TipoRango == "P" || tabulador.TipoRango == "F")
                            {
                                costoTabuladorFinder.Quantity = quantityW;
                                lstCostoTabulador = SelectCostoTabulador(costoTabuladorFinder);
                            }
                            switch (tabulador.TipoRango)
                            {
                                case "P":
                                    packingList.Freight = lstCostoTabulador[0].Costo * quantityW;
                                    break;
                                case "F":
                                    packingList.Freight = lstCostoTabulador[0].Costo;
                                    break;
                                default:
                                    packingList.Freight = lstCostoTabulador[0].Costo * quantityW;
                                    break;
                            }
                            break;
                        case "V":
                            // Volume follows the same rules as weight, starting from total volume
                            // in CCM.
                            quantityV = packingList.TotalVolume * ConversionFactor((int)catMeasureUnitV.IdCatalog, (int)catMeasureUnit.IdCatalog);
                            if (tabulador.TipoRango == "P" || tabulador.TipoRango == "F")
                            {
                                costoTabuladorFinder.Quantity = quantityV;
                                lstCostoTabulador = SelectCostoTabulador(costoTabuladorFinder);
                            }
                            switch (tabulador.TipoRango)
                            {
                                case "P":
                                    packingList.Freight = lstCostoTabulador[0].Costo * quantityV;
                                    break;
                                case "F":
                                    packingList.Freight = lstCostoTabulador[0].Costo;
                                    break;
                                default:
                                    packingList.Freight = lstCostoTabulador[0].Costo * quantityV;
                                    break;
                            }
                            break;
                        default:
                            break;
                    }

                    // The rate converts from the tabulator currency to the document currency on
                    // the departure date. For example, freight 500 at rate 17 gives Total 8500
                    // while Monto keeps 500.
                    rate = ExchangeRate(tabulador.IdMoneda, documentoTransporte.IdMoneda, documentoTransporte.FechaSalida);

                    co = new CargoExtra();
                    co.IdPackingList = packingList.IdPackingList;
                    // The delete runs with only IdPackingList set on co, before any charge for
                    // this list is inserted.
                    PhysicalDeleteCargoExtra(co);
                    co.IdDocumentoTransporte = packingList.IdBL;
                    co.IdMoneda = tabulador.IdMoneda;
                    co.IdServicio = lstCostoTabulador[0].IdServicio; 
                    co.IdAnexo = lstCostoTabulador[0].IdAnexo; 
                    // The freight row is tagged TipoPago "F" and Tipo "Q" and reuses the service
                    // and annex of the first cost row.
                    co.TipoPago = "F";
                    co.Tipo = "Q";
                    co.Monto = packingList.Freight;
                    co.MontoOriginal = packingList.Freight;
                    co.EstimatedTotal = packingList.Freight * rate; 
                    co.Total = packingList.Freight * rate; 
                    InsertCargoExtra(co);

                    // co is reused for each extra charge, so IdPackingList, IdDocumentoTransporte
                    // and IdMoneda carry over from the freight row, and the other fields are
                    // overwritten before every insert.
                    cargoExtraFinder.IdTabulador = tabulador.IdTabulador;
                    lstCargoExtraTabulador = SelectCargoExtraTabulador(cargoExtraFinder);

                    totalExtraCharges = 0;
                    foreach (CargoExtraTabulador extras in lstCargoExtraTabulador)
                    {
                        // A service rate for the exact equipment type is tried first, then one
                        // with IdEquipment 0. A found rate replaces the template's cost; otherwise
                        // the template's Costo stays.
                        serviceRateFinder.IdService = extras.IdServicio;
                        serviceRateFinder.IdCountry = extras.IdPais;
                        serviceRateFinder.IdEquipment = packingList.IdEquipmentType; 
                        serviceRateFinder.CurrentDate = documentoTransporte.FechaSalida;
                        lstServiceRate = SelectServiceRate(serviceRateFinder);
                        if (lstServiceRate.Count == 0)
                        {
                            serviceRateFinder.IdEquipment = 0;
                            lstServiceRate = SelectServiceRate(serviceRateFinder);
                        }
                        if (lstServiceRate.Count > 0)
                        {
                            extras.Costo = lstServiceRate[0].Cost;
                        }
                        // Tipo "P" is a percentage of freight (freight 500 at cost 10 gives 50),
                        // "C" is cost per distance unit using lr.Distancia, and anything else is a
                        // flat amount.
                        switch (extras.Tipo)
                        {
                            case "P":
                                extras.Total = packingList.Freight * extras.Costo / 100;
                                break;
                            case "C":
                                extras.Total = lr.Distancia * extras.Costo;
                                break;
                            default:
                                extras.Total = extras.Costo;
                                break;
                        }

                        co.IdServicio = extras.IdServicio; 
                        co.IdAnexo = extras.IdAnexo; 
                        co.IdPais = extras.IdPais; 
                        co.TipoPago = "Q";
                        co.Tipo = extras.Tipo;
                        // Monto holds the unit cost and MontoOriginal the computed amount, both in
                        // the tabulator currency.
                        co.Monto = extras.Costo;
                        co.MontoOriginal = extras.Total;
                        co.EstimatedTotal = extras.Total * rate; 
                        co.Total = extras.Total * rate; 
                        InsertCargoExtra(co);

                        // Extra totals are summed before conversion, since the rate is applied
                        // once to freight plus extras below.
                        totalExtraCharges = totalExtraCharges + extras.Total;
                    }

                    packingList.IdTabulator = tabulador.IdTabulador;
                    // Example: freight 500, extras 50 and rate 17 give 9350 for both the declared
                    // and the total amount.
                    packingList.TotalAmountDeclared = (double)((packingList.Freight + totalExtraCharges) * rate);
                    packingList.TotalAmount = (double)((packingList.Freight + totalExtraCharges) * rate);

                    UpdatePackingList(packingList);

                    // Payment type "C" after trimming adds to the collect total; every other value
                    // counts as prepaid.
                    if (packingList.PaymentType.Trim() == "C") //Collect
                    {
                        documentoTransporte.TotalCollect += (decimal)packingList.TotalAmount;
                    }
                    else
                    {
                        documentoTransporte.TotalPrepaid += (decimal)packingList.TotalAmount;
                    }
                }
            }

            // The stored document is reloaded and only its two totals are replaced, so other
            // in-memory fields of documentoTransporte are not written by this update.
            DocumentoTransporte documentoTransporteTemp = SelectDocumentoTransporte(documentoTransporte.IdDocumentoTransporte);
            documentoTransporteTemp.TotalCollect = documentoTransporte.TotalCollect;
            documentoTransporteTemp.TotalPrepaid = documentoTransporte.TotalPrepaid;
            UpdateDocumentoTransporte(documentoTransporteTemp);
        }
    }
}
