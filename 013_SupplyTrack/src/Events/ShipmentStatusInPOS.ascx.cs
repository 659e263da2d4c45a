/*
 * Builds the placeholder values for a shipment status notification by loading a tracking shipment
 * by IdShipmentTrafico and collecting display text from many business-layer lookups.
 * GetDocumentIdentifier wraps the id for the event framework and returns null when the id is
 * unset. FillReplacements reads IdShipmentTrafico.Value, so it needs the id to be set. It reads
 * the shipment header, the PEPO segment, the POPD segment, any port entry and the PDADF rows into
 * local strings that start empty. Equipment details, final destinations and receipt dates reduce
 * several records to one value, or to the quoted VariosForStatus resource text when the records
 * disagree, and all placeholders are written together at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MbUtils.Enum;
using SupplyTrack.Tools;
using SupplyTrack.Objects;

using SupplyTrack.BLL;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.Script.Serialization;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Business event for Shipment Tráfico POS
    /// </summary>
    public class ShipmentStatusInPOS : BusinessEventRuntime
    {
        #region Properties

        /// <summary>
        /// Id of the shipment this event reports on. While it is null, GetDocumentIdentifier
        /// returns null, and FillReplacements cannot run because it reads .Value.
        /// </summary>
        public int? IdShipmentTrafico;

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the document identifier, implementation particular to this business event
        /// </summary>
        /// <returns></returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // An identifier is built only when an id was assigned, so callers of this method must
            // handle a null result.
            if (IdShipmentTrafico.HasValue)
                return new DocumentIdentifier()
                    {
                        IdShipmentTrafico = IdShipmentTrafico.Value
                    };
            else
                return null;
        }

        /// <summary>
        /// Fills the replacements, implementation particular to this business event
        /// </summary>
        /// <param name="replacements">The replacements.</param>
        /// <param name="required">The required.</param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // The login comes from LoginInfo.CurrentLoginInfo, and this one object is passed to
            // every business object below. Its Login also selects the user whose Name fills
            // #UserName#.
            LoginInfo currentLoginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(currentLoginInfo);
            ShipmentOfTraficoBLL shipmentOfTraficoBLL = new ShipmentOfTraficoBLL(currentLoginInfo);
            // These new instances act as defaults. shipmentOfTrafico keeps this empty object when
            // the shipment has no IdShipmentOf. The PEPO and POPD objects are replaced by the
            // lookups further down and can become null there.
            ShipmentOfTrafico shipmentOfTrafico = new ShipmentOfTrafico();
            ShipmentTraficoPEPOBLL shipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(currentLoginInfo);
            ShipmentTraficoPEPO shipmentTraficoPEPO = new ShipmentTraficoPEPO();
            ShipmentTraficoPOPDBLL shipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(currentLoginInfo);
            ShipmentTraficoPOPD shipmentTraficoPOPD = new ShipmentTraficoPOPD();
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(currentLoginInfo);
            ShipmentTransportTypeBLL shipmentTransportTypeBLL = new ShipmentTransportTypeBLL(currentLoginInfo);
            ShipmentTransportType shipmentTransportType = new ShipmentTransportType();
            ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(currentLoginInfo);
            // Holds the equipment rows of whichever segment is being processed. It is reassigned
            // for the PEPO segment and again for the POPD segment.
            IList<ShipmentEquipment> shipmentEquipment = new List<ShipmentEquipment>();
            CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(currentLoginInfo);
            // One CatalogFinder is shared by every equipment-type lookup. Each use sets both
            // Culture and IdCatalog before the call, so no value carries over from an earlier
            // lookup.
            CatalogFinder catalog = new CatalogFinder();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(currentLoginInfo);
            EntidadBLL entidadBLL = new EntidadBLL(currentLoginInfo);
            OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(currentLoginInfo);
            // Reused for every origin/destination lookup, and only its Value is read, right after
            // each call.
            ObjectWS origenDestino = new ObjectWS();
            Ubicacion ubicacion = new Ubicacion();
            UserBLL userBLL = new UserBLL(currentLoginInfo);
            User user = new User();
            user = userBLL.Select(currentLoginInfo.Login);
            PortEntryBLL portEntryBLL = new PortEntryBLL(currentLoginInfo);
            PortEntry portEntry = new PortEntry();


            // Every displayed field starts as an empty string, so a missing segment, id or record
            // gives an empty placeholder instead of a null.
            string shippingPointD = string.Empty;
            string originPortDepartureD = string.Empty;
            string destArrivalPort = string.Empty;
            string finalDestination = string.Empty;
            string shipmentDate = string.Empty;
            string bulks = string.Empty;
            string carrier = string.Empty;
            string blHouse = string.Empty;
            string blMaster = string.Empty;
            string lineAirlineShipPEPOS = string.Empty;
            string tractorShipPlanePEPOS = string.Empty;
            string transportTypePEPOS = string.Empty;
            string cargoTypePEPOS = string.Empty;
            string equipmentTypePEPOS = string.Empty;
            string boxTypePEPOS = string.Empty;
            string equipmentNumberPEPOS = string.Empty;
            // arrivalDatePOS is filled from the PEPO segment. departureDatePOS, despite the same
            // suffix, is filled from the POPD segment.
            string arrivalDatePOS = string.Empty;
            string departureDatePOS = string.Empty;
            string transportTypePOSPDA = string.Empty;
            string cargoTypePOSPDA = string.Empty;
            string equipmentTypePOSPDA = string.Empty;
            string boxTypePOSPDA = string.Empty;
            string equipmentNumberPOSPDA = string.Empty;
            string eta = string.Empty;
            string destArrivalPORT = string.Empty;
            string lineAirlineShipPOSPDA = string.Empty;
            string tractorShipPlanePOSPDA = string.Empty;
            string arrivalDatePOSPDA = string.Empty;
            string goodsArrivalDate = string.Empty;
            string receivedBy = string.Empty;
            string receivedDate = string.Empty;
            // Results of the receipt-date and final-destination queries. The last two steps reduce
            // each of these lists to a single display string.
            IList<DateTime> dates = new List<DateTime>();
            IList<string> destinations = new List<string>();

            // Requires a "culture" entry in the session. Any value containing "en", such as
            // "en-GB", selects en-US, and anything else, such as "es", selects es-MX.
            string cultureName = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            // The culture's Name ("en-US" or "es-MX") is passed to every charge-type,
            // transport-type, equipment-type and box-type lookup. The date strings below do not
            // use it: ToString with a custom format follows the current thread culture, including
            // the separator printed for each '/'.
            CultureInfo culture = CultureInfo.CreateSpecificCulture(cultureName);

            // The header must exist, because its CreatedDate, TrackingNumber, IdShipmentTrafico
            // and IdCompany are read at the end without a check. The PEPO and POPD segments are
            // looked up by the same shipment id, and either can be null.
            Objects.ShipmentTrafico shipmentTrafico = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            shipmentTraficoPEPO = shipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            shipmentTraficoPOPD = shipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);

            //Se obtiene el nombre de la locacion origen.
            ubicacion.IdUbicacion = shipmentTrafico.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

            // Without an IdShipmentOf, the empty instance created above is what supplies
            // #ShipmentOf#.
            if (shipmentTrafico.IdShipmentOf.HasValue)
                shipmentOfTrafico = shipmentOfTraficoBLL.SelectShipmentOfById(shipmentTrafico.IdShipmentOf.Value);

            // All PEPOS fields, plus shipping point, origin port, shipment date, bulks, BL guides,
            // carrier and arrivalDatePOS, come from this segment. When no PEPO row exists they all
            // stay empty strings.
            if (shipmentTraficoPEPO != null)
            {
                if (shipmentTraficoPEPO.IdShippingPoint.HasValue)
                {
                    // GetOrigenDestino turns a location id into an object whose Value is the
                    // display text. The shipping point and the origin port use the same lookup
                    // with different ids.
                    origenDestino = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdShippingPoint.Value);
                    shippingPointD = origenDestino.Value;
                }
                if (shipmentTraficoPEPO.IdOriginPort.HasValue)
                {
                    origenDestino = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdOriginPort.Value);
                    originPortDepartureD = origenDestino.Value;
                }
                // A date is shown as day/month/year followed by 24-hour time. For example, day 5
                // of month 3 at 14:07 becomes 05/03 plus the four-digit year and then 14:07. A
                // null date gives an empty string.
                shipmentDate = shipmentTraficoPEPO.ShipmentDate.HasValue ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : string.Empty;
                // Nullable numbers and null strings are turned into empty strings, so every
                // placeholder gets a non-null text value.
                bulks = shipmentTraficoPEPO.Bulks.HasValue ? shipmentTraficoPEPO.Bulks.Value.ToString() : string.Empty;
                blHouse = shipmentTraficoPEPO.BLHouseGuide != null ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;
                blMaster = shipmentTraficoPEPO.BLMasterGuide != null ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;
                // Linea1 feeds the line/airline/ship placeholder and Linea2 feeds the
                // tractor/ship/plane placeholder of the PEPO segment.
                lineAirlineShipPEPOS = shipmentTraficoPEPO.Linea1 != null ? shipmentTraficoPEPO.Linea1 : string.Empty;
                tractorShipPlanePEPOS = shipmentTraficoPEPO.Linea2 != null ? shipmentTraficoPEPO.Linea2 : string.Empty;
                arrivalDatePOS = shipmentTraficoPEPO.ArrivalPOSDate.HasValue ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;

                // A linked carrier entity wins: its legal name is fetched by IdCarrier. The
                // free-text CarrierName is used only when there is no IdCarrier. When neither is
                // present, the field stays empty.
                if (shipmentTraficoPEPO.IdCarrier.HasValue)
                    carrier = entidadBLL.SelectRazonSocialByIdEntidad(shipmentTraficoPEPO.IdCarrier.Value);
                else if (!string.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                    carrier = shipmentTraficoPEPO.CarrierName;
                // Transport-type descriptions are looked up in the selected culture by filling a
                // ShipmentTransportType with Culture and id and passing it to the lookup.
                if (shipmentTraficoPEPO.IdShipmentTransportType.HasValue)
                {
                    shipmentTransportType.Culture = culture.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    transportTypePEPOS = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }
                // The number of equipment rows decides how the four equipment fields are filled.
                // No rows leaves them empty, one row is copied directly, and several rows are
                // merged so that any disagreement shows the quoted VariosForStatus text.
                shipmentEquipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);
                if (shipmentEquipment.Count == 1)
                {
                    // A single row's cargo type is resolved to its description through
                    // ChargeTypeBLL in the selected culture. A row without a cargo type leaves the
                    // field empty.
                    if (shipmentEquipment[0].IdCargoType.HasValue)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(currentLoginInfo);
                        chargeType.Culture = culture.Name;
                        chargeType.IdChargeType = shipmentEquipment[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoTypePEPOS = chargeType.Description;
                    }
                    // The equipment-type description comes from the shared catalog finder, filled
                    // with this row's id and the selected culture.
                    if (shipmentEquipment[0].IdEquipmentType.HasValue)
                    {
                        catalog.Culture = culture.Name;
                        catalog.IdCatalog = shipmentEquipment[0].IdEquipmentType.Value;
                        CatEquipmentType equipmentType = new CatEquipmentType();
                        equipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalog);
                        equipmentTypePEPOS = equipmentType.Description;
                    }
                    // The equipment number needs no lookup and is copied as stored.
                    equipmentNumberPEPOS = shipmentEquipment[0].EquipmentNumber;
                    // Box-type descriptions come from the ST_ConsultarTiposCaja stored procedure,
                    // called with the culture name as a single Char parameter. The first table of
                    // the result lists all box types.
                    if (shipmentEquipment[0].IdBoxType.HasValue)
                    {
                        SqlParameter[] param = new SqlParameter[1];
                        param[0] = new SqlParameter("@culture", SqlDbType.Char);
                        param[0].Value = culture.Name;
                        DataTable quots = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                        // Rows are matched by comparing strings, so IdBoxType 7 matches a row
                        // whose IdTipoCaja prints as "7". If several rows match, the last one
                        // wins; if none matches, the field stays empty.
                        foreach (DataRow row in quots.Rows)
                            if (row["IdTipoCaja"].ToString() == shipmentEquipment[0].IdBoxType.Value.ToString())
                                boxTypePEPOS = row["Descripcion"].ToString();
                    }
                }
                else if (shipmentEquipment.Count > 1)
                {
                    // Each flag marks that the first value of its field has not been taken yet.
                    // The first value fills the field, and any later value that differs replaces
                    // it with the quoted VariosForStatus text.
                    bool cargoType = true;
                    bool equipmentType = true;
                    bool equipmentNumber = true;
                    bool boxType = true;
                    foreach (ShipmentEquipment se in shipmentEquipment)
                    {
                        // Example: cargo descriptions A, A, B give A after the second row and the
                        // quoted marker after the third. A row without a cargo type writes the
                        // marker directly but does not clear the flag.
                        if (se.IdCargoType.HasValue)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(currentLoginInfo);
                            chargeType.Culture = culture.Name;
                            chargeType.IdChargeType = se.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (cargoType)
                            {
                                cargoTypePEPOS = chargeType.Description;
                                cargoType = false;
                            }
                            else
                            {
                                var desc = chargeType.Description;
                                if (cargoTypePEPOS != desc)
                                    cargoTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }
                        else
                            cargoTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';

                        // Equipment types follow the same first-value and disagreement rule, with
                        // one catalog lookup for each row that has an equipment type.
                        if (se.IdEquipmentType.HasValue)
                        {
                            catalog.Culture = culture.Name;
                            catalog.IdCatalog = se.IdEquipmentType.Value;
                            CatEquipmentType CatEquipmentType = new CatEquipmentType();
                            CatEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalog);
                            if (equipmentType)
                            {
                                equipmentTypePEPOS = CatEquipmentType.Description;
                                equipmentType = false;
                            }
                            else
                            {
                                var desc = CatEquipmentType.Description;
                                if (equipmentTypePEPOS != desc)
                                    equipmentTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }
                        else
                            equipmentTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';

                        // Equipment numbers are compared as plain strings. For example, X1, X1
                        // stays X1, while X1, X2 becomes the quoted marker. There is no branch for
                        // a missing number.
                        if (equipmentNumber)
                        {
                            equipmentNumberPEPOS = se.EquipmentNumber;
                            equipmentNumber = false;
                        }
                        else
                        {
                            var desc = se.EquipmentNumber;
                            if (equipmentNumberPEPOS != desc)
                                equipmentNumberPEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        // The box-type procedure runs once for each row that has a box type. Every
                        // matching catalog row then goes through the same first-value and
                        // disagreement rule.
                        if (se.IdBoxType.HasValue)
                        {
                            SqlParameter[] param = new SqlParameter[1];
                            param[0] = new SqlParameter("@culture", SqlDbType.Char);
                            param[0].Value = culture.Name;
                            DataTable quots = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                            foreach (DataRow row in quots.Rows)
                                if (row["IdTipoCaja"].ToString() == se.IdBoxType.Value.ToString())
                                {
                                    if (boxType)
                                    {
                                        boxTypePEPOS = row["Descripcion"].ToString();
                                        boxType = false;
                                    }
                                    else
                                    {
                                        var desc = row["Descripcion"].ToString();
                                        if (boxTypePEPOS != desc)
                                            boxTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                    }
                                }
                        }
                        else
                            boxTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }

                }
            }
            // The POPD segment fills the destination port, the POSPDA fields and the departure,
            // ETA and port-arrival dates. When the segment is null these stay empty.
            if (shipmentTraficoPOPD != null)
            {
                // The destination port uses the same origin/destination lookup as the PEPO ports,
                // and only its Value is kept.
                if (shipmentTraficoPOPD.IdDestinationPort.HasValue)
                {
                    origenDestino = originDestinationBLL.GetOrigenDestino(shipmentTraficoPOPD.IdDestinationPort.Value);
                    destArrivalPort = origenDestino.Value;
                }
                if (shipmentTraficoPOPD.IdShipmentTransportType.HasValue)
                {
                    // A fresh transport-type object is built for this lookup instead of reusing
                    // the one filled for the PEPO segment. Culture and id are set anew.
                    shipmentTransportType = new ShipmentTransportType();
                    shipmentTransportType.Culture = culture.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
                    transportTypePOSPDA = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }
                // The equipment rows are now those linked to the POPD segment, and they replace
                // the PEPO list held in the same variable.
                shipmentEquipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);
                // Same branches as in the PEPO segment (none, exactly one, several), with the
                // results written to the POSPDA fields.
                if (shipmentEquipment.Count == 1)
                {
                    if (shipmentEquipment[0].IdCargoType.HasValue)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(currentLoginInfo);
                        chargeType.Culture = culture.Name;
                        chargeType.IdChargeType = shipmentEquipment[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoTypePOSPDA = chargeType.Description;
                    }
                    if (shipmentEquipment[0].IdEquipmentType.HasValue)
                    {
                        catalog.Culture = culture.Name;
                        catalog.IdCatalog = shipmentEquipment[0].IdEquipmentType.Value;
                        CatEquipmentType equipmentType = new CatEquipmentType();
                        equipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalog);
                        equipmentTypePOSPDA = equipmentType.Description;
                    }
                    equipmentNumberPOSPDA = shipmentEquipment[0].EquipmentNumber;
                    if (shipmentEquipment[0].IdBoxType.HasValue)
                    {
                        // Same box-type lookup as before: the stored procedure is called with the
                        // culture name, and the last row whose IdTipoCaja string matches wins.
                        SqlParameter[] param = new SqlParameter[1];
                        param[0] = new SqlParameter("@culture", SqlDbType.Char);
                        param[0].Value = culture.Name;
                        DataTable quots = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                        foreach (DataRow row in quots.Rows)
                            if (row["IdTipoCaja"].ToString() == shipmentEquipment[0].IdBoxType.Value.ToString())
                                boxTypePOSPDA = row["Descripcion"].ToString();
                    }
                }
                else if (shipmentEquipment.Count > 1)
                {
                    // Fresh first-value flags for the POPD merge. The PEPO flags are local to
                    // their own block, so nothing carries over between the segments.
                    bool cargoType = true;
                    bool equipmentType = true;
                    bool equipmentNumber = true;
                    bool boxType = true;
                    foreach (ShipmentEquipment se in shipmentEquipment)
                    {
                        if (se.IdCargoType.HasValue)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(currentLoginInfo);
                            chargeType.Culture = culture.Name;
                            chargeType.IdChargeType = se.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (cargoType)
                            {
                                cargoTypePOSPDA = chargeType.Description;
                                cargoType = false;
                            }
                            else
                            {
                                var desc = chargeType.Description;
                                if (cargoTypePOSPDA != desc)
                                    cargoTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }
                        else
                            cargoTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';

                        // Equipment types of the POPD rows are merged with the same rule, and the
                        // shared catalog finder is refilled for each row.
                        if (se.IdEquipmentType.HasValue)
                        {
                            catalog.Culture = culture.Name;
                            catalog.IdCatalog = se.IdEquipmentType.Value;
                            CatEquipmentType CatEquipmentType = new CatEquipmentType();
                            CatEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalog);
                            if (equipmentType)
                            {
                                equipmentTypePOSPDA = CatEquipmentType.Description;
                                equipmentType = false;
                            }
                            else
                            {
                                var desc = CatEquipmentType.Description;
                                if (equipmentTypePOSPDA != desc)
                                    equipmentTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }
                        else
                            equipmentTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';

                        // POPD equipment numbers use the same plain string comparison as in the
                        // PEPO segment.
                        if (equipmentNumber)
                        {
                            equipmentNumberPOSPDA = se.EquipmentNumber;
                            equipmentNumber = false;
                        }
                        else
                        {
                            var desc = se.EquipmentNumber;
                            if (equipmentNumberPOSPDA != desc)
                                equipmentNumberPOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        // For each POPD row with a box type, the stored procedure is called again
                        // and the matching descriptions are merged into boxTypePOSPDA.
                        if (se.IdBoxType.HasValue)
                        {
                            SqlParameter[] param = new SqlParameter[1];
                            param[0] = new SqlParameter("@culture", SqlDbType.Char);
                            param[0].Value = culture.Name;
                            DataTable quots = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                            foreach (DataRow row in quots.Rows)
                                if (row["IdTipoCaja"].ToString() == se.IdBoxType.Value.ToString())
                                {
                                    if (boxType)
                                    {
                                        boxTypePOSPDA = row["Descripcion"].ToString();
                                        boxType = false;
                                    }
                                    else
                                    {
                                        var desc = row["Descripcion"].ToString();
                                        if (boxTypePOSPDA != desc)
                                            boxTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                    }
                                }
                        }
                        else
                            boxTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }
                }
                // The departure, ETA and port-arrival dates of the POPD segment use the same
                // day/month/year and 24-hour format as the PEPO dates. Null dates give empty
                // strings.
                departureDatePOS = shipmentTraficoPOPD.DepartureDate.HasValue ? shipmentTraficoPOPD.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty;
                eta = shipmentTraficoPOPD.ETA.HasValue ? shipmentTraficoPOPD.ETA.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.ETA.Value.ToString("HH:mm") : string.Empty;
                // Linea1 and Linea2 of the POPD segment feed the POSPDA line and tractor
                // placeholders, with null turned into an empty string.
                lineAirlineShipPOSPDA = shipmentTraficoPOPD.Linea1 != null ? shipmentTraficoPOPD.Linea1 : string.Empty;
                tractorShipPlanePOSPDA = shipmentTraficoPOPD.Linea2 != null ? shipmentTraficoPOPD.Linea2 : string.Empty;
                arrivalDatePOSPDA = shipmentTraficoPOPD.DateArrivalPort.HasValue ? shipmentTraficoPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;
            }

            // The lookup returns a port-entry id. Only a positive value loads the entry; zero or
            // less leaves receivedBy and goodsArrivalDate empty.
            int idPortEntry = portEntryBLL.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);
            if (idPortEntry > 0)
            {
                portEntry = portEntryBLL.SelectPortEntryById(idPortEntry);
                // IdReceivedBy holds a login. Null and empty values are both skipped, so no user
                // search runs for them.
                if (portEntry.IdReceivedBy != null && portEntry.IdReceivedBy != "")
                {
                    userBLL = new UserBLL(currentLoginInfo);
                    UserFinder finder2 = new UserFinder();
                    finder2.Login = portEntry.IdReceivedBy;
                    // The login search can return several users. The Name of the first one is
                    // shown, and an empty result leaves receivedBy empty.
                    IList<User> users = userBLL.SelectByLogin(finder2);
                    if (users.Count > 0)
                        receivedBy = users[0].Name;
                }
                // The goods arrival date is the port entry's ArrivalDate, in the same date and
                // time format as the other dates.
                goodsArrivalDate = portEntry.ArrivalDate.HasValue ? portEntry.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + portEntry.ArrivalDate.Value.ToString("HH:mm") : string.Empty;

            }
            // The final-destination names for the shipment are reduced to one string. One name is
            // used as is, no names give an empty string, and several names give the first name
            // unless any of them differs.
            destinations = shipmentTraficoPDADFBLL.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);
            if (destinations.Count == 1)
                finalDestination = destinations[0];
            else if (destinations.Count > 1)
            {
                // Example: destinations X, X give X, while X, Y give the quoted VariosForStatus
                // text. Once the marker is set, later names differ from it, so it stays.
                bool first = true;
                foreach (String dest in destinations)
                {
                    if (first)
                    {
                        finalDestination = dest;
                        first = false;
                    }
                    else
                    {
                        var desc = dest;
                        if (finalDestination != desc)
                            finalDestination = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }
                }
            }
            else finalDestination = string.Empty;

            // The PDADF rows decide the received date. Their count chooses between one row,
            // several rows and none, and the actual dates come from a separate receipt-date query.
            IList<ShipmentTraficoPDADF> shipmentTraficoPDADF = shipmentTraficoPDADFBLL.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);
            if (shipmentTraficoPDADF.Count == 1)
            {
                // With one row, a missing ReceiptDate gives an empty string even before the date
                // query runs.
                if (!shipmentTraficoPDADF[0].ReceiptDate.HasValue)
                    receivedDate = string.Empty;
                else
                {
                    // The date is shown only when the receipt-date query returns exactly one date.
                    // Any other count gives an empty string.
                    dates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);

                    if (dates.Count == 1)
                        receivedDate = dates[0].ToString("dd/MM/yyyy") + " " + dates[0].ToString("HH:mm");
                    else
                        receivedDate = string.Empty;
                }
            }
            else if (shipmentTraficoPDADF.Count > 1)
            {
                // Set to true when at least one row lacks a ReceiptDate, so it does not mean that
                // all rows lack one.
                bool all = false;
                foreach (ShipmentTraficoPDADF sh in shipmentTraficoPDADF)
                    if (!sh.ReceiptDate.HasValue)
                        all = true;

                // When some rows lack a receipt date, any date returned by the query shows the
                // marker, and no dates at all give an empty string.
                if (all)
                {
                    dates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);

                    if (dates.Count > 0)
                        receivedDate = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    else
                        receivedDate = string.Empty;
                }
                else
                {
                    // When every row has a receipt date, more than one returned date shows the
                    // marker. Otherwise the first returned date is formatted.
                    dates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);

                    if (dates.Count > 1)
                        receivedDate = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    else
                        receivedDate = dates[0].ToString("dd/MM/yyyy") + " " + dates[0].ToString("HH:mm");
                }
            }
            else
                receivedDate = string.Empty;

            // All placeholders are set in one block on every call, and fields that found no data
            // are set to empty strings. The user name comes from the record selected by the
            // current login.
            replacements.Set("#UserName#", user.Name);
            // The creation date is read straight from the header, so unlike the nullable segment
            // dates it has no empty fallback.
            replacements.Set("#CreationDate#", shipmentTrafico.CreatedDate.ToString("dd/MM/yyyy") + " " + shipmentTrafico.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
            // The tracking number acts as the document number, matching the identifier that
            // GetDocumentIdentifier builds from the same shipment.
            replacements.Set("#DocumentNumber#", shipmentTrafico.TrackingNumber);



            // The link is built from the shipment's own id and company, both taken from the loaded
            // header.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.IdCompany));
            replacements.Set("#ShipmentDate#", shipmentDate);
            replacements.Set("#ShippingPoint#", shippingPointD);
            replacements.Set("#Carrier#", carrier);
            replacements.Set("#TransportTypePEPOS#", transportTypePEPOS);
            replacements.Set("#Bulks#", bulks);
            replacements.Set("#BLHouse#", blHouse);
            replacements.Set("#BLMaster#", blMaster);
            replacements.Set("#OriginPortDeparture#", originPortDepartureD);
            replacements.Set("#LineAirlineShipPEPOS#", lineAirlineShipPEPOS);
            replacements.Set("#TractorShipPlanePEPOS#", tractorShipPlanePEPOS);
            replacements.Set("#CargoTypePEPOS#", cargoTypePEPOS);
            replacements.Set("#EquipmentTypePEPOS#", equipmentTypePEPOS);
            replacements.Set("#EquipmentNumberPEPOS#", equipmentNumberPEPOS);
            replacements.Set("#BoxTypePEPOS#", boxTypePEPOS);
            replacements.Set("#ArrivalDatePOS#", arrivalDatePOS);

            // The POPD values go to their own POS and POSPDA placeholders, separate from the PEPO
            // placeholders above.
            replacements.Set("#DepartureDatePOS#", departureDatePOS);
            replacements.Set("#TransportTypePOSPDA#", transportTypePOSPDA);
            replacements.Set("#CargoTypePOSPDA#", cargoTypePOSPDA);
            replacements.Set("#EquipmentTypePOSPDA#", equipmentTypePOSPDA);
            replacements.Set("#EquipmentNumberPOSPDA#", equipmentNumberPOSPDA);
            replacements.Set("#BoxTypePOSPDA#", boxTypePOSPDA);
            replacements.Set("#ETA#", eta);
            replacements.Set("#DestArrivalPort#", destArrivalPort);
            replacements.Set("#LineAirlineShipPOSPDA#", lineAirlineShipPOSPDA);
            replacements.Set("#TractorShipPlanePOSPDA#", tractorShipPlanePOSPDA);
            replacements.Set("#ArrivalDatePOSPDA#", arrivalDatePOSPDA);

            // The port entry and PDADF results come last. Each is either a formatted value, the
            // quoted VariosForStatus text or an empty string.
            replacements.Set("#GoodsArrivalDate#", goodsArrivalDate);
            replacements.Set("#ReceivedBy#", receivedBy);
            replacements.Set("#ReceivedDate#", receivedDate);
            replacements.Set("#FinalDestination#", finalDestination);
        }

        #endregion
    }
}
