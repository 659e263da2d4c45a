/*
 * Builds the placeholder values for a shipment status notification from one shipment record.
 * FillReplacements loads the shipment, its PEPO leg and its POPD leg by IdShipmentTrafico. It
 * turns the ids on those records into display text through BLL and catalog lookups in the
 * session's culture, then gathers port-entry, final-destination and receipt data. Each local value
 * starts as an empty string and keeps it when its source record or id is missing. Where a leg has
 * several equipment rows or destinations, a field that differs between them collapses into the
 * quoted VariosForStatus resource text.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System;
// using SupplyTrack.Security;
using System.Globalization;
using System.Web;
namespace SupplyTrack.Events
{
    public class ShipmentStatusInTransitPO : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the shipment that drives every lookup. FillReplacements dereferences .Value
        /// repeatedly, so it has to be set before that call; while it is unset,
        /// GetDocumentIdentifier returns null.
        /// </summary>
        public Int32? IdShipmentTrafico;
        
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico.HasValue)
            {
                return new DocumentIdentifier { IdShipmentTrafico = IdShipmentTrafico.Value };
            }
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // The login comes from the static CurrentLoginInfo rather than GetLoginInfo, and every
            // BLL built in this method receives it.
            LoginInfo login = LoginInfo.CurrentLoginInfo;

            ShipmentTraficoBLL shipmentTBLL = new ShipmentTraficoBLL(login);
            ShipmentOfTraficoBLL shipmentOfBLL = new ShipmentOfTraficoBLL(login);
            ShipmentOfTrafico shipmentOf = new ShipmentOfTrafico();

            // ShipmentTrafico or Shipment PDA & PO
            ShipmentTraficoPEPOBLL shipmentPEPOBLL = new ShipmentTraficoPEPOBLL(login);
            // These freshly constructed leg objects are replaced by the select results further
            // down, and those results may be null.
            ShipmentTraficoPEPO shipmentTraficoPEPO = new ShipmentTraficoPEPO();
            ShipmentTraficoPOPDBLL shipPOPDBLL = new ShipmentTraficoPOPDBLL(login);
            ShipmentTraficoPOPD shipPOPD = new ShipmentTraficoPOPD();
            ShipmentTraficoPDADFBLL shipPDADFBLL = new ShipmentTraficoPDADFBLL(login);            
            // One transport-type BLL serves both legs; the request object is recreated for the
            // POPD leg so nothing from the PEPO lookup carries over.
            ShipmentTransportTypeBLL shipTransportTypeBLL = new ShipmentTransportTypeBLL(login);
            ShipmentTransportType shipTransportType = new ShipmentTransportType();
            
            ShipmentEquipmentBLL shipEquipmentBLL = new ShipmentEquipmentBLL(login);            
            IList<ShipmentEquipment> shipEquipmentCollection = new List<ShipmentEquipment>();
            CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(login);
            // A single CatalogFinder is reused for every equipment-type lookup in both legs;
            // Culture and IdCatalog are overwritten right before each SelectEquipmentById call.
            CatalogFinder cFinder = new CatalogFinder();

            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
            EntidadBLL entidadBLL = new EntidadBLL(login);

            OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(login);
            // Reused for each GetOrigenDestino call; only its Value, the display text of the
            // resolved origin or destination, is read.
            ObjectWS origenDestino = new ObjectWS();

            Ubicacion ubicacion = new Ubicacion();
            UserBLL userBLL = new UserBLL(login);
            User user = new User();
            // This user record supplies #UserName#; the receiver name further down comes from a
            // separate lookup by the port entry's login.
            user = userBLL.Select(login.Login);

            PortEntryBLL portEntryBLL = new PortEntryBLL(login);
            PortEntry portEntry = new PortEntry();
            
            // Replacement Variables
            String ShipmentDate = String.Empty;
            // Variables ending in PEPOS come from the PEPO leg and those ending in POSPDA from the
            // POPD leg. ArrivalDatePOS is filled from the PEPO leg and DepartureDatePOS from the
            // POPD leg.
            String ShippingPoint = String.Empty;
            String Carrier = String.Empty;
            String TransportTypePEPOS = String.Empty;            
            String Bulks = String.Empty;            
            String BLHouse = String.Empty;
            String BLMaster = String.Empty;            
            String OriginPortDeparture = String.Empty;
            String LineAirlineShipPEPOS = String.Empty;
            String TractorShipPlanePEPOS = String.Empty;
            String CargoTypePEPOS = String.Empty;
            String EquipmentTypePEPOS = String.Empty;
            String EquipmentNumberPEPOS = String.Empty;
            String BoxTypePEPOS = String.Empty;
            String ArrivalDatePOS = String.Empty;
            String DepartureDatePOS = String.Empty;
            String TransportTypePOSPDA = String.Empty;
            String CargoTypePOSPDA = String.Empty;
            String EquipmentTypePOSPDA = String.Empty;
            String EquipmentNumberPOSPDA = String.Empty;
            String BoxTypePOSPDA = String.Empty;
            String ETA = String.Empty;
            String DestArrivalPort = String.Empty;
            String LineAirlineShipPOSPDA = String.Empty;
            String TractorShipPlanePOSPDA = String.Empty;
            String ArrivalDatePOSPDA = String.Empty;
            String GoodsArrivalDate = String.Empty;
            String ReceivedBy = String.Empty;
            String ReceivedDate = String.Empty;
            String FinalDestination = String.Empty;            
            // Both lists are reassigned by the PDADF queries near the end before they are read.
            IList<DateTime> queryDates = new List<DateTime>();
            IList<String> queryStringResults = new List<String>();

            //Obtenemos el formato de fecha basado en el lenguaje            
            String lang = HttpContext.Current.Session["culture"].ToString();
            // Any session culture containing "en" maps to en-US, and anything else becomes es-MX.
            // ci.Name, such as "en-US", is the culture passed to every catalog lookup and to the
            // box-type procedure.
            String language = lang.Contains("en") ? "en-US" : "es-MX";
            CultureInfo ci = CultureInfo.CreateSpecificCulture(language);            

            ShipmentTrafico shipmentT = shipmentTBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            // The PEPO and POPD records may be null. Each region below is skipped for a missing
            // leg, which leaves that leg's placeholders as empty strings.
            shipmentTraficoPEPO = shipmentPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            shipPOPD = shipPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);
            // Ubicación
            ubicacion.IdUbicacion = shipmentT.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

            #region ShipmentOf
            // Without IdShipmentOf, shipmentOf stays a freshly constructed object, and
            // #ShipmentOf# gets whatever its ShipmentOf property holds by default.
            if (shipmentT.IdShipmentOf.HasValue)
                shipmentOf = shipmentOfBLL.SelectShipmentOfById(shipmentT.IdShipmentOf.Value);
            #endregion

            #region PEPO
            // PEPO leg: shipping point, origin port, dates, guides, carrier, transport type and
            // the merged equipment fields.
            if (shipmentTraficoPEPO != null)
            {
                #region ShippingPoint
                if (shipmentTraficoPEPO.IdShippingPoint.HasValue)
                {
                    // The shipping point and the origin port are both resolved through the same
                    // origin/destination lookup.
                    origenDestino = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdShippingPoint.Value);
                    ShippingPoint = origenDestino.Value;
                }
                #endregion

                #region OriginPortPickup
                if (shipmentTraficoPEPO.IdOriginPort.HasValue)
                {
                    origenDestino = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdOriginPort.Value);
                    OriginPortDeparture = origenDestino.Value;
                }
                #endregion

                #region Object Declaration
                // Dates use the fixed pattern day/month/year plus 24-hour time, not ci. The '/' in
                // the custom format is replaced by the current thread culture's date separator,
                // and a null date gives empty text.
                ShipmentDate = shipmentTraficoPEPO.ShipmentDate.HasValue ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : String.Empty;
                Bulks = shipmentTraficoPEPO.Bulks.HasValue ? shipmentTraficoPEPO.Bulks.Value.ToString() : String.Empty;
                // The null-to-empty guards make these placeholders receive empty text instead of
                // null.
                BLHouse = (shipmentTraficoPEPO.BLHouseGuide != null) ? shipmentTraficoPEPO.BLHouseGuide : String.Empty;
                BLMaster = (shipmentTraficoPEPO.BLMasterGuide != null) ? shipmentTraficoPEPO.BLMasterGuide : String.Empty;
                LineAirlineShipPEPOS = (shipmentTraficoPEPO.Linea1 != null) ? shipmentTraficoPEPO.Linea1 : String.Empty;
                TractorShipPlanePEPOS = (shipmentTraficoPEPO.Linea2 != null) ? shipmentTraficoPEPO.Linea2 : String.Empty;
                ArrivalDatePOS = shipmentTraficoPEPO.ArrivalPOSDate.HasValue ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : String.Empty;
                #endregion

                #region Carrier
                // A registered carrier id wins and is resolved to its company name; otherwise the
                // free-text CarrierName is used; with neither, Carrier stays empty.
                if (shipmentTraficoPEPO.IdCarrier.HasValue)
                {
                    Carrier = entidadBLL.SelectRazonSocialByIdEntidad(shipmentTraficoPEPO.IdCarrier.Value);
                }
                else if (!String.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                {
                    Carrier = shipmentTraficoPEPO.CarrierName;
                }
                #endregion

                #region ShipmentTransportType
                // The description is requested in ci's culture, so the same id yields English or
                // Spanish text depending on the session.
                if (shipmentTraficoPEPO.IdShipmentTransportType.HasValue)
                {
                    shipTransportType.Culture = ci.Name;
                    shipTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    TransportTypePEPOS = shipTransportTypeBLL.SelectShipmentTransportTypeById(shipTransportType).Description;
                }
                #endregion

                #region Equipment/Cargo Type/Box Type
                // Equipment merge: with exactly one row, its fields are copied directly. With
                // several rows, each field keeps the first row's value only while every row
                // agrees. With zero rows, all four PEPO equipment fields stay empty.
                shipEquipmentCollection = shipEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);
                if (shipEquipmentCollection.Count == 1)
                {
                    if (shipEquipmentCollection[0].IdCargoType.HasValue)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                        chargeType.Culture = ci.Name;
                        chargeType.IdChargeType = shipEquipmentCollection[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        CargoTypePEPOS = chargeType.Description;
                    }
                    if (shipEquipmentCollection[0].IdEquipmentType.HasValue)
                    {
                        cFinder.Culture = ci.Name;
                        cFinder.IdCatalog = shipEquipmentCollection[0].IdEquipmentType.Value;
                        CatEquipmentType catEquipment = new CatEquipmentType();
                        catEquipment = catEquipmentTypeBLL.SelectEquipmentById(cFinder);
                        EquipmentTypePEPOS = catEquipment.Description;
                    }
                    // Copied without the null-to-empty guard used for the guide and line fields.
                    EquipmentNumberPEPOS = shipEquipmentCollection[0].EquipmentNumber;
                    if (shipEquipmentCollection[0].IdBoxType.HasValue)
                    {
                        // The box type is not fetched by id. The procedure returns every box type
                        // for the culture, and the loop keeps the Descripcion of the row whose
                        // IdTipoCaja matches when both are compared as text; with no match, the
                        // field stays empty.
                        SqlParameter[] prm = new SqlParameter[1];
                        prm[0] = new SqlParameter("@culture", SqlDbType.Char);
                        prm[0].Value = ci.Name;
                        DataTable result = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", prm).Tables[0];
                        foreach (DataRow r in result.Rows)
                        {
                            if (r["IdTipoCaja"].ToString() == shipEquipmentCollection[0].IdBoxType.Value.ToString())
                            {
                                BoxTypePEPOS = r["Descripcion"].ToString();
                            }
                        }
                    }
                }
                else if (shipEquipmentCollection.Count > 1)
                {
                    // First-value flags. The first row that has data stores its value and clears
                    // the flag, and later rows compare against that stored value.
                    Boolean isContainerTypeOne = true;
                    Boolean isCargoTypeOne = true;
                    Boolean isEquipmentNumberOne = true;
                    Boolean isBoxTypeOne = true;
                    // Example for cargo types A, A, B: after the first row CargoTypePEPOS is A,
                    // the second row matches, and the third differs, so it becomes the quoted
                    // VariosForStatus text. Later rows then compare against that text and leave it
                    // unchanged.
                    foreach (var eq in shipEquipmentCollection)
                    {
                        ShipmentEquipment equipment = eq;
                        if (equipment.IdCargoType.HasValue)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                            chargeType.Culture = ci.Name;
                            chargeType.IdChargeType = equipment.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (isCargoTypeOne)
                            {
                                CargoTypePEPOS = chargeType.Description;
                                isCargoTypeOne = false;
                            }
                            else
                            {
                                String compare = chargeType.Description;
                                if (CargoTypePEPOS != compare)
                                {
                                    CargoTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            // A row without a cargo type sets the mixed text but leaves
                            // isCargoTypeOne untouched. If no earlier row had a cargo type, the
                            // next row that has one overwrites it with its own description.
                            CargoTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (equipment.IdEquipmentType.HasValue)
                        {
                            cFinder.Culture = ci.Name;
                            cFinder.IdCatalog = equipment.IdEquipmentType.Value;
                            CatEquipmentType catEquipment = new CatEquipmentType();
                            catEquipment = catEquipmentTypeBLL.SelectEquipmentById(cFinder);
                            if (isContainerTypeOne)
                            {
                                EquipmentTypePEPOS = catEquipment.Description;
                                isContainerTypeOne = false;
                            }
                            else
                            {
                                String compare = catEquipment.Description;
                                if (EquipmentTypePEPOS != compare)
                                {
                                    EquipmentTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            // Same rule as cargo type: a missing equipment type sets the mixed
                            // text, and it is overwritten only while no row has yet supplied a
                            // type.
                            EquipmentTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        // Equipment number has no HasValue check. The first row's number seeds the
                        // comparison even when it is null, so a null followed by a value counts as
                        // a difference.
                        if (isEquipmentNumberOne)
                        {
                            EquipmentNumberPEPOS = equipment.EquipmentNumber;
                            isEquipmentNumberOne = false;
                        }
                        else
                        {
                            String compare = equipment.EquipmentNumber;
                            if (EquipmentNumberPEPOS != compare)
                            {
                                EquipmentNumberPEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        // The procedure runs once per row that has a box type. A box id that
                        // matches no returned row changes nothing and leaves isBoxTypeOne as it
                        // was.
                        if (equipment.IdBoxType.HasValue)
                        {
                            SqlParameter[] prm = new SqlParameter[1];
                            prm[0] = new SqlParameter("@culture", SqlDbType.Char);
                            prm[0].Value = ci.Name;
                            DataTable result = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", prm).Tables[0];
                            foreach (DataRow r in result.Rows)
                            {
                                if (r["IdTipoCaja"].ToString() == equipment.IdBoxType.Value.ToString())
                                {
                                    if (isBoxTypeOne)
                                    {
                                        BoxTypePEPOS = r["Descripcion"].ToString();
                                        isBoxTypeOne = false;
                                    }
                                    else
                                    {
                                        String compare = r["Descripcion"].ToString();
                                        if (BoxTypePEPOS != compare)
                                        {
                                            BoxTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A row without a box type sets the mixed text, under the same
                            // overwrite rule as the other fields.
                            BoxTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region POPD
            // POPD leg: destination port, transport type and the same equipment merge, written
            // into the POSPDA variables.
            if (shipPOPD != null)
            {
                if (shipPOPD.IdDestinationPort.HasValue)
                {
                    origenDestino = originDestinationBLL.GetOrigenDestino(shipPOPD.IdDestinationPort.Value);
                    DestArrivalPort = origenDestino.Value;
                }                
                if (shipPOPD.IdShipmentTransportType.HasValue)
                {   
                    // A new request object, so only the culture and id set here are sent.
                    shipTransportType = new ShipmentTransportType();
                    shipTransportType.Culture = ci.Name;
                    shipTransportType.IdShipmentTransportType = shipPOPD.IdShipmentTransportType.Value;
                    TransportTypePOSPDA = shipTransportTypeBLL.SelectShipmentTransportTypeById(shipTransportType).Description;
                }             
                // The collection is reassigned to the POPD rows, so the counts below refer only to
                // this leg's equipment.
                shipEquipmentCollection = shipEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipPOPD.IdShipmentTraficoPOPD);
                if (shipEquipmentCollection.Count == 1)
                {
                    if (shipEquipmentCollection[0].IdCargoType.HasValue)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                        chargeType.Culture = ci.Name;
                        chargeType.IdChargeType = shipEquipmentCollection[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        CargoTypePOSPDA = chargeType.Description;
                    }
                    if (shipEquipmentCollection[0].IdEquipmentType.HasValue)
                    {
                        cFinder.Culture = ci.Name;
                        cFinder.IdCatalog = shipEquipmentCollection[0].IdEquipmentType.Value;
                        CatEquipmentType catEquipment = new CatEquipmentType();
                        catEquipment = catEquipmentTypeBLL.SelectEquipmentById(cFinder);
                        EquipmentTypePOSPDA = catEquipment.Description;
                    }
                    EquipmentNumberPOSPDA = shipEquipmentCollection[0].EquipmentNumber;
                    // Same full-table scan as in the PEPO leg, compared against this leg's single
                    // box id.
                    if (shipEquipmentCollection[0].IdBoxType.HasValue)
                    {
                        SqlParameter[] prm = new SqlParameter[1];
                        prm[0] = new SqlParameter("@culture", SqlDbType.Char);
                        prm[0].Value = ci.Name;
                        DataTable result = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", prm).Tables[0];
                        foreach (DataRow r in result.Rows)
                        {
                            if (r["IdTipoCaja"].ToString() == shipEquipmentCollection[0].IdBoxType.Value.ToString())
                            {
                                BoxTypePOSPDA = r["Descripcion"].ToString();
                            }
                        }
                    }
                }
                else if (shipEquipmentCollection.Count > 1)
                {
                    Boolean isContainerTypeOne = true;
                    Boolean isCargoTypeOne = true;
                    Boolean isEquipmentNumberOne = true;
                    Boolean isBoxTypeOne = true;
                    // Same first-value-then-compare merge as the PEPO loop, including the rule
                    // that a missing id sets the mixed text until a row supplies a value.
                    foreach (var eq in shipEquipmentCollection)
                    {
                        ShipmentEquipment equipment = eq;
                        if (equipment.IdCargoType.HasValue)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                            chargeType.Culture = ci.Name;
                            chargeType.IdChargeType = equipment.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (isCargoTypeOne)
                            {
                                CargoTypePOSPDA = chargeType.Description;
                                isCargoTypeOne = false;
                            }
                            else
                            {
                                String compare = chargeType.Description;
                                if (CargoTypePOSPDA != compare)
                                {
                                    CargoTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            CargoTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (equipment.IdEquipmentType.HasValue)
                        {
                            cFinder.Culture = ci.Name;
                            cFinder.IdCatalog = equipment.IdEquipmentType.Value;
                            CatEquipmentType catEquipment = new CatEquipmentType();
                            catEquipment = catEquipmentTypeBLL.SelectEquipmentById(cFinder);
                            if (isContainerTypeOne)
                            {
                                EquipmentTypePOSPDA = catEquipment.Description;
                                isContainerTypeOne = false;
                            }
                            else
                            {
                                String compare = catEquipment.Description;
                                if (EquipmentTypePOSPDA != compare)
                                {
                                    EquipmentTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            EquipmentTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (isEquipmentNumberOne)
                        {
                            EquipmentNumberPOSPDA = equipment.EquipmentNumber;
                            isEquipmentNumberOne = false;
                        }
                        else
                        {
                            String compare = equipment.EquipmentNumber;
                            if (EquipmentNumberPOSPDA != compare)
                            {
                                EquipmentNumberPOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        if (equipment.IdBoxType.HasValue)
                        {
                            SqlParameter[] prm = new SqlParameter[1];
                            prm[0] = new SqlParameter("@culture", SqlDbType.Char);
                            prm[0].Value = ci.Name;
                            DataTable result = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", prm).Tables[0];
                            foreach (DataRow r in result.Rows)
                            {
                                if (r["IdTipoCaja"].ToString() == equipment.IdBoxType.Value.ToString())
                                {
                                    if (isBoxTypeOne)
                                    {
                                        BoxTypePOSPDA = r["Descripcion"].ToString();
                                        isBoxTypeOne = false;
                                    }
                                    else
                                    {
                                        String compare = r["Descripcion"].ToString();
                                        if (BoxTypePOSPDA != compare)
                                        {
                                            BoxTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            BoxTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
                // Departure, ETA and port-arrival dates for the POPD leg use the same fixed
                // day/month/year time pattern.
                DepartureDatePOS = shipPOPD.DepartureDate.HasValue ? shipPOPD.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + shipPOPD.DepartureDate.Value.ToString("HH:mm") : String.Empty;                
                ETA = shipPOPD.ETA.HasValue ? shipPOPD.ETA.Value.ToString("dd/MM/yyyy") + " " + shipPOPD.ETA.Value.ToString("HH:mm") : String.Empty;
                LineAirlineShipPOSPDA = (shipPOPD.Linea1 != null) ? shipPOPD.Linea1 : String.Empty;
                TractorShipPlanePOSPDA = (shipPOPD.Linea2 != null) ? shipPOPD.Linea2 : String.Empty;
                ArrivalDatePOSPDA = shipPOPD.DateArrivalPort.HasValue ? shipPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + shipPOPD.DateArrivalPort.Value.ToString("HH:mm") : String.Empty;
            }
            #endregion

            // The returned integer acts as both the existence flag and the port entry id. A
            // positive value is loaded by id, while zero or less leaves ReceivedBy and
            // GoodsArrivalDate empty.
            Int32 existsPortEntry = portEntryBLL.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);
            if (existsPortEntry > 0)
            {
                portEntry = portEntryBLL.SelectPortEntryById(existsPortEntry);
                // IdReceivedBy holds a login. The first user matching it supplies the name, and
                // with no match ReceivedBy stays empty.
                if(!String.IsNullOrEmpty(portEntry.IdReceivedBy))
                {
                    UserBLL userBll = new UserBLL(login);
                    UserFinder finder = new UserFinder();
                    finder.Login = portEntry.IdReceivedBy;
                    IList<User> userFound = userBll.SelectByLogin(finder);                    
                    if (userFound.Count > 0)
                    {
                        ReceivedBy = userFound[0].Name;
                    }
                }
                GoodsArrivalDate = portEntry.ArrivalDate.HasValue ? portEntry.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + portEntry.ArrivalDate.Value.ToString("HH:mm") : String.Empty;
            }

            #region FinalDestination
            // One destination is used as is, and none gives empty. With several, [X, X] gives X,
            // while [X, Y, X] gives the quoted mixed text because no later value restores the
            // original once it has changed.
            queryStringResults = shipPDADFBLL.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);
            if (queryStringResults.Count == 1)
            {
                FinalDestination = queryStringResults[0];
            }
            else if (queryStringResults.Count > 1)
            {
                Boolean isOne = true;
                foreach (var destination in queryStringResults)
                {
                    if (isOne)
                    {
                        FinalDestination = destination;
                        isOne = false;
                    }
                    else
                    {
                        String compare = destination;
                        if (FinalDestination != compare)
                        {
                            FinalDestination = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
            }
            else
            {
                FinalDestination = String.Empty;
            } 
            #endregion

            // ReceivedDate combines the PDADF rows with a separate receipt-date query. One row
            // without a date gives empty, and one dated row uses the query's date only when
            // exactly one comes back. For several rows, see below.
            IList<ShipmentTraficoPDADF> shipmentsPDADF = shipPDADFBLL.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);            
            #region Receipt accordion
            if (shipmentsPDADF.Count == 1)
            {
                if (!shipmentsPDADF[0].ReceiptDate.HasValue)
                {
                    ReceivedDate = String.Empty;
                }
                else
                {
                    queryDates = shipPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (queryDates.Count == 1)
                    {
                        ReceivedDate = queryDates[0].ToString("dd/MM/yyyy") + " " + queryDates[0].ToString("HH:mm");                        
                    }
                    else
                    {
                        ReceivedDate = String.Empty;
                    }
                }
            }
            else if (shipmentsPDADF.Count > 1)
            {
                // The loop scans every row and does not stop at the first missing ReceiptDate.
                Boolean atLeastOneIsNull = false;
                foreach (var item in shipmentsPDADF)
                {
                    if (!item.ReceiptDate.HasValue)
                    {
                        atLeastOneIsNull = true;
                    }
                }
                // With some rows undated, any returned date yields the mixed text, and no dates
                // yields empty.
                if (atLeastOneIsNull)
                {
                    queryDates = shipPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (queryDates.Count >= 1)
                    {
                        ReceivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                    }
                    else
                    {
                        ReceivedDate = String.Empty;
                    }
                }
                else
                {
                    // With every row dated, more than one returned date yields the mixed text;
                    // otherwise the first returned date is formatted.
                    queryDates = shipPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (queryDates.Count > 1)
                    {
                        ReceivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                    }
                    else
                    {
                        ReceivedDate = queryDates[0].ToString("dd/MM/yyyy") + " " + queryDates[0].ToString("HH:mm");   
                    }
                }
            }
            else
            {
                ReceivedDate = String.Empty;
            } 
            #endregion

            #region Replacements
            // Every computed value is written under its #Name# key in this block; CreationDate
            // uses the same day/month/year time pattern as the leg dates.
            replacements.Set("#UserName#", user.Name);
            replacements.Set("#CreationDate#", shipmentT.CreatedDate.ToString("dd/MM/yyyy") + " " + shipmentT.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentOf.ShipmentOf);
            replacements.Set("#DocumentNumber#", shipmentT.TrackingNumber);
            // The link is built by the Urls helper from the shipment id and its company id.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipmentT.IdShipmentTrafico, shipmentT.IdCompany));
            replacements.Set("#ShipmentDate#", ShipmentDate);
            replacements.Set("#ShippingPoint#", ShippingPoint);
            replacements.Set("#Carrier#", Carrier);
            replacements.Set("#TransportTypePEPOS#", TransportTypePEPOS);            
            replacements.Set("#Bulks#", Bulks);            
            replacements.Set("#BLHouse#", BLHouse);
            replacements.Set("#BLMaster#", BLMaster);            
            replacements.Set("#OriginPortDeparture#", OriginPortDeparture);
            replacements.Set("#LineAirlineShipPEPOS#", LineAirlineShipPEPOS);
            replacements.Set("#TractorShipPlanePEPOS#", TractorShipPlanePEPOS);
            replacements.Set("#CargoTypePEPOS#", CargoTypePEPOS);
            replacements.Set("#EquipmentTypePEPOS#", EquipmentTypePEPOS);
            replacements.Set("#EquipmentNumberPEPOS#", EquipmentNumberPEPOS);
            replacements.Set("#BoxTypePEPOS#", BoxTypePEPOS);
            replacements.Set("#ArrivalDatePOS#", ArrivalDatePOS);
            replacements.Set("#DepartureDatePOS#", DepartureDatePOS);
            replacements.Set("#TransportTypePOSPDA#", TransportTypePOSPDA);
            replacements.Set("#CargoTypePOSPDA#", CargoTypePOSPDA);
            replacements.Set("#EquipmentTypePOSPDA#", EquipmentTypePOSPDA);
            replacements.Set("#EquipmentNumberPOSPDA#", EquipmentNumberPOSPDA);
            replacements.Set("#BoxTypePOSPDA#", BoxTypePOSPDA);
            replacements.Set("#ETA#", ETA);
            replacements.Set("#DestArrivalPort#", DestArrivalPort);
            replacements.Set("#LineAirlineShipPOSPDA#", LineAirlineShipPOSPDA);
            replacements.Set("#TractorShipPlanePOSPDA#", TractorShipPlanePOSPDA);
            replacements.Set("#ArrivalDatePOSPDA#", ArrivalDatePOSPDA);
            replacements.Set("#GoodsArrivalDate#", GoodsArrivalDate);
            replacements.Set("#ReceivedBy#", ReceivedBy);
            replacements.Set("#ReceivedDate#", ReceivedDate);
            replacements.Set("#FinalDestination#", FinalDestination);
            #endregion
        }
    }
}
