/*
 * Builds every placeholder value for the shipment status partially delivered notification from the
 * shipment in IdShipmentTrafico. FillReplacements loads the shipment, then its PEPO and POPD
 * records with their equipment rows, any port entry linked to the shipment, and its PDADF final
 * destination and receipt data, turning each into a display string. Every string starts empty, so
 * a missing record or a null field leaves its placeholder blank. Where several rows disagree, the
 * value becomes the VariosForStatus resource in double quotes. All placeholders are written
 * together at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Clase para obtener la informacion del evento Shipment status - Partially delivered.
    /// </summary>
    public class ShipmentStatusPartiallyDelivered : BusinessEventRuntime
    {
        /// <summary>
        /// Shipment the event refers to. GetDocumentIdentifier returns null while it is unset, and
        /// FillReplacements reads its Value in many places, so it must be set before filling.
        /// </summary>
        public int? IdShipmentTrafico;

        /// <summary>
        /// Returns an identifier that carries only the shipment id, or null when no id has been
        /// set.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico != null)
            {
                return new DocumentIdentifier
                {
                    IdShipmentTrafico = IdShipmentTrafico.Value
                };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the shipment and its related records one after another and ends with one
        /// replacements.Set call per placeholder. Every intermediate value is a local string.
        /// </summary>
        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            // Takes the login from LoginInfo.CurrentLoginInfo, and every BLL object below is built
            // with it.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(loginInfo);
            ShipmentOfTraficoBLL shipmentOfTraficoBLL = new ShipmentOfTraficoBLL(loginInfo);
            ShipmentOfTrafico shipmentOfTrafico = new ShipmentOfTrafico();
            ShipmentTraficoPEPOBLL shipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(loginInfo);
            ShipmentTraficoPEPO shipmentTraficoPEPO = new ShipmentTraficoPEPO();
            ShipmentTraficoPOPDBLL shipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(loginInfo);
            ShipmentTraficoPOPD shipmentTraficoPOPD = new ShipmentTraficoPOPD();
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(loginInfo);
            ShipmentTransportTypeBLL shipmentTransportTypeBLL = new ShipmentTransportTypeBLL(loginInfo);
            ShipmentTransportType shipmentTransportType = new ShipmentTransportType();
            ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(loginInfo);
            IList<ShipmentEquipment> equipment = new List<ShipmentEquipment>();
            CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
            EntidadBLL entidadBLL = new EntidadBLL(loginInfo);
            OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(loginInfo);
            ObjectWS objectWS = new ObjectWS();
            Ubicacion ubicacion = new Ubicacion();
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            user = userBLL.Select(loginInfo.Login);
            PortEntryBLL portEntryBLL = new PortEntryBLL(loginInfo);
            PortEntry portEntry = new PortEntry();
            // Each placeholder string starts as string.Empty rather than null. Any branch that
            // does not run therefore yields an empty placeholder.
            string shippingPoint = string.Empty;
            string originPort = string.Empty;
            string destPort = string.Empty;
            string finalDest = string.Empty;
            string shpDate = string.Empty;
            string carrier = string.Empty;
            string bulk = string.Empty;
            string transportationType = string.Empty;
            string cargoType = string.Empty;
            string eqType = string.Empty;
            string eqNumber = string.Empty;
            string boxType = string.Empty;
            string blHouse = string.Empty;
            string blMaster = string.Empty;
            string AirLnSP = string.Empty;
            string TractSP = string.Empty;
            string arrDatePOS = string.Empty;
            string depDatePOS = string.Empty;
            string transportationTypeSP = string.Empty;
            string depDatePOSPDA = string.Empty;
            string cargoTypeSP = string.Empty;
            string eqTypeSP = string.Empty;
            string boxTypeSP = string.Empty;
            string arrDatePOSPDA = string.Empty;
            string airlines = string.Empty;
            string tractor = string.Empty;
            string eta = string.Empty;
            string goodsArrDate = string.Empty;
            string receivedBy = string.Empty;
            string receivedDate = string.Empty;
            // Picks the lookup culture from the session. Any "culture" value containing "en", for
            // example "en-GB", maps to en-US, and anything else, for example "fr", maps to es-MX.
            // This needs a current HttpContext with a "culture" session entry. info.Name is then
            // passed to every catalog lookup below, so descriptions come back in that language.
            string culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            CultureInfo info = CultureInfo.CreateSpecificCulture(culture);
            ShipmentTrafico Ship = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            // PEPO and POPD are each fetched by the shipment id and may be null. Each one is
            // checked before use below.
            shipmentTraficoPEPO = shipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            shipmentTraficoPOPD = shipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);
            ubicacion.IdUbicacion = Ship.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);


            // When IdShipmentOf is null, shipmentOfTrafico stays the empty instance created above.
            // #ShipmentOf# then receives that instance's default ShipmentOf.
            if (Ship.IdShipmentOf != null)
                shipmentOfTrafico = shipmentOfTraficoBLL.SelectShipmentOfById(Ship.IdShipmentOf.Value);
            if (shipmentTraficoPEPO != null)
            {
                if (shipmentTraficoPEPO.IdShippingPoint != null)
                {
                    // GetOrigenDestino turns a location id into an object whose Value is the
                    // display text. shippingPoint and originPort reuse the same objectWS variable.
                    objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdShippingPoint.Value);
                    shippingPoint = objectWS.Value;
                }
                if (shipmentTraficoPEPO.IdOriginPort != null)
                {
                    objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdOriginPort.Value);
                    originPort = objectWS.Value;
                }

                // Dates are written as day/month/year followed by the 24-hour time, joined by a
                // space. A null date gives an empty string.
                shpDate = shipmentTraficoPEPO.ShipmentDate != null ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : string.Empty;
                bulk = shipmentTraficoPEPO.Bulks != null ? shipmentTraficoPEPO.Bulks.Value.ToString() : string.Empty;
                blHouse = (shipmentTraficoPEPO.BLHouseGuide != null) ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;
                blMaster = (shipmentTraficoPEPO.BLMasterGuide != null) ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;
                AirLnSP = (shipmentTraficoPEPO.Linea1 != null) ? shipmentTraficoPEPO.Linea1 : string.Empty;
                TractSP = (shipmentTraficoPEPO.Linea2 != null) ? shipmentTraficoPEPO.Linea2 : string.Empty;
                arrDatePOS = shipmentTraficoPEPO.ArrivalPOSDate != null ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;

                // A carrier id wins and is resolved to the entity's business name. The free-text
                // CarrierName is used only when there is no id, and if it is empty too, carrier
                // stays blank.
                if (shipmentTraficoPEPO.IdCarrier != null)
                    carrier = entidadBLL.SelectRazonSocialByIdEntidad(shipmentTraficoPEPO.IdCarrier.Value);
                else if (!string.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                    carrier = shipmentTraficoPEPO.CarrierName;
                if (shipmentTraficoPEPO.IdShipmentTransportType != null)
                {
                    shipmentTransportType.Culture = info.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    transportationType = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }
                // Equipment rows for the PEPO record choose one of three cases. Exactly one row
                // copies its values, more than one row merges them, and zero rows leave cargo,
                // equipment and box fields empty.
                equipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);

                if (equipment.Count == 1)
                {
                    if (equipment[0].IdCargoType != null)
                    {
                        // The cargo type id is resolved through the ChargeType catalog in the
                        // selected culture.
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                        chargeType.Culture = info.Name;
                        chargeType.IdChargeType = equipment[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoType = chargeType.Description;
                    }
                    if (equipment[0].IdEquipmentType != null)
                    {
                        finder.Culture = info.Name;
                        finder.IdCatalog = equipment[0].IdEquipmentType.Value;
                        CatEquipmentType catEquipmentType = new CatEquipmentType();
                        catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(finder);
                        eqType = catEquipmentType.Description;
                    }
                    eqNumber = equipment[0].EquipmentNumber;
                    if (equipment[0].IdBoxType != null)
                    {
                        // Box type text is found by calling ST_ConsultarTiposCaja with the culture
                        // and scanning all returned rows for an IdTipoCaja equal to the row's
                        // IdBoxType, compared as strings. No match leaves boxType empty. Several
                        // matches leave the last one.
                        SqlParameter[] @params = new SqlParameter[1];
                        @params[0] = new SqlParameter("@culture", SqlDbType.Char);
                        @params[0].Value = info.Name;
                        DataSet ds = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", @params);
                        DataTable dtBox = ds.Tables[0];
                        foreach (DataRow dr in dtBox.Rows)
                        {
                            if (dr["IdTipoCaja"].ToString() == equipment[0].IdBoxType.Value.ToString())
                                boxType = dr["Descripcion"].ToString();
                        }
                    }
                }
                else if (equipment.Count > 1)
                {
                    // Merges several equipment rows. b1 to b4 mark whether a first value has been
                    // taken for cargo type, equipment type, equipment number and box type. The
                    // first value is kept, and a later value that differs turns the field into the
                    // quoted VariosForStatus text. For example, cargo descriptions A, A keep A,
                    // while A, B become the quoted text.
                    bool b1 = true, b2 = true, b3 = true, b4 = true;
                    foreach (ShipmentEquipment x in equipment)
                    {
                        ShipmentEquipment equipo = x;
                        if (equipo.IdCargoType != null)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                            chargeType.Culture = info.Name;
                            chargeType.IdChargeType = equipo.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (b1)
                            {
                                cargoType = chargeType.Description;
                                b1 = false;
                            }
                            else
                            {
                                string var = chargeType.Description;
                                if (cargoType != var)
                                {
                                    // Adding the char '"' to the resource string yields that text
                                    // wrapped in double quotes, the form used for every "various"
                                    // value in this method.
                                    cargoType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                        }
                        else
                        {
                            // A row without a cargo type id marks the cargo type as various, even
                            // if the other rows agree.
                            cargoType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                        if (equipo.IdEquipmentType != null)
                        {
                            finder.Culture = info.Name;
                            finder.IdCatalog = equipo.IdEquipmentType.Value;
                            CatEquipmentType catEquipmentType = new CatEquipmentType();
                            catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(finder);
                            if (b2)
                            {
                                eqType = catEquipmentType.Description;
                                b2 = false;
                            }
                            else
                            {
                                string var = catEquipmentType.Description;
                                if (eqType != var)
                                {
                                    eqType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                        }
                        else
                        {
                            eqType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                        // The equipment number has no null branch. Numbers are compared as plain
                        // strings, so two null numbers count as equal.
                        if (b3)
                        {
                            eqNumber = equipo.EquipmentNumber;
                            b3 = false;
                        }
                        else
                        {
                            string var = equipo.EquipmentNumber;
                            if (eqNumber != var)
                            {
                                eqNumber = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }
                        if (equipo.IdBoxType != null)
                        {
                            // The box type stored procedure runs once for each equipment row that
                            // has a box id.
                            SqlParameter[] @params = new SqlParameter[1];
                            @params[0] = new SqlParameter("@culture", SqlDbType.Char);
                            @params[0].Value = info.Name;
                            DataSet ds = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", @params);
                            DataTable dtBox = ds.Tables[0];
                            foreach (DataRow dr in dtBox.Rows)
                            {
                                if (dr["IdTipoCaja"].ToString() == equipo.IdBoxType.Value.ToString())
                                {
                                    // b4 flips only when a catalog row matches, so a box id that
                                    // is missing from the catalog adds nothing to the comparison.
                                    if (b4)
                                    {
                                        boxType = dr["Descripcion"].ToString();
                                        b4 = false;
                                    }
                                    else
                                    {
                                        string var = dr["Descripcion"].ToString();
                                        if (boxType != var)
                                        {
                                            boxType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A row without a box type id marks the box type as various.
                            boxType = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                    }
                }
            }
            // The POPD block mirrors the PEPO block but writes the *SP variables, which feed the
            // POSPDA placeholders. It also reads the destination port, departure, ETA, line and
            // arrival fields.
            if (shipmentTraficoPOPD != null)
            {
                if (shipmentTraficoPOPD.IdDestinationPort != null)
                {
                    objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPOPD.IdDestinationPort.Value);
                    destPort = objectWS.Value;
                }
                if (shipmentTraficoPOPD.IdShipmentTransportType != null)
                {
                    // A fresh ShipmentTransportType is created so this lookup does not reuse the
                    // instance already filled by the PEPO lookup.
                    shipmentTransportType = new ShipmentTransportType();
                    shipmentTransportType.Culture = info.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
                    transportationTypeSP = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                // equipment is reassigned to the POPD rows. The PEPO list is no longer needed at
                // this point.
                equipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);

                if (equipment.Count == 1)
                {
                    if (equipment[0].IdCargoType != null)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                        chargeType.Culture = info.Name;
                        chargeType.IdChargeType = equipment[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoTypeSP = chargeType.Description;
                    }
                    if (equipment[0].IdEquipmentType != null)
                    {
                        finder.Culture = info.Name;
                        finder.IdCatalog = equipment[0].IdEquipmentType.Value;
                        CatEquipmentType catEquipmentType = new CatEquipmentType();
                        catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(finder);
                        eqTypeSP = catEquipmentType.Description;
                    }
                    // The POPD equipment number is stored in depDatePOSPDA, which is the variable
                    // written to #EquipmentNumberPOSPDA#.
                    depDatePOSPDA = equipment[0].EquipmentNumber;
                    if (equipment[0].IdBoxType != null)
                    {
                        SqlParameter[] @params = new SqlParameter[1];
                        @params[0] = new SqlParameter("@culture", SqlDbType.Char);
                        @params[0].Value = info.Name;
                        DataSet ds = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", @params);
                        DataTable dtBox = ds.Tables[0];
                        foreach (DataRow dr in dtBox.Rows)
                        {
                            if (dr["IdTipoCaja"].ToString() == equipment[0].IdBoxType.Value.ToString())
                                boxTypeSP = dr["Descripcion"].ToString();
                        }
                    }
                }
                else if (equipment.Count > 1)
                {
                    // Uses the same first-value and differing-value merge as the PEPO loop, with
                    // its own fresh flags, applied to the *SP variables.
                    bool b1 = true, b2 = true, b3 = true, b4 = true;
                    foreach (ShipmentEquipment equipment_loopVariable in equipment)
                    {
                        ShipmentEquipment equipo = equipment_loopVariable;
                        if (equipo.IdCargoType != null)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                            chargeType.Culture = info.Name;
                            chargeType.IdChargeType = equipo.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (b1)
                            {
                                cargoTypeSP = chargeType.Description;
                                b1 = false;
                            }
                            else
                            {
                                string var = chargeType.Description;
                                if (cargoTypeSP != var)
                                {
                                    cargoTypeSP = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                        }
                        else
                        {
                            cargoTypeSP = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                        if (equipo.IdEquipmentType != null)
                        {
                            finder.Culture = info.Name;
                            finder.IdCatalog = equipo.IdEquipmentType.Value;
                            CatEquipmentType catEquipmentType = new CatEquipmentType();
                            catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(finder);
                            if (b2)
                            {
                                eqTypeSP = catEquipmentType.Description;
                                b2 = false;
                            }
                            else
                            {
                                string var = catEquipmentType.Description;
                                if (eqTypeSP != var)
                                {
                                    eqTypeSP = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                        }
                        else
                        {
                            eqTypeSP = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                        if (b3)
                        {
                            // As in the single-row case, the merged POPD equipment number goes
                            // into depDatePOSPDA.
                            depDatePOSPDA = equipo.EquipmentNumber;
                            b3 = false;
                        }
                        else
                        {
                            string var = equipo.EquipmentNumber;
                            if (depDatePOSPDA != var)
                            {
                                depDatePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }
                        if (equipo.IdBoxType != null)
                        {
                            SqlParameter[] @params = new SqlParameter[1];
                            @params[0] = new SqlParameter("@culture", SqlDbType.Char);
                            @params[0].Value = info.Name;
                            DataSet ds = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", @params);
                            DataTable dtBox = ds.Tables[0];
                            foreach (DataRow dr in dtBox.Rows)
                            {
                                if (dr["IdTipoCaja"].ToString() == equipo.IdBoxType.Value.ToString())
                                {
                                    if (b4)
                                    {
                                        boxTypeSP = dr["Descripcion"].ToString();
                                        b4 = false;
                                    }
                                    else
                                    {
                                        string var = dr["Descripcion"].ToString();
                                        if (boxTypeSP != var)
                                        {
                                            boxTypeSP = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            boxTypeSP = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                    }
                }
                // DepartureDate, ETA and DateArrivalPort use the same day/month/year time format.
                // Each gives an empty string when null.
                depDatePOS = shipmentTraficoPOPD.DepartureDate != null ? shipmentTraficoPOPD.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty;
                eta = shipmentTraficoPOPD.ETA != null ? shipmentTraficoPOPD.ETA.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.ETA.Value.ToString("HH:mm") : string.Empty;
                // Linea1 and Linea2 of the POPD record feed the airline and tractor placeholders
                // for the POSPDA leg.
                airlines = (shipmentTraficoPOPD.Linea1 != null) ? shipmentTraficoPOPD.Linea1 : string.Empty;
                tractor = (shipmentTraficoPOPD.Linea2 != null) ? shipmentTraficoPOPD.Linea2 : string.Empty;
                arrDatePOSPDA = shipmentTraficoPOPD.DateArrivalPort != null ? shipmentTraficoPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;
            }
            // ExistsPortEntryByShipmentTrafico returns a port entry id. Only a value above zero
            // loads the entry, so zero or less leaves receivedBy and goodsArrDate empty.
            int idPortEntry = portEntryBLL.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);
            if (idPortEntry > 0)
            {
                portEntry = portEntryBLL.SelectPortEntryById(idPortEntry);
                // IdReceivedBy holds a login. The user is searched by that login, and only the
                // first match's name is used. No match leaves receivedBy blank.
                if (!string.IsNullOrEmpty(portEntry.IdReceivedBy))
                {
                    UserBLL userForEntradaBLL = new UserBLL(loginInfo);
                    UserFinder userEntGalFind = new UserFinder();
                    userEntGalFind.Login = portEntry.IdReceivedBy;
                    IList<User> userEntGal = userForEntradaBLL.SelectByLogin(userEntGalFind); ;
                    if (userEntGal.Count > 0)
                        receivedBy = userEntGal[0].Name;
                }

                goodsArrDate = portEntry.ArrivalDate != null ? portEntry.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + portEntry.ArrivalDate.Value.ToString("HH:mm") : string.Empty;
            }
            // The final destination is the single value when there is one, and empty when there
            // are none. Several values collapse to the shared value or to the quoted various text.
            IList<string> destinations = shipmentTraficoPDADFBLL.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);

            if (destinations.Count == 1)
            {
                finalDest = destinations[0];
            }
            else if (destinations.Count > 1)
            {
                /// Preguntar si todas las PDAs tienen la misma Destino Final
                bool flagFinalDest = true;
                foreach (string x in destinations)
                {
                    if (flagFinalDest)
                    {
                        finalDest = x;
                        flagFinalDest = false;
                    }
                    else
                    {
                        string var = x;
                        if (finalDest != var)
                        {
                            finalDest = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                    }
                }
            }
            else
            {
                finalDest = string.Empty;
            }

            // Received date logic for the PDADF rows. With one row, a null ReceiptDate gives
            // empty, and otherwise exactly one queried receipt date is formatted. With several
            // rows, any null ReceiptDate gives the quoted various text if any receipt date exists,
            // or empty if none does. When no row is null, more than one queried date gives
            // various, and otherwise the first date is used.
            IList<ShipmentTraficoPDADF> AllPDADF = shipmentTraficoPDADFBLL.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);

            if (AllPDADF.Count == 1)
            {
                if (AllPDADF[0].ReceiptDate == null)
                {
                    receivedDate = string.Empty;
                }
                else
                {
                    IList<DateTime> receiveDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    // Anything other than exactly one returned date leaves the single-row case
                    // empty.
                    if (receiveDates.Count == 1)
                    {
                        receivedDate = receiveDates[0].ToString("dd/MM/yyyy") + " " + receiveDates[0].ToString("HH:mm");
                    }
                    else
                    {
                        receivedDate = string.Empty;
                    }
                }
            }
            else if (AllPDADF.Count > 1)
            {
                // existenNull becomes true if at least one row still has no receipt date. For
                // example, three rows with two dates set give true, and the result is the quoted
                // various text.
                bool existenNull = false;
                foreach (ShipmentTraficoPDADF x in AllPDADF)
                {
                    if (x.ReceiptDate == null)
                    {
                        existenNull = true;
                    }
                }
                if (existenNull)
                {
                    IList<DateTime> receiveDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (receiveDates.Count >= 1)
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
                    IList<DateTime> receiveDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (receiveDates.Count > 1)
                    {
                        receivedDate = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }
                    else
                    {
                        // This branch reads receiveDates[0] and relies on the query returning at
                        // least one date when every row has a ReceiptDate.
                        receivedDate = receiveDates[0].ToString("dd/MM/yyyy") + " " + receiveDates[0].ToString("HH:mm");
                    }
                }
            }
            else
            {
                receivedDate = string.Empty;
            }

            // Writes each collected value to its placeholder. The shipment creation date uses the
            // same date and time format, and the document link is built from the shipment id and
            // company.
            replacements.Set("#UserName#", user.Name);
            replacements.Set("#CreationDate#", Ship.CreatedDate.ToString("dd/MM/yyyy") + " " + Ship.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
            replacements.Set("#DocumentNumber#", Ship.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(Ship.IdShipmentTrafico, Ship.IdCompany));
            replacements.Set("#ShipmentDate#", shpDate);
            replacements.Set("#ShippingPoint#", shippingPoint);
            replacements.Set("#Carrier#", carrier);
            replacements.Set("#TransportTypePEPOS#", transportationType);
            replacements.Set("#Bulks#", bulk);
            replacements.Set("#BLHouse#", blHouse);
            replacements.Set("#BLMaster#", blMaster);
            replacements.Set("#OriginPortDeparture#", originPort);
            replacements.Set("#LineAirlineShipPEPOS#", AirLnSP);
            replacements.Set("#TractorShipPlanePEPOS#", TractSP);
            // The PEPO equipment values are written here. Each is empty, a single row's value, a
            // shared value, or the quoted various text.
            replacements.Set("#CargoTypePEPOS#", cargoType);
            replacements.Set("#EquipmentTypePEPOS#", eqType);
            replacements.Set("#EquipmentNumberPEPOS#", eqNumber);
            replacements.Set("#BoxTypePEPOS#", boxType);
            replacements.Set("#ArrivalDatePOS#", arrDatePOS);
            replacements.Set("#DepartureDatePOS#", depDatePOS);
            replacements.Set("#TransportTypePOSPDA#", transportationTypeSP);
            replacements.Set("#CargoTypePOSPDA#", cargoTypeSP);
            replacements.Set("#EquipmentTypePOSPDA#", eqTypeSP);
            replacements.Set("#EquipmentNumberPOSPDA#", depDatePOSPDA);
            replacements.Set("#BoxTypePOSPDA#", boxTypeSP);
            replacements.Set("#ETA#", eta);
            replacements.Set("#DestArrivalPort#", destPort);
            replacements.Set("#LineAirlineShipPOSPDA#", airlines);
            replacements.Set("#TractorShipPlanePOSPDA#", tractor);
            replacements.Set("#ArrivalDatePOSPDA#", arrDatePOSPDA);
            // These three placeholders come from the port entry and PDADF data collected above.
            replacements.Set("#GoodsArrivalDate#", goodsArrDate);
            replacements.Set("#ReceivedBy#", receivedBy);
            replacements.Set("#ReceivedDate#", receivedDate);
            replacements.Set("#FinalDestination#", finalDest);

        }
    }
}
