/*
 * Builds the placeholder values for a notification about a shipment in a partially dispatched
 * state, as a subclass of BusinessEventRuntime. GetDocumentIdentifier ties the event to its
 * shipment through IdShipmentTrafico, and FillReplacements uses the same id to load the shipment,
 * its PEPO record, its POPD record, its port entry and its PDADF rows through BLL classes and one
 * stored procedure. Each lookup fills a local string that stays empty when the source record or
 * field is absent. All strings are then written into the ReplacementValues under #Name# keys. When
 * several equipment items or destinations disagree, the value becomes the quoted VariosForStatus
 * resource text.
 */
namespace SupplyTrack.Events
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using Microsoft.ApplicationBlocks.Data;
    using File = System.IO.File;
    using SupplyTrack.BLL;
    // using SupplyTrack.Busqueda;
    using SupplyTrack.DAL;
    using SupplyTrack.Events;
    using SupplyTrack.Objects;
    using SupplyTrack.Resources;
    using SupplyTrack.Tools;
    using SupplyTrack.Web.UserControls;

    /// <summary>
    /// Event runtime whose only state is the shipment id, read by both overrides below.
    /// </summary>
    public class ShipmentStatusPartiallyDispatched : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the shipment the event refers to. A null id gives no document identifier.
        /// FillReplacements reads .Value in several places, so it throws InvalidOperationException
        /// if the id is still null.
        /// </summary>
        public int? IdShipmentTrafico;

        #region GetDocumentIdentifier

        /// <summary>
        /// Returns an identifier carrying only the shipment id, or null when no id has been
        /// assigned, so callers must handle a null result.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // The HasValue test guards the .Value read on the next line, which would throw on a
            // null id.
            if (IdShipmentTrafico != null)
            {
                return new DocumentIdentifier { IdShipmentTrafico = IdShipmentTrafico.Value };
            }

            return null;
        }

        #endregion GetDocumentIdentifier

        #region FillReplacements

        /// <summary>
        /// Fills every notification placeholder in one pass. Data is loaded with the current login,
        /// catalog texts are requested in the session culture, and each value is formatted into a
        /// local string. The strings are written to replacements only at the end, so a section that
        /// finds nothing leaves its placeholder empty.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            #region Variables

            // Every BLL below is built from this login, and #UserName# is taken from it as well,
            // so that placeholder names the user currently logged in, not the person who received
            // the goods.
            var loginInfo = LoginInfo.CurrentLoginInfo;
            var blShipmentTrafico = new ShipmentTraficoBLL(loginInfo);
            var blShipmentOfTrafico = new ShipmentOfTraficoBLL(loginInfo);
            // Starts as an empty object so #ShipmentOf# can still be read from it when the
            // shipment has no IdShipmentOf.
            var shipmentOfTrafico = new ShipmentOfTrafico();
            var blShipmentTraficoPEPO = new ShipmentTraficoPEPOBLL(loginInfo);
            var shipmentTraficoPEPO = new ShipmentTraficoPEPO();
            var blShipmentTraficoPOPD = new ShipmentTraficoPOPDBLL(loginInfo);
            var shipmentTraficoPOPD = new ShipmentTraficoPOPD();
            var blPDADF = new ShipmentTraficoPDADFBLL(loginInfo);
            var blTransportType = new ShipmentTransportTypeBLL(loginInfo);
            var shipmentTransportType = new ShipmentTransportType();
            var blShipEquipment = new ShipmentEquipmentBLL(loginInfo);
            // Reused for both records: it first holds the equipment of the PEPO record, then is
            // replaced by the equipment of the POPD record.
            IList<ShipmentEquipment> shipmentEquipment = new List<ShipmentEquipment>();
            var blEquipment = new CatEquipmentTypeBLL(loginInfo);
            // One finder instance serves every equipment-type lookup; Culture and IdCatalog are
            // set again before each call, so no value leaks from a previous item.
            var catalogFinder = new CatalogFinder();
            var blUbicacion = new UbicacionBLL(loginInfo);
            var blEntidad = new EntidadBLL(loginInfo);
            var blOriginDestinationBLL = new OriginDestinationBLL(loginInfo);
            var objectWS = new ObjectWS();
            var ubicacion = new Ubicacion();
            var blUser = new UserBLL(loginInfo);
            var user = new User();
            // Loads the logged-in user's record; its Name becomes #UserName#.
            user = blUser.Select(loginInfo.Login);

            var blPortEntry = new PortEntryBLL(loginInfo);
            var portEntry = new PortEntry();
            // Every output string starts empty, so a missing record, a null id or an unmatched
            // lookup yields an empty placeholder rather than null.
            var strOriginPort = string.Empty;
            var strOriginPortDeparture = string.Empty;
            var strDestArrivalPort = string.Empty;
            var strLineAirlineShipPEPOS = string.Empty;
            var strTractorShipPlanePEPOS = string.Empty;
            var strArrivalDatePOS = string.Empty;
            var strShippingPoint = string.Empty;
            var strShipmentDatePEPOS = string.Empty;
            var strCargoTypePEPOS = string.Empty;
            var strEquipmentTypePEPOS = string.Empty;
            var strEquipmentNumberPEPOS = string.Empty;
            var strBoxTypePEPOS = string.Empty;
            var strCarrier = string.Empty;
            var strTransportTypePEPOS = string.Empty;
            var strBulks = string.Empty;
            var strBLHouse = string.Empty;
            var strBLMaster = string.Empty;
            var strReceivedDate = string.Empty;
            var strReceivedBy = string.Empty;
            var strDepartureDatePOS = string.Empty;
            var strETA = string.Empty;
            var strArrivalDatePOSPDA = string.Empty;
            var strTransportTypePOSPDA = string.Empty;
            var strLineAirlineShipPOSPDA = string.Empty;
            var strTractorShipPlanePOSPDA = string.Empty;
            var strCargoTypePOSPDA = string.Empty;
            var strEquipmentTypePOSPDA = string.Empty;
            var strEquipmentNumberPOSPDA = string.Empty;
            var strBoxTypePOSPDA = string.Empty;
            var strGoodsArrivalDate = string.Empty;
            var strFinalDestination = string.Empty;

            // Filled only in the Received Date section, and only on the paths that need the
            // receipt dates.
            IList<DateTime> listReceiptDates = new List<DateTime>();
            IList<string> listFinalDestination = new List<string>();

            // Any session culture containing "en" maps to en-US, and anything else maps to es-MX.
            // For example, "en-GB" gives en-US and "fr-FR" gives es-MX. The session must hold a
            // culture value, because ToString on a missing entry throws NullReferenceException.
            string culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            // Only the Name of this culture is used. It is passed to each catalog lookup and to
            // the box-type procedure so that descriptions come back in that language. Dates below
            // are formatted with fixed patterns and do not use this culture.
            System.Globalization.CultureInfo culturaEmpresa = System.Globalization.CultureInfo.CreateSpecificCulture(culture);

            #endregion Variables

            // obtiene el MBL
            ShipmentTrafico objShipmentTrafico = blShipmentTrafico.SelectShipmentByID(IdShipmentTrafico.Value);

            // Obtine el PEPO
            shipmentTraficoPEPO = blShipmentTraficoPEPO.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);

            // Obtine el PDOP
            shipmentTraficoPOPD = blShipmentTraficoPOPD.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);

            // The lookup takes a Ubicacion carrying only its id and returns the loaded record in
            // its place.
            ubicacion.IdUbicacion = objShipmentTrafico.IdOfficeLocation;
            ubicacion = blUbicacion.SelectLocationById(ubicacion);

            // Obtiene informacion del Cliente
            if (objShipmentTrafico.IdShipmentOf != null)
            {
                // Runs only when the shipment has an IdShipmentOf; otherwise the empty object from
                // the variables section stays in place.
                shipmentOfTrafico = blShipmentOfTrafico.SelectShipmentOfById(objShipmentTrafico.IdShipmentOf.Value);
            }

            // The is Object test is a null test. This branch runs only when the PEPO lookup
            // returned a record; otherwise every PEPO placeholder stays empty.
            if (shipmentTraficoPEPO is Object)
            {
                #region Shipping Point

                if (shipmentTraficoPEPO.IdShippingPoint != null)
                {
                    // GetOrigenDestino turns an origin/destination id into an ObjectWS whose Value
                    // is the display text. The same call resolves the origin port and the
                    // destination port below.
                    objectWS = blOriginDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdShippingPoint.Value);
                    strShippingPoint = objectWS.Value;
                }

                #endregion Shipping Point

                #region Origin Port Departure

                // The origin port is resolved through the same lookup as the shipping point, and a
                // null id leaves it empty.
                if (shipmentTraficoPEPO.IdOriginPort != null)
                {
                    objectWS = blOriginDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdOriginPort.Value);
                    strOriginPortDeparture = objectWS.Value;
                }

                #endregion Origin Port Departure

                #region Shipment Date

                // Date and time are joined as day/month/four-digit year, a space, then 24-hour
                // hours and minutes; a null date gives an empty string. Every date placeholder in
                // this method uses the same pattern.
                strShipmentDatePEPOS = shipmentTraficoPEPO.ShipmentDate != null ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy")
                        + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm")
                    : string.Empty;

                #endregion Shipment Date

                #region Bulks

                // A null count gives empty text, not zero.
                strBulks = shipmentTraficoPEPO.Bulks != null ? shipmentTraficoPEPO.Bulks.Value.ToString() : string.Empty;

                #endregion Bulks

                #region Shipment BL House

                // Null guide strings become empty; this ternary behaves like ?? string.Empty.
                strBLHouse = shipmentTraficoPEPO.BLHouseGuide != null ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;

                #endregion Shipment BL House

                #region Shipment BL Master

                strBLMaster = shipmentTraficoPEPO.BLMasterGuide != null ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;

                #endregion Shipment BL Master

                #region Line Airline

                // Linea1 feeds #LineAirlineShipPEPOS# and Linea2 feeds #TractorShipPlanePEPOS#;
                // the POPD section maps its own Linea1 and Linea2 in the same way.
                strLineAirlineShipPEPOS = shipmentTraficoPEPO.Linea1 != null ? shipmentTraficoPEPO.Linea1 : string.Empty;

                #endregion Line Airline

                #region Tractor Plane

                strTractorShipPlanePEPOS = shipmentTraficoPEPO.Linea2 != null ? shipmentTraficoPEPO.Linea2 : string.Empty;

                #endregion Tractor Plane

                #region Arrival Date POS

                strArrivalDatePOS = shipmentTraficoPEPO.ArrivalPOSDate != null ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy")
                    + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;

                #endregion Arrival Date POS

                #region Carrier

                // A carrier id takes precedence, and its company name comes from the entity
                // lookup. The free-text CarrierName is used only when the id is null, and an empty
                // name leaves the carrier blank.
                if (shipmentTraficoPEPO.IdCarrier != null)
                {
                    strCarrier = blEntidad.SelectRazonSocialByIdEntidad(shipmentTraficoPEPO.IdCarrier.Value);
                }
                else if (!string.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                {
                    strCarrier = shipmentTraficoPEPO.CarrierName;
                }

                #endregion Carrier

                #region Transport Type PEPOS

                if (shipmentTraficoPEPO.IdShipmentTransportType != null)
                {
                    // The lookup object carries the culture and the id; only the Description of
                    // the returned transport type is kept.
                    shipmentTransportType.Culture = culturaEmpresa.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    strTransportTypePEPOS = blTransportType.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                #endregion Transport Type PEPOS

                #region Equipment Information

                // With zero items none of the four equipment strings is set. With one item its
                // values are copied directly. With more than one item the values are merged in the
                // loop below.
                shipmentEquipment = blShipEquipment.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);

                if (shipmentEquipment.Count == 1)
                {
                    #region Cargo Type PEPOS

                    // In the single-item case a null id just leaves that field empty. In the
                    // multi-item merge, by contrast, a null id writes the VariosForStatus text.
                    if (shipmentEquipment[0].IdCargoType != null)
                    {
                        var objChargeType = new ChargeType();
                        var blChargeType = new ChargeTypeBLL(loginInfo);

                        objChargeType.Culture = culturaEmpresa.Name;
                        objChargeType.IdChargeType = shipmentEquipment[0].IdCargoType.Value;

                        objChargeType = blChargeType.SelectChargeTypeById(objChargeType);

                        strCargoTypePEPOS = objChargeType.Description;
                    }

                    #endregion Cargo Type PEPOS

                    #region Equipment Type

                    // The equipment-type description comes from the catalog lookup in the session
                    // culture.
                    if (shipmentEquipment[0].IdEquipmentType != null)
                    {
                        catalogFinder.Culture = culturaEmpresa.Name;
                        catalogFinder.IdCatalog = shipmentEquipment[0].IdEquipmentType.Value;
                        var objCatEquipmentType = new CatEquipmentType();
                        objCatEquipmentType = blEquipment.SelectEquipmentById(catalogFinder);
                        strEquipmentTypePEPOS = objCatEquipmentType.Description;
                    }

                    #endregion Equipment Type

                    #region Equipment Number

                    // Copied as is, without the null-to-empty conversion used for the other PEPO
                    // strings.
                    strEquipmentNumberPEPOS = shipmentEquipment[0].EquipmentNumber;

                    #endregion Equipment Number

                    #region Box Type

                    if (shipmentEquipment[0].IdBoxType != null)
                    {
                        // ST_ConsultarTiposCaja receives only the culture and returns the whole
                        // box-type catalog, so the matching row is searched for in memory.
                        var paramet = new System.Data.SqlClient.SqlParameter[1];

                        paramet[0] = new System.Data.SqlClient.SqlParameter("@culture", SqlDbType.Char);
                        paramet[0].Value = culturaEmpresa.Name;
                        var dtTiposCaja = SqlHelper.ExecuteDataset(
                            ApplicationSettings.ConnectionString
                            , CommandType.StoredProcedure
                            , "ST_ConsultarTiposCaja"
                            , paramet).Tables[0];

                        foreach (DataRow drTiposCaja in dtTiposCaja.Rows)
                        {
                            // Ids are compared as strings, so the IdTipoCaja column and the
                            // nullable id must format identically. If no row matches, the box type
                            // stays empty; if several rows match, the last one wins.
                            if (drTiposCaja["IdTipoCaja"].ToString() == shipmentEquipment[0].IdBoxType.Value.ToString())
                            {
                                strBoxTypePEPOS = drTiposCaja["Descripcion"].ToString();
                            }
                        }
                    }

                    #endregion Box Type
                }
                else if (shipmentEquipment.Count > 1)
                {
                    #region Cargo Type PEPOS
                    // Each flag records whether its field has taken a first value yet: isFirst for
                    // cargo type, isFirst2 for equipment type, isFirst3 for equipment number and
                    // isFirst4 for box type.
                    bool isFirst = true;
                    bool isFirst2 = true;
                    bool isFirst3 = true;
                    bool isFirst4 = true;
                    // For each field, the first value found is kept, and any later value that
                    // differs replaces it with the VariosForStatus text in double quotes. For
                    // example, cargo descriptions A, A, B give A after the first item, A after the
                    // second, and the quoted text after the third. Later items are then compared
                    // against the quoted text, so it stays.
                    foreach (ShipmentEquipment shpEquipment in shipmentEquipment)
                    {
                        if (shpEquipment.IdCargoType != null)
                        {
                            var objChargeType = new ChargeType();
                            // A new ChargeTypeBLL is created for each item. The lookup reads the
                            // culture and id from objChargeType and returns a new object in its
                            // place.
                            var blChargeType = new ChargeTypeBLL(loginInfo);

                            objChargeType.Culture = culturaEmpresa.Name;
                            objChargeType.IdChargeType = shpEquipment.IdCargoType.Value;

                            objChargeType = blChargeType.SelectChargeTypeById(objChargeType);
                            if (isFirst)
                            {
                                strCargoTypePEPOS = objChargeType.Description;
                                isFirst = false;
                            }
                            else
                            {
                                var varCargoType = objChargeType.Description;
                                if(strCargoTypePEPOS != varCargoType)
                                {
                                    // '"' is a char, and char + string concatenates, so this
                                    // produces the resource text wrapped in double quotes.
                                    strCargoTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }                            
                        }
                        else
                        {
                            // An item with no cargo-type id writes the quoted text at once and
                            // leaves isFirst unchanged.
                            strCargoTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        #endregion Cargo Type PEPOS

                        #region Equipment Type

                        if (shpEquipment.IdEquipmentType != null)
                        {
                            catalogFinder.Culture = culturaEmpresa.Name;
                            catalogFinder.IdCatalog = shpEquipment.IdEquipmentType.Value;
                            var objCatEquipmentType = new CatEquipmentType();
                            objCatEquipmentType = blEquipment.SelectEquipmentById(catalogFinder);

                            // Same first-value-then-compare rule as cargo type, tracked with
                            // isFirst2.
                            if (isFirst2)
                            {
                                strEquipmentTypePEPOS = objCatEquipmentType.Description;
                                isFirst2 = false;
                            }
                            else
                            {
                                var varDescription = objCatEquipmentType.Description;
                                if (strEquipmentTypePEPOS != varDescription)
                                {
                                    strEquipmentTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }                            
                        }
                        else
                        {
                            // An item with no equipment-type id writes the quoted text directly.
                            strEquipmentTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        #endregion Equipment Type

                        #region Equipment Number

                        // Equipment numbers are compared as plain strings without a null check.
                        // Two null numbers count as equal, and a null number against a filled one
                        // counts as different.
                        if (isFirst3)
                        {
                            strEquipmentNumberPEPOS = shpEquipment.EquipmentNumber;
                            isFirst3 = false;
                        }
                        else
                        {
                            if(strEquipmentNumberPEPOS != shpEquipment.EquipmentNumber)
                            {
                                strEquipmentNumberPEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }

                        #endregion Equipment Number

                        #region Box Type

                        // The box-type catalog is queried again for each item that has a box type,
                        // then searched in memory as in the single-item case.
                        if (shpEquipment.IdBoxType != null)
                        {
                            var paramet = new System.Data.SqlClient.SqlParameter[1];

                            paramet[0] = new System.Data.SqlClient.SqlParameter("@culture", SqlDbType.Char);
                            paramet[0].Value = culturaEmpresa.Name;
                            var dtTiposCaja = SqlHelper.ExecuteDataset(
                                ApplicationSettings.ConnectionString
                                , CommandType.StoredProcedure
                                , "ST_ConsultarTiposCaja"
                                , paramet).Tables[0];

                            foreach (DataRow drTiposCaja in dtTiposCaja.Rows)
                            {
                                if (drTiposCaja["IdTipoCaja"].ToString() == shpEquipment.IdBoxType.Value.ToString())
                                {
                                    // Only a matching catalog row takes part in the merge. An item
                                    // whose box type is absent from the catalog leaves both the
                                    // value and isFirst4 unchanged.
                                    if (isFirst4)
                                    {
                                        strBoxTypePEPOS = drTiposCaja["Descripcion"].ToString();
                                        isFirst4 = false;
                                    }
                                    else
                                    {
                                        var varDescription = drTiposCaja["Descripcion"].ToString();
                                        if (strBoxTypePEPOS != varDescription)
                                        {
                                            strBoxTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                        }
                                    }                                    
                                }
                            }
                        }
                        else
                        {
                            // An item without a box type writes the quoted text directly.
                            strBoxTypePEPOS = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        #endregion Box Type
                    }
                }
            }

            #endregion Equipment Information
            // Same null test for the POPD record; every POPD placeholder stays empty if the record
            // is missing.
            if (shipmentTraficoPOPD is Object)
            {
                #region Destination Port Arrival

                // The destination port is resolved through the same origin/destination lookup as
                // the PEPO ports.
                if (shipmentTraficoPOPD.IdDestinationPort != null)
                {
                    objectWS = blOriginDestinationBLL.GetOrigenDestino(shipmentTraficoPOPD.IdDestinationPort.Value);
                    strDestArrivalPort = objectWS.Value;
                }

                #endregion Destination Port Arrival

                #region Transport Type POSPDA

                if (shipmentTraficoPOPD.IdShipmentTransportType != null)
                {
                    // A fresh lookup object replaces the one used for the PEPO transport type,
                    // with both culture and id set again.
                    shipmentTransportType = new ShipmentTransportType();
                    shipmentTransportType.Culture = culturaEmpresa.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
                    strTransportTypePOSPDA = blTransportType.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                #endregion Transport Type POSPDA

                #region Equipment Information POSPDA

                // Replaces the PEPO equipment list, so from here on shipmentEquipment holds only
                // POPD items. The same zero, one or many handling applies, but it writes to the
                // POSPDA strings.
                shipmentEquipment = blShipEquipment.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);

                if (shipmentEquipment.Count == 1)
                {
                    #region Cargo Type POSPDA

                    // The single POPD item is handled exactly as in the PEPO branch: a null id
                    // leaves its field empty.
                    if (shipmentEquipment[0].IdCargoType != null)
                    {
                        var objChargeType = new ChargeType();
                        var blChargeType = new ChargeTypeBLL(loginInfo);

                        objChargeType.Culture = culturaEmpresa.Name;
                        objChargeType.IdChargeType = shipmentEquipment[0].IdCargoType.Value;

                        objChargeType = blChargeType.SelectChargeTypeById(objChargeType);

                        strCargoTypePOSPDA = objChargeType.Description;
                    }

                    #endregion Cargo Type POSPDA

                    #region Equipment Type

                    if (shipmentEquipment[0].IdEquipmentType != null)
                    {
                        catalogFinder.Culture = culturaEmpresa.Name;
                        catalogFinder.IdCatalog = shipmentEquipment[0].IdEquipmentType.Value;
                        var objCatEquipmentType = new CatEquipmentType();
                        objCatEquipmentType = blEquipment.SelectEquipmentById(catalogFinder);
                        strEquipmentTypePOSPDA = objCatEquipmentType.Description;
                    }

                    #endregion Equipment Type

                    #region Equipment Number POSPDA

                    strEquipmentNumberPOSPDA = shipmentEquipment[0].EquipmentNumber;

                    #endregion Equipment Number POSPDA

                    #region Box Type

                    // Same in-memory search of the box-type catalog as for the single PEPO item;
                    // the last matching row wins.
                    if (shipmentEquipment[0].IdBoxType != null)
                    {
                        var paramet = new System.Data.SqlClient.SqlParameter[1];

                        paramet[0] = new System.Data.SqlClient.SqlParameter("@culture", SqlDbType.Char);
                        paramet[0].Value = culturaEmpresa.Name;
                        var dtTiposCaja = SqlHelper.ExecuteDataset(
                            ApplicationSettings.ConnectionString
                            , CommandType.StoredProcedure
                            , "ST_ConsultarTiposCaja"
                            , paramet).Tables[0];

                        foreach (DataRow drTiposCaja in dtTiposCaja.Rows)
                        {
                            if (drTiposCaja["IdTipoCaja"].ToString() == shipmentEquipment[0].IdBoxType.Value.ToString())
                            {
                                strBoxTypePOSPDA = drTiposCaja["Descripcion"].ToString();
                            }
                        }
                    }

                    #endregion Box Type
                }
                else if (shipmentEquipment.Count > 1)
                {
                    #region Cargo Type POSPDA
                    // The flags start fresh for the POPD items, so this merge does not depend on
                    // the PEPO results.
                    bool isFirst = true;
                    bool isFirst2 = true;
                    bool isFirst3 = true;
                    bool isFirst4 = true;
                    foreach (ShipmentEquipment shpEquipment in shipmentEquipment)
                    {
                        if (shpEquipment.IdCargoType != null)
                        {
                            var objChargeType = new ChargeType();
                            var blChargeType = new ChargeTypeBLL(loginInfo);

                            objChargeType.Culture = culturaEmpresa.Name;
                            objChargeType.IdChargeType = shpEquipment.IdCargoType.Value;

                            objChargeType = blChargeType.SelectChargeTypeById(objChargeType);
                            if (isFirst)
                            {
                                strCargoTypePOSPDA = objChargeType.Description;
                                isFirst = false;
                            }
                            else
                            {
                                var varDescription = objChargeType.Description;
                                if (strCargoTypePOSPDA != varDescription)
                                {
                                    strCargoTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                        }
                        else
                        {
                            strCargoTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        #endregion Cargo Type POSPDA

                        #region Equipment Type

                        if (shpEquipment.IdEquipmentType != null)
                        {
                            catalogFinder.Culture = culturaEmpresa.Name;
                            catalogFinder.IdCatalog = shpEquipment.IdEquipmentType.Value;
                            var objCatEquipmentType = new CatEquipmentType();
                            objCatEquipmentType = blEquipment.SelectEquipmentById(catalogFinder);
                            // The equipment-type merge for POPD items follows the PEPO rule: the
                            // first description is kept, and any different one turns the value
                            // into the quoted text.
                            if (isFirst2)
                            {
                                strEquipmentTypePOSPDA = objCatEquipmentType.Description;
                                isFirst2 = false;
                            }
                            else
                            {
                                var varDescription = objCatEquipmentType.Description;
                                if (strEquipmentTypePOSPDA != varDescription)
                                {
                                    strEquipmentTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                }
                            }
                            
                        }
                        else
                        {
                            strEquipmentTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        #endregion Equipment Type

                        #region Equipment Number POSPDA

                        // Equipment numbers are compared without a null check, as in the PEPO
                        // merge.
                        if (isFirst3)
                        {
                            strEquipmentNumberPOSPDA = shpEquipment.EquipmentNumber;
                            isFirst3 = false;
                        }
                        else
                        {
                            if (strEquipmentNumberPOSPDA != shpEquipment.EquipmentNumber)
                            {
                                strEquipmentNumberPOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                            }
                        }

                        #endregion Equipment Number POSPDA

                        #region Box Type

                        if (shpEquipment.IdBoxType != null)
                        {
                            var paramet = new System.Data.SqlClient.SqlParameter[1];

                            paramet[0] = new System.Data.SqlClient.SqlParameter("@culture", SqlDbType.Char);
                            paramet[0].Value = culturaEmpresa.Name;
                            var dtTiposCaja = SqlHelper.ExecuteDataset(
                                ApplicationSettings.ConnectionString
                                , CommandType.StoredProcedure
                                , "ST_ConsultarTiposCaja"
                                , paramet).Tables[0];

                            foreach (DataRow drTiposCaja in dtTiposCaja.Rows)
                            {
                                if (drTiposCaja["IdTipoCaja"].ToString() == shpEquipment.IdBoxType.Value.ToString())
                                {
                                    // Only rows matching the item's box type update the value, so
                                    // an unmatched box type leaves both the value and isFirst4 as
                                    // they were.
                                    if (isFirst4)
                                    {
                                        strBoxTypePOSPDA = drTiposCaja["Descripcion"].ToString();
                                        isFirst4 = false;
                                    }
                                    else
                                    {
                                        var varDescription = drTiposCaja["Descripcion"].ToString();
                                        if (strBoxTypePOSPDA != varDescription)
                                        {
                                            strBoxTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            strBoxTypePOSPDA = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }

                        #endregion Box Type
                    }                    
                }

                #endregion Equipment Information POSPDA

                #region Departure Date POS
                // The departure date and ETA are formatted like the other dates, and a null value
                // gives empty text.
                strDepartureDatePOS = shipmentTraficoPOPD.DepartureDate != null ? shipmentTraficoPOPD.DepartureDate.Value.ToString("dd/MM/yyyy")
                                        + " " + shipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm")
                                    : string.Empty;

                #endregion Departure Date POS

                #region ETA

                strETA = shipmentTraficoPOPD.ETA != null ? shipmentTraficoPOPD.ETA.Value.ToString("dd/MM/yyyy")
                        + " " + shipmentTraficoPOPD.ETA.Value.ToString("HH:mm")
                    : string.Empty;

                #endregion ETA

                #region Line Airline POSPDA

                strLineAirlineShipPOSPDA = shipmentTraficoPOPD.Linea1 != null ? shipmentTraficoPOPD.Linea1 : string.Empty;

                #endregion Line Airline POSPDA

                #region Tractor Plane

                strTractorShipPlanePOSPDA = shipmentTraficoPOPD.Linea2 != null ? shipmentTraficoPOPD.Linea2 : string.Empty;

                #endregion Tractor Plane

                #region Arrival Date POSPDA

                // DateArrivalPort feeds #ArrivalDatePOSPDA#, separate from the PEPO ArrivalPOSDate
                // that feeds #ArrivalDatePOS#.
                strArrivalDatePOSPDA = shipmentTraficoPOPD.DateArrivalPort != null ? shipmentTraficoPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy")
                        + " " + shipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm")
                    : string.Empty;

                #endregion Arrival Date POSPDA
            }

            #region Goods Arrival Date
            // The call returns a port entry id, and only a positive id counts as an existing
            // entry. Zero or less leaves #GoodsArrivalDate# and #ReceivedBy# empty.
            var idPortEntry = blPortEntry.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);

            if (idPortEntry > 0)
            {
                portEntry = blPortEntry.SelectPortEntryById(idPortEntry);

                #region Received By

                // IdReceivedBy holds a login, which is looked up to show the person's name. If no
                // user matches, the name stays empty; if several match, the first is used.
                if (!string.IsNullOrEmpty(portEntry.IdReceivedBy))
                {
                    var userBLL = new UserBLL(loginInfo);
                    var userFinder = new UserFinder();
                    userFinder.Login = portEntry.IdReceivedBy;
                    var objUser = userBLL.SelectByLogin(userFinder);

                    if (objUser.Count > 0)
                    {
                        strReceivedBy = objUser[0].Name;
                    }
                }

                #endregion Received By

                // The goods arrival date comes from the port entry, not from the POPD record.
                strGoodsArrivalDate = portEntry.ArrivalDate != null ? portEntry.ArrivalDate.Value.ToString("dd/MM/yyyy")
                        + " " + portEntry.ArrivalDate.Value.ToString("HH:mm")
                    : string.Empty;
            }

            #endregion Goods Arrival Date          

            #region Final Destination

            // Destinations are merged like the equipment fields. One entry is used as is,
            // identical entries collapse to that value, and any difference yields the quoted
            // VariosForStatus text; no entries give empty text. For example, X, X gives X, and X,
            // Y, X gives the quoted text, because the third X is compared against the quoted text.
            listFinalDestination = blPDADF.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);

            if (listFinalDestination.Count == 1)
            {
                strFinalDestination = listFinalDestination[0];
            }
            else if (listFinalDestination.Count > 1)
            {
                bool first = true;
                foreach (var varFinalDestination in listFinalDestination)
                {
                    if (first)
                    {
                        strFinalDestination = varFinalDestination;
                        first = false;
                    }
                    else
                    {
                        if(strFinalDestination != varFinalDestination)
                        {
                            strFinalDestination = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                        }
                    }
                }
            }
            else
            {
                strFinalDestination = string.Empty;
            }

            #endregion Final Destination

            #region Received Date

            // The received date depends on the PDADF rows and on a separate list of receipt dates,
            // fetched only on the paths that need it.
            var listPDADF = blPDADF.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);

            // With one row, a null ReceiptDate gives empty text. Otherwise the receipt-date list
            // is fetched, and a date is shown only when the list holds exactly one entry.
            if (listPDADF.Count == 1)
            {
                if (listPDADF[0].ReceiptDate == null)
                {
                    strReceivedDate = string.Empty;
                }
                else
                {
                    listReceiptDates = blPDADF.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (listReceiptDates.Count == 1)
                    {
                        strReceivedDate = listReceiptDates[0].ToString("dd/MM/yyyy")
                            + " " + listReceiptDates[0].ToString("HH:mm");
                    }
                    else
                    {
                        strReceivedDate = string.Empty;
                    }
                }
            }
            else if (listPDADF.Count > 1)
            {
                // With several rows, isNull records whether any row lacks a receipt date.
                var isNull = false;
                foreach (ShipmentTraficoPDADF objPDADF in listPDADF)
                {
                    if (objPDADF.ReceiptDate == null)
                    {
                        isNull = true;
                    }
                }

                // When some row lacks a date, a non-empty receipt-date list gives the quoted text
                // and an empty list gives empty text. For example, three rows with one missing
                // date and two filled dates show the quoted text.
                if (isNull)
                {
                    listReceiptDates = blPDADF.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);

                    if (listReceiptDates.Count >= 1)
                    {
                        strReceivedDate = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }
                    else
                    {
                        strReceivedDate = string.Empty;
                    }
                }
                else
                {
                    // When every row has a date, a list with more than one entry gives the quoted
                    // text; otherwise its first entry is formatted as a date.
                    listReceiptDates = blPDADF.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (listReceiptDates.Count > 1)
                    {
                        strReceivedDate = '"' + Resources.SupplyTrack.VariosForStatus + '"';
                    }
                    else
                    {
                        strReceivedDate = listReceiptDates[0].ToString("dd/MM/yyyy")
                            + " " + listReceiptDates[0].ToString("HH:mm");
                    }
                }
            }
            else
            {
                strReceivedDate = string.Empty;
            }

            #endregion Received Date

            #region Replacements

            // Each key is a placeholder delimited by #, and every key is set here even when its
            // value is empty.
            replacements.Set("#UserName#", user.Name);
            // The creation date uses the same day/month/year and 24-hour time format as the other
            // dates.
            replacements.Set("#CreationDate#", objShipmentTrafico.CreatedDate.ToString("dd/MM/yyyy") + " " + objShipmentTrafico.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
            replacements.Set("#DocumentNumber#", objShipmentTrafico.TrackingNumber);
            // The document link is built from the shipment id and its company id.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(objShipmentTrafico.IdShipmentTrafico, objShipmentTrafico.IdCompany));

            // PEPOS

            replacements.Set("#ShipmentDate#", strShipmentDatePEPOS);
            replacements.Set("#ShippingPoint#", strShippingPoint);
            replacements.Set("#Carrier#", strCarrier);
            replacements.Set("#TransportTypePEPOS#", strTransportTypePEPOS);            
            replacements.Set("#Bulks#", strBulks);
            replacements.Set("#BLHouse#", strBLHouse);
            replacements.Set("#BLMaster#", strBLMaster);
            replacements.Set("#OriginPortDeparture#", strOriginPortDeparture);
            replacements.Set("#LineAirlineShipPEPOS#", strLineAirlineShipPEPOS);
            replacements.Set("#TractorShipPlanePEPOS#", strTractorShipPlanePEPOS);
            replacements.Set("#CargoTypePEPOS#", strCargoTypePEPOS);
            replacements.Set("#EquipmentTypePEPOS#", strEquipmentTypePEPOS);
            replacements.Set("#EquipmentNumberPEPOS#", strEquipmentNumberPEPOS);
            replacements.Set("#BoxTypePEPOS#", strBoxTypePEPOS);
            replacements.Set("#ArrivalDatePOS#", strArrivalDatePOS);

            // POPD

            replacements.Set("#DepartureDatePOS#", strDepartureDatePOS);
            replacements.Set("#TransportTypePOSPDA#", strTransportTypePOSPDA);
            replacements.Set("#CargoTypePOSPDA#", strCargoTypePOSPDA);
            replacements.Set("#EquipmentTypePOSPDA#", strEquipmentTypePOSPDA);
            replacements.Set("#EquipmentNumberPOSPDA#", strEquipmentNumberPOSPDA);
            replacements.Set("#BoxTypePOSPDA#", strBoxTypePOSPDA);
            replacements.Set("#ETA#", strETA);
            replacements.Set("#DestArrivalPort#", strDestArrivalPort);
            replacements.Set("#LineAirlineShipPOSPDA#", strLineAirlineShipPOSPDA);
            replacements.Set("#TractorShipPlanePOSPDA#", strTractorShipPlanePOSPDA);
            replacements.Set("#ArrivalDatePOSPDA#", strArrivalDatePOSPDA);

            // PORT ENTRY

            replacements.Set("#GoodsArrivalDate#", strGoodsArrivalDate);
            // ReceivedBy comes from the port entry, while ReceivedDate and FinalDestination come
            // from the PDADF rows.
            replacements.Set("#ReceivedBy#", strReceivedBy);
            replacements.Set("#ReceivedDate#", strReceivedDate);
            replacements.Set("#FinalDestination#", strFinalDestination);

            #endregion Replacements
        }

        #endregion FillReplacements
    }
}
