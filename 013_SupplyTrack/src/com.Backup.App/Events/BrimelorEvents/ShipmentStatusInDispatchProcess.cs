/*
 * Builds the placeholder values for a shipment's dispatch-process status notification.
 * FillReplacements loads the shipment and then, each only when it exists, its PEPO record, its
 * POPD record, its port entry and its PDADF records, turning stored ids into culture-specific
 * descriptions through the BLL classes and one stored procedure. Every output text starts empty,
 * so a missing record leaves its placeholders blank. Where several equipment rows or PDADF records
 * disagree on a value, that value collapses to the VariosForStatus resource text wrapped in double
 * quotes. All values are written into the ReplacementValues together at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ShipmentStatusInDispatchProcess : BusinessEventRuntime
    {
        #region Fields
        //Shipment
        public int? IdShipmentTrafico;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Gives null when no shipment id is set, so the notification is then not linked to a
        /// document.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdShipmentTrafico.HasValue)
            {
                return new DocumentIdentifier { IdShipmentTrafico = this.IdShipmentTrafico.Value };
            }
            return null;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Needs IdShipmentTrafico set, since its Value is read several times, and an HTTP session
        /// holding a culture entry; the required list is not consulted, and every placeholder in
        /// the final block is set even when its source record is absent.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)

        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentOfTraficoBLL shipmentOfTraficoBLL = new ShipmentOfTraficoBLL(login);
            ShipmentOfTrafico shipmentOfTrafico = new ShipmentOfTrafico();
            ShipmentTraficoPEPOBLL shipmentTraficoPEPOBll = new ShipmentTraficoPEPOBLL(login);
            ShipmentTraficoPEPO shipmentTraficoPEPO = new ShipmentTraficoPEPO();
            ShipmentTraficoPOPDBLL shipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(login);
            ShipmentTraficoPOPD shipmentTraficoPOPD = new ShipmentTraficoPOPD();
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(login);
            ShipmentTransportTypeBLL shipmentTransportTypeBLL = new ShipmentTransportTypeBLL(login);
            ShipmentTransportType shipmentTransportType = new ShipmentTransportType();
            ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(login);
            IList<ShipmentEquipment> lstShipmentEquipment = new List<ShipmentEquipment>();
            CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(login);
            // This one finder is shared by every equipment-type lookup below; its Culture and
            // IdCatalog are overwritten before each call, so each query uses only the current
            // row's id.
            CatalogFinder catFinder = new CatalogFinder();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
            EntidadBLL entidadBLL = new EntidadBLL(login);
            OriginDestinationBLL originDestinationBll = new OriginDestinationBLL(login);
            ObjectWS objectWS = new ObjectWS();
            Ubicacion ubicacion = new Ubicacion();
            UserBLL userBLL = new UserBLL(login);
            User UserIDBrick = new User();
            // The current login's user supplies #UserName#; it is resolved once, before any
            // shipment data is read.
            UserIDBrick = userBLL.Select(login.Login);
            PortEntryBLL portEntryBLL = new PortEntryBLL(login);
            PortEntry portEntry = new PortEntry();

            // Each text starts as an empty string, which is what its placeholder shows when the
            // record or field behind it is absent or never matched.
            string shippingPoint = string.Empty;
            string originPort = string.Empty;
            string destinationPort = string.Empty;
            string finalDestination = string.Empty;
            string shipmentDate = string.Empty;
            string carrier = string.Empty;
            string transportType = string.Empty;
            string transportTypePOD = string.Empty;
            string bulkPO = string.Empty;
            string blHouseGuide = string.Empty;
            string blMasterGuide = string.Empty;
            string lineAirlineShip = string.Empty;
            string tractorShipPlane = string.Empty;
            string lineAirlineShipPOD = string.Empty;
            string tractorShipPlanePOD = string.Empty;
            string cargoType = string.Empty;
            string equipmentType = string.Empty;
            string equipmentNumber = string.Empty;
            string boxType = string.Empty;
            string cargoTypePOD = string.Empty;
            string equipmentTypePOD = string.Empty;
            string equipmentNumberPOD = string.Empty;
            string boxTypePOD = string.Empty;
            string arrivalDate = string.Empty;
            string ETA = string.Empty;
            string dateArrivalPort = string.Empty;
            string departureDate = string.Empty;
            string goodsArrivalDate = string.Empty;
            string receivedBy = string.Empty;
            string receivedDate = string.Empty;

            IList<DateTime> lstPDAReceivedDates = new List<DateTime>();
            IList<string> LstFinalDestination = new List<string>();

            // Any session culture containing "en" selects en-US and every other value es-MX; the
            // resulting culture name is passed to each description lookup so the texts come back
            // in that language.
            string culture = System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(culture);

            //Datos Documento
            ShipmentTrafico shipment = shipmentTraficoBLL.SelectShipmentByID(this.IdShipmentTrafico.Value);

            //PEPO
            shipmentTraficoPEPO = shipmentTraficoPEPOBll.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico.Value);

            //POD
            shipmentTraficoPOPD = shipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(this.IdShipmentTrafico.Value);

            //Datos Ubicación
            ubicacion.IdUbicacion = shipment.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

            //Shipment Of
            if (shipment.IdShipmentOf != null)
            {        
                // Without a shipment-of id, the empty object created above stays in place, so
                // #ShipmentOf# reads that object instead of null.
                shipmentOfTrafico = shipmentOfTraficoBLL.SelectShipmentOfById((int)shipment.IdShipmentOf);
            }


            //Datos Docuemnto Origen PEPO
            if (shipmentTraficoPEPO != null)
            {

                #region Process Port Employee

                // Shipping point and origin port both resolve through the same origin/destination
                // lookup, whose Value is the display text; the shared objectWS is simply
                // overwritten by each call.
                if (shipmentTraficoPEPO.IdShippingPoint != null)
                {
                    objectWS = originDestinationBll.GetOrigenDestino((int)shipmentTraficoPEPO.IdShippingPoint);
                    shippingPoint = objectWS.Value;
                }

                if (shipmentTraficoPEPO.IdOriginPort != null)
                {
                    objectWS = originDestinationBll.GetOrigenDestino((int)shipmentTraficoPEPO.IdOriginPort);
                    originPort = objectWS.Value;
                }

                // Nullable dates become day/month/year text followed by 24-hour HH:mm time; a null
                // date yields an empty string instead of a formatted default.
                shipmentDate = shipmentTraficoPEPO.ShipmentDate == null ? string.Empty : ((DateTime)shipmentTraficoPEPO.ShipmentDate).ToString("dd/MM/yyyy") + " " + ((DateTime)shipmentTraficoPEPO.ShipmentDate).ToString("HH:mm");
                // Bulks is turned into text only when present, so a missing count shows blank
                // rather than zero.
                bulkPO = shipmentTraficoPEPO.Bulks == null ? string.Empty : shipmentTraficoPEPO.Bulks.ToString();
                // Null text fields are mapped to empty strings so no placeholder ends up holding
                // null.
                blHouseGuide = shipmentTraficoPEPO.BLHouseGuide != null ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;
                blMasterGuide = shipmentTraficoPEPO.BLMasterGuide != null ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;
                lineAirlineShip = shipmentTraficoPEPO.Linea1 != null ? shipmentTraficoPEPO.Linea1 : string.Empty;
                tractorShipPlane = shipmentTraficoPEPO.Linea2 != null ? shipmentTraficoPEPO.Linea2 : string.Empty;
                arrivalDate = shipmentTraficoPEPO.ArrivalPOSDate == null ? string.Empty : ((DateTime)shipmentTraficoPEPO.ArrivalPOSDate).ToString("dd/MM/yyyy") + " " + ((DateTime)shipmentTraficoPEPO.ArrivalPOSDate).ToString("HH:mm");

                // The carrier prefers the registered entity's company name looked up by id, falls
                // back to the free-text CarrierName, and stays empty when neither is given.
                if (shipmentTraficoPEPO.IdCarrier != null)
                {
                    carrier = entidadBLL.SelectRazonSocialByIdEntidad((int)shipmentTraficoPEPO.IdCarrier);
                }
                else if (!string.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                {
                    carrier = shipmentTraficoPEPO.CarrierName;
                }

                // The transport type description is fetched in the session culture by filling
                // Culture and the id on a key object and reading Description from the result.
                if (shipmentTraficoPEPO.IdShipmentTransportType != null)
                {
                    shipmentTransportType.Culture = cultureInfo.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    transportType = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                // The number of equipment rows decides how the four equipment texts are filled: no
                // rows leave them empty, one row copies its values directly, and several rows are
                // merged so that each text shows either the value all rows share or the quoted
                // VariosForStatus marker.
                lstShipmentEquipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);

                // With a single row there is no marker; each null id simply leaves its text empty.
                if (lstShipmentEquipment.Count == 1)
                {
                    //Cargo Type
                    if (lstShipmentEquipment[0].IdCargoType != null)
                    {
                        //Cargo Type
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                        chargeType.Culture = cultureInfo.Name;
                        chargeType.IdChargeType = (int)lstShipmentEquipment[0].IdCargoType;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoType = chargeType.Description;
                    }

                    //Equipment Type
                    if (lstShipmentEquipment[0].IdEquipmentType != null)
                    {
                        // The shared finder is re-keyed with this row's equipment type and the
                        // session culture before the lookup.
                        catFinder.Culture = cultureInfo.Name;
                        catFinder.IdCatalog = (int)lstShipmentEquipment[0].IdEquipmentType;
                        CatEquipmentType equipmentV2 = new CatEquipmentType();
                        equipmentV2 = catEquipmentTypeBLL.SelectEquipmentById(catFinder);
                        equipmentType = equipmentV2.Description;
                    }
                    equipmentNumber = lstShipmentEquipment[0].EquipmentNumber;

                    //Box Type
                    if (lstShipmentEquipment[0].IdBoxType != null)
                    {
                         SqlParameter[] p = {   new SqlParameter("@culture",SqlDbType.Char) };
                         p[0].Value = cultureInfo.Name;
                        // The stored procedure returns the whole box-type list for the culture,
                        // and the matching description is picked out in memory.
                        DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", p).Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Both sides are compared as strings, so the match works whatever
                            // numeric type the column holds as long as its text equals the id's
                            // text; if several rows matched, the last one would be kept.
                            if (dr["IdTipoCaja"].ToString() == lstShipmentEquipment[0].IdBoxType.Value.ToString())
                            {
                                boxType = dr["Descripcion"].ToString();
                            }
                        }
                    }
                }
                else if (lstShipmentEquipment.Count > 1)
                {
                    // One flag per field records whether that field still awaits its first value;
                    // they are separate because a row can carry one id while lacking another.
                    bool firstTime = true;
                    bool firstTimeEquip = true;
                    bool firstTimeNum = true;
                    bool firstTimeBox = true;
            
                    foreach (ShipmentEquipment shEq in lstShipmentEquipment)
                    {                        
                        // A row without a cargo type sets the marker at once, since the merged
                        // value can no longer be one shared description.
                        if (shEq.IdCargoType != null)
                        {
                            //Cargo Type
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                            chargeType.Culture = cultureInfo.Name;
                            chargeType.IdChargeType = (int)shEq.IdCargoType;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);

                            // The first description is kept and any later one that differs turns
                            // the text into the marker. After that, later rows compare against the
                            // marker text, differ from it and keep the marker. Example:
                            // descriptions A, A give A; A, B, A give the marker.
                            if (firstTime)
                            {
                                cargoType = chargeType.Description;
                                firstTime = false;
                            }
                            else
                            {
                                string text = chargeType.Description;
                                if (cargoType != text)
                                {
                                    // The marker is the VariosForStatus resource with a
                                    // double-quote character on each side; char plus string
                                    // concatenation yields a string.
                                    cargoType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }                               
                            }
                        }
                        else
                        {
                            cargoType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        // Equipment types merge by the same first-value-then-compare rule as cargo
                        // types, with a missing id forcing the marker.
                        if (shEq.IdEquipmentType != null)
                        {
                            catFinder.Culture = cultureInfo.Name;
                            catFinder.IdCatalog = (int)shEq.IdEquipmentType;
                            CatEquipmentType equipmentV2 = new CatEquipmentType();
                            equipmentV2 = catEquipmentTypeBLL.SelectEquipmentById(catFinder);

                            if (firstTimeEquip)
                            {
                                equipmentType = equipmentV2.Description;
                                firstTimeEquip = false;
                            }                                
                            else
                            {
                                string text = equipmentV2.Description;
                                if (equipmentType != text)
                                {
                                    equipmentType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                } 
                            }
                        }
                        else
                        {
                            equipmentType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        // Equipment numbers merge the same way but have no null branch: each row's
                        // number is compared exactly as stored.
                        if (firstTimeNum)
                        {
                            equipmentNumber = shEq.EquipmentNumber;
                            firstTimeNum = false;
                        }
                        else
                        {
                            string text = shEq.EquipmentNumber;
                            if (equipmentNumber != text)
                            {
                                equipmentNumber = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            } 
                        }

                        if (shEq.IdBoxType != null)
                        {
                            // The full box-type list is fetched again for every row that has a box
                            // type and then matched as in the single-row case; a row whose id
                            // matches no returned row leaves the merged value untouched.
                            SqlParameter[] p = { new SqlParameter("@culture", SqlDbType.Char) };
                            p[0].Value = cultureInfo.Name;
                            DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", p).Tables[0];
                            foreach (DataRow dr in dt.Rows)
                            {
                                if (dr["IdTipoCaja"].ToString() == shEq.IdBoxType.Value.ToString())
                                {
                                    if (firstTimeBox)
                                    {
                                        boxType = dr["Descripcion"].ToString();
                                        firstTimeBox = false;
                                    }
                                    else
                                    {
                                        string text = dr["Descripcion"].ToString();
                                        if (boxType != text)
                                        {
                                            boxType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                        } 
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A row with no box type forces the marker for the box type text.
                            boxType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                    }
                }
                #endregion Process Port Employee
            }


            //Datos Documento Origen POD
            if (shipmentTraficoPOPD != null)
            {
                #region Process Port Arrivals
                // This section mirrors the PEPO one but writes only to the POD variables, so the
                // PEPO results computed above survive unchanged.
                if (shipmentTraficoPOPD.IdDestinationPort != null)
                {
                    objectWS = originDestinationBll.GetOrigenDestino((int)shipmentTraficoPOPD.IdDestinationPort);
                    destinationPort = objectWS.Value;
                }

                if (shipmentTraficoPOPD.IdShipmentTransportType != null)
                {      
                    // A new key object is filled with the session culture and the POPD transport
                    // type id before the lookup.
                    shipmentTransportType = new ShipmentTransportType();
                    shipmentTransportType.Culture = cultureInfo.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
                    transportTypePOD = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                // The equipment list variable is reused for the POPD rows; the PEPO texts were
                // already copied out, so replacing the list does not change them. The merge rules
                // that follow match the PEPO ones.
                lstShipmentEquipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);
                if (lstShipmentEquipment.Count == 1)
                {
                    //Cargo Type
                    if (lstShipmentEquipment[0].IdCargoType != null)
                    {
                        //Cargo Type
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                        chargeType.Culture = cultureInfo.Name;
                        chargeType.IdChargeType = (int)lstShipmentEquipment[0].IdCargoType;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoTypePOD = chargeType.Description;
                    }

                    //Equipment Type
                    if (lstShipmentEquipment[0].IdEquipmentType != null)
                    {
                        catFinder.Culture = cultureInfo.Name;
                        catFinder.IdCatalog = (int)lstShipmentEquipment[0].IdEquipmentType;
                        CatEquipmentType equipmentV2 = new CatEquipmentType();
                        equipmentV2 = catEquipmentTypeBLL.SelectEquipmentById(catFinder);
                        equipmentTypePOD = equipmentV2.Description;
                    }
                    equipmentNumberPOD = lstShipmentEquipment[0].EquipmentNumber;

                    //Box Type
                    if (lstShipmentEquipment[0].IdBoxType != null)
                    {
                         SqlParameter[] p = {   new SqlParameter("@culture",SqlDbType.Char) };
                         p[0].Value = cultureInfo.Name;
                        DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", p).Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["IdTipoCaja"].ToString() == lstShipmentEquipment[0].IdBoxType.Value.ToString())
                            {
                                boxTypePOD = dr["Descripcion"].ToString();
                            }
                        }
                    }
                }
                else if (lstShipmentEquipment.Count > 1)
                {
                    bool firstTime = true;
                    bool firstTimeEquip = true;
                    bool firstTimeNum = true;
                    bool firstTimeBox = true;

                    foreach (ShipmentEquipment shEq in lstShipmentEquipment)
                    {
                        if (shEq.IdCargoType != null)
                        {
                            //Cargo Type
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
                            chargeType.Culture = cultureInfo.Name;
                            chargeType.IdChargeType = (int)shEq.IdCargoType;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);

                            if (firstTime)
                            {
                                cargoTypePOD = chargeType.Description;
                                firstTime = false;
                            }
                            else
                            {
                                string text = chargeType.Description;
                                if (cargoTypePOD != text)
                                {
                                    cargoTypePOD = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                        }
                        else
                        {
                            cargoTypePOD = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        if (shEq.IdEquipmentType != null)
                        {
                            catFinder.Culture = cultureInfo.Name;
                            catFinder.IdCatalog = (int)shEq.IdEquipmentType;
                            CatEquipmentType equipmentV2 = new CatEquipmentType();
                            equipmentV2 = catEquipmentTypeBLL.SelectEquipmentById(catFinder);

                            if (firstTimeEquip)
                            {
                                equipmentTypePOD = equipmentV2.Description;
                                firstTimeEquip = false;
                            }
                            else
                            {
                                string text = equipmentV2.Description;
                                if (equipmentTypePOD != text)
                                {
                                    equipmentTypePOD = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                        }
                        else
                        {
                            equipmentTypePOD = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        if (firstTimeNum)
                        {
                            equipmentNumberPOD = shEq.EquipmentNumber;
                            firstTimeNum = false;
                        }
                        else
                        {
                            string text = shEq.EquipmentNumber;
                            if (equipmentNumberPOD != text)
                            {
                                equipmentNumberPOD = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }

                        if (shEq.IdBoxType != null)
                        {
                            SqlParameter[] p = { new SqlParameter("@culture", SqlDbType.Char) };
                            p[0].Value = cultureInfo.Name;
                            DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", p).Tables[0];
                            foreach (DataRow dr in dt.Rows)
                            {
                                if (dr["IdTipoCaja"].ToString() == shEq.IdBoxType.Value.ToString())
                                {
                                    if (firstTimeBox)
                                    {
                                        boxTypePOD = dr["Descripcion"].ToString();
                                        firstTimeBox = false;
                                    }
                                    else
                                    {
                                        string text = dr["Descripcion"].ToString();
                                        if (boxTypePOD != text)
                                        {
                                            boxTypePOD = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            boxTypePOD = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                    }
                }
                // POPD dates use the same day/month/year plus HH:mm pattern and the same
                // empty-on-null rule as the PEPO dates.
                departureDate = shipmentTraficoPOPD.DepartureDate == null ? string.Empty : ((DateTime)shipmentTraficoPOPD.DepartureDate).ToString("dd/MM/yyyy") + " " + ((DateTime)shipmentTraficoPOPD.DepartureDate).ToString("HH:mm");
                ETA = shipmentTraficoPOPD.ETA == null ? string.Empty : ((DateTime)shipmentTraficoPOPD.ETA).ToString("dd/MM/yyyy") + " " + ((DateTime)shipmentTraficoPOPD.ETA).ToString("HH:mm");
                lineAirlineShipPOD = shipmentTraficoPOPD.Linea1 != null ? shipmentTraficoPOPD.Linea1 : string.Empty;
                tractorShipPlanePOD = shipmentTraficoPOPD.Linea2 != null ? shipmentTraficoPOPD.Linea2 : string.Empty;
                dateArrivalPort = shipmentTraficoPOPD.DateArrivalPort == null ? string.Empty : ((DateTime)shipmentTraficoPOPD.DateArrivalPort).ToString("dd/MM/yyyy") + " " + ((DateTime)shipmentTraficoPOPD.DateArrivalPort).ToString("HH:mm");
            
                #endregion Process Port Arrivals
            }

            //Datos Documento Origen PORT ENTRY
            int idPortEntry = portEntryBLL.ExistsPortEntryByShipmentTrafico(this.IdShipmentTrafico.Value);

            // The existence check returns a port entry id, and only a positive id counts as found;
            // otherwise received-by and goods arrival date stay empty.
            if (idPortEntry > 0)
            {
                portEntry = portEntryBLL.SelectPortEntryById(idPortEntry);

                // The receiving user is looked up by login and the first match's name is used; no
                // match leaves receivedBy empty.
                if (!string.IsNullOrEmpty(portEntry.IdReceivedBy))
                {
                    UserBLL UserBLL = new UserBLL(login);
                    UserFinder UserFinder = new UserFinder();
                    UserFinder.Login = portEntry.IdReceivedBy;
                    IList<User> lst = UserBLL.SelectByLogin(UserFinder);
                    if (lst.Count > 0)
                    {
                        receivedBy = lst[0].Name;
                    }   
                }

                // The goods arrival date is formatted like the other dates and is empty when
                // unset.
                goodsArrivalDate = portEntry.ArrivalDate == null ? string.Empty : ((DateTime)portEntry.ArrivalDate).ToString("dd/MM/yyyy") + " " + ((DateTime)portEntry.ArrivalDate).ToString("HH:mm");
            }

            //PDA FD            
            #region Process PDA
            LstFinalDestination = shipmentTraficoPDADFBLL.SelectFinalDestinationByIdShipment(this.IdShipmentTrafico.Value);

            // Final destinations: none gives empty, one is used as is, and several collapse to the
            // marker unless all are equal. Example: X, X, X gives X; X, Y, X gives the marker.
            if (LstFinalDestination.Count == 1)
            {
                finalDestination = LstFinalDestination[0];
            }
            else
            {
                if (LstFinalDestination.Count > 1)
                {
                    bool firstTime = true;

                    foreach (string item in LstFinalDestination)
                    {
                        if (firstTime)
                        {
                            finalDestination = item;
                            firstTime = false;
                        }
                        else
                        {
                            string text = item;
                            if (finalDestination != text)
                            {
                                finalDestination = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }
                    }
                }
                else
                {
                    finalDestination = string.Empty;
                }
            }
            #endregion Process PDA

            //PDA Received
            #region PDA Received

            IList<ShipmentTraficoPDADF> pdaslist = shipmentTraficoPDADFBLL.SelectPDADFByIdShipmentTrafico(this.IdShipmentTrafico.Value);
            // A single PDADF record shows a received date only when it has a receipt date and the
            // receipt-date query then returns exactly one date; otherwise the text is empty.
            if (pdaslist.Count == 1)
            {
                if ((pdaslist[0].ReceiptDate) == null)
                {
                    receivedDate = string.Empty;
                }
                else
                {
                    lstPDAReceivedDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(this.IdShipmentTrafico.Value);
                    if (lstPDAReceivedDates.Count == 1)
                    {
                        receivedDate = lstPDAReceivedDates[0].ToString("dd/MM/yyyy") + " " + lstPDAReceivedDates[0].ToString("HH:mm");
                    }
                    else
                    {
                        receivedDate = string.Empty;
                    } 
                }
            }
            else if (pdaslist.Count > 1)
            {
                // With several records, any one lacking a receipt date means not every record has
                // been received.
                bool hasNull = false;
                foreach(ShipmentTraficoPDADF pda in pdaslist)
                {
                    if ((pda.ReceiptDate) == null)
                    {
                        hasNull = true;
                    }
                }

                // Partly received: if the receipt-date query returns at least one date the marker
                // is shown, otherwise the text stays empty. Example: three records, one dated and
                // two not, give the marker.
                if (hasNull)
                {
                    lstPDAReceivedDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(this.IdShipmentTrafico.Value);
                    if (lstPDAReceivedDates.Count >= 1)
                    {
                        receivedDate = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }
                    else
                    {
                        receivedDate = string.Empty;
                    } 
                }
                else
                {
                    // All records received: more than one returned date gives the marker,
                    // otherwise the first returned date is formatted.
                    lstPDAReceivedDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(this.IdShipmentTrafico.Value);

                    if (lstPDAReceivedDates.Count > 1)
                    {
                        receivedDate = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }
                    else
                    {
                        receivedDate = lstPDAReceivedDates[0].ToString("dd/MM/yyyy") + " " + lstPDAReceivedDates[0].ToString("HH:mm");
                    }
                }
            }
            else
            {
                // No PDADF records at all leave the received date empty.
                receivedDate = string.Empty;
            }

            #endregion PDA Received

            // All placeholders are written only after every lookup above has run, so an exception
            // earlier in the method leaves none of this method's values set.
            replacements.Set("#UserName#", UserIDBrick.Name);
            replacements.Set("#CreationDate#", shipment.CreatedDate.ToString("dd/MM/yyyy") + " " + shipment.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
            replacements.Set("#DocumentNumber#", shipment.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipment.IdShipmentTrafico, shipment.IdCompany));

            //Port Employee Error
            replacements.Set("#ShipmentDate#", shipmentDate);
            // PEPO values fill these keys; the ones paralleling a POPD field carry the PEPOS
            // suffix.
            replacements.Set("#ShippingPoint#", shippingPoint);
            replacements.Set("#Carrier#", carrier);
            replacements.Set("#TransportTypePEPOS#", transportType);
            replacements.Set("#Bulks#", bulkPO);
            replacements.Set("#BLHouse#", blHouseGuide);
            replacements.Set("#BLMaster#", blMasterGuide);
            replacements.Set("#OriginPortDeparture#", originPort);            
            replacements.Set("#LineAirlineShipPEPOS#", lineAirlineShip);
            replacements.Set("#TractorShipPlanePEPOS#", tractorShipPlane);
            replacements.Set("#CargoTypePEPOS#", cargoType);
            replacements.Set("#EquipmentTypePEPOS#", equipmentType);           
            replacements.Set("#EquipmentNumberPEPOS#", equipmentNumber);
            replacements.Set("#BoxTypePEPOS#", boxType);
            replacements.Set("#ArrivalDatePOS#", arrivalDate);

            //Port Employee Arrival
            replacements.Set("#DepartureDatePOS#", departureDate);
            // POPD values fill the keys with the POSPDA suffix where they parallel a PEPO key,
            // plus #DepartureDatePOS#, #ETA# and #DestArrivalPort#.
            replacements.Set("#TransportTypePOSPDA#", transportTypePOD);           
            replacements.Set("#CargoTypePOSPDA#", cargoTypePOD);
            replacements.Set("#EquipmentTypePOSPDA#", equipmentTypePOD);
            replacements.Set("#EquipmentNumberPOSPDA#", equipmentNumberPOD);
            replacements.Set("#BoxTypePOSPDA#", boxTypePOD);
            replacements.Set("#ETA#", ETA);
            replacements.Set("#DestArrivalPort#", destinationPort);            
            replacements.Set("#LineAirlineShipPOSPDA#", lineAirlineShipPOD);
            replacements.Set("#TractorShipPlanePOSPDA#", tractorShipPlanePOD);
            replacements.Set("#ArrivalDatePOSPDA#", dateArrivalPort);

            //Port Entry
            replacements.Set("#GoodsArrivalDate#", goodsArrivalDate);
            // receivedBy comes from the port entry, not from the PDADF records that supply
            // #ReceivedDate#.
            replacements.Set("#ReceivedBy#", receivedBy);

            //PDA FD Error
            replacements.Set("#ReceivedDate#", receivedDate);
            // The final destination text holds the merged PDADF destination, empty when the
            // shipment has none.
            replacements.Set("#FinalDestination#", finalDestination);
        }
        #endregion Methods
    }
}
