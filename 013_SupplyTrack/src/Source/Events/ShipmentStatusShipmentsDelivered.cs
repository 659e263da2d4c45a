/*
 * Gathers a shipment's data across its stages and turns it into the text placeholders for this
 * event. FillReplacements first loads the shipment and its PEPO and POPD stage records. It then
 * loads a port entry if one exists, followed by the final-destination rows, and resolves each
 * catalog id to a description in a culture taken from the web session. Fields that can hold
 * several values, such as equipment data, final destinations or receipt dates, collapse either to
 * the single shared value or to the quoted VariosForStatus resource text. All 35 placeholders are
 * set at the end on every call, so a stage that is absent leaves its values at string.Empty.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ShipmentStatusShipmentsDelivered : BusinessEventRuntime
    {
        /// <summary>
        /// Key of the shipment. Every query in FillReplacements reads IdShipmentTrafico.Value,
        /// which throws InvalidOperationException when the field is null, so it must be set before
        /// that method runs.
        /// </summary>
        public int? IdShipmentTrafico;
        

        /// <summary>
        /// Returns null when no shipment id is set; otherwise returns a DocumentIdentifier that
        /// carries only the shipment id.
        /// </summary>
        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico != null)
            {
                return new Objects.DocumentIdentifier
                {
                    IdShipmentTrafico = IdShipmentTrafico.Value
                };
            }
            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            // Takes the login from the static LoginInfo.CurrentLoginInfo. Every BLL object below
            // is built with it, and its Login selects the user whose name fills #UserName#.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            BLL.ShipmentTraficoBLL shipmentTraficBLL = new BLL.ShipmentTraficoBLL(loginInfo);
            BLL.ShipmentOfTraficoBLL shipmentOfTraficBLL = new BLL.ShipmentOfTraficoBLL(loginInfo);
            // Stays a freshly constructed object unless the shipment has an IdShipmentOf.
            // #ShipmentOf# reads it either way.
            Objects.ShipmentOfTrafico ShipmenteOfTrafic = new Objects.ShipmentOfTrafico();
            BLL.ShipmentTraficoPEPOBLL shipmentTraficoPEPObll = new BLL.ShipmentTraficoPEPOBLL(loginInfo);
            Objects.ShipmentTraficoPEPO shipmentTraficoPEPO = new Objects.ShipmentTraficoPEPO();
            BLL.ShipmentTraficoPOPDBLL shipmentTraficoPOPDbll = new BLL.ShipmentTraficoPOPDBLL(loginInfo);
            Objects.ShipmentTraficoPOPD shipmentTraficoPOPD = new Objects.ShipmentTraficoPOPD();
            BLL.ShipmentTraficoPDADFBLL shipmentTraficoPDADFbll = new BLL.ShipmentTraficoPDADFBLL(loginInfo);
            BLL.ShipmentTransportTypeBLL shipmentTransportTypeBLL = new ShipmentTransportTypeBLL(loginInfo);
            // Used for the PEPO transport type lookup; the POPD block replaces it with a new
            // instance.
            Objects.ShipmentTransportType shipmentTransportType = new Objects.ShipmentTransportType();
            BLL.ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(loginInfo);
            IList<Objects.ShipmentEquipment> equipmentList = new List<Objects.ShipmentEquipment>();
            BLL.CatEquipmentTypeBLL catalogBLL = new CatEquipmentTypeBLL(loginInfo);
            // Shared by every equipment type lookup in both stage blocks. Each use overwrites
            // Culture and IdCatalog right before the call.
            Objects.CatalogFinder catalogFinder = new Objects.CatalogFinder();
            BLL.UbicacionBLL ubiBLL = new UbicacionBLL(loginInfo);
            BLL.EntidadBLL entityBLL = new EntidadBLL(loginInfo);
            BLL.OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(loginInfo);
            Objects.ObjectWS objectWS = new ObjectWS();
            Objects.Ubicacion ubi = new Objects.Ubicacion();   
            BLL.UserBLL userBLL = new UserBLL(loginInfo);   
            SupplyTrack.Objects.User user = new SupplyTrack.Objects.User();
            user = userBLL.Select(loginInfo.Login);
            BLL.PortEntryBLL portEntryBLL = new BLL.PortEntryBLL(loginInfo);
            Objects.PortEntry portEntry = new PortEntry();

            // Every display value starts as string.Empty. That is what its placeholder receives
            // when the stage, row or id it would come from is absent.
            string origenCOI = string.Empty;
            string origenCIM = string.Empty;
            string destinoPPEM = string.Empty;
            string destinoFinal = string.Empty;
            // Despite their suffix, the *POPD equipment values are filled from the PEPO equipment
            // list and end up in the #...PEPOS# placeholders. The *INPDA values come from the POPD
            // list and go to the #...POSPDA# placeholders.
            string cargoTypePOPD = string.Empty;
            string equipmentTypePOPD = string.Empty;
            string equipmentNumberPOPD = string.Empty;
            string boxTypePOPD = string.Empty;
            string cargoTypeINPDA = string.Empty;
            string equipmentTypeINPDA = string.Empty;
            string equipmentNumberINPDA = string.Empty;
            string boxTypeINPDA = string.Empty;
            string fechaRecepcion = string.Empty;
            string recibidoPor = string.Empty;
            string recibidoEl = string.Empty;
            string tipoTransportePEPO = string.Empty;
            string tipoTransportePOSPDA = string.Empty;
            string fecha = string.Empty;
            string fechaPOSPEPO = string.Empty;
            string fechaPOSPOPD = string.Empty;
            string fechaPOSINPDA = string.Empty;
            string recibidaMercancia = string.Empty;
            string fechaEntrega = string.Empty;
            string bulks = string.Empty;
            string blhouseguide = string.Empty;
            string blmasterguide = string.Empty;
            string lineaaerolineabarcoPEPO = string.Empty;
            string tractobarcoavionPEPO = string.Empty;
            string lineaaerolineabarcoPOSINPDA = string.Empty;
            string tractobarcoavionPOSINPDA = string.Empty;
            IList<DateTime> receiptDates = new List<DateTime>();
            // Finales receives the final-destination strings, and receiptDates receives the
            // results of the separate receipt date query. Both start empty and are replaced by
            // query results further down.
            IList<string> Finales = new List<string>();
            // The session value picks between two cultures. Any value containing "en", such as
            // "en-GB", gives "en-US", and everything else, such as "fr-FR", gives "es-MX". This
            // needs a current HttpContext with a culture session entry; a missing entry makes
            // ToString throw NullReferenceException.
            string culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            // Only cultureCreator.Name is used, as the culture code passed to the catalog lookups
            // and the box type procedure. The date strings below are formatted with the thread's
            // current culture, not with this one.
            System.Globalization.CultureInfo cultureCreator = System.Globalization.CultureInfo.CreateSpecificCulture(culture);
            
            // The shipment itself is loaded unconditionally and later dereferenced for its
            // creation date, tracking number and link. The two stage records are each checked for
            // null before use.
            Objects.ShipmentTrafico shipmentTrafic = shipmentTraficBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            shipmentTraficoPEPO = shipmentTraficoPEPObll.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            shipmentTraficoPOPD = shipmentTraficoPOPDbll.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);
            
            //OFICINA COORDINADORA
            ubi.IdUbicacion = shipmentTrafic.IdOfficeLocation;
            ubi = ubiBLL.SelectLocationById(ubi);
            // Without IdShipmentOf no lookup runs, and #ShipmentOf# takes the ShipmentOf value of
            // the default object.
            if(shipmentTrafic.IdShipmentOf != null)
                ShipmenteOfTrafic = shipmentOfTraficBLL.SelectShipmentOfById(shipmentTrafic.IdShipmentOf.Value);

            // The PEPO record feeds the first-stage placeholders: shipping point, origin port,
            // shipment and arrival dates, bulks, BL guides, line texts, carrier, transport type
            // and the equipment summary.
            if (shipmentTraficoPEPO != null)
            {                

                //COORDINACION INICIAL
                if (shipmentTraficoPEPO.IdShippingPoint != null)
                {
                    // GetOrigenDestino returns an ObjectWS whose Value is the text used. The same
                    // lookup serves the shipping point and origin port here and the destination
                    // port in the POPD block.
                    objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdShippingPoint.Value);
                    origenCOI = objectWS.Value;
                }
                if (shipmentTraficoPEPO.IdOriginPort != null)
                {
                    objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdOriginPort.Value);
                    origenCIM = objectWS.Value;
                }
                // Dates render as a two-digit day and month, a four-digit year, a space and
                // 24-hour hours:minutes, and a null date gives string.Empty. Every date in this
                // method uses the same pattern.
                fechaPOSPEPO = shipmentTraficoPEPO.ShipmentDate != null ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : string.Empty;
                bulks = shipmentTraficoPEPO.Bulks != null ? shipmentTraficoPEPO.Bulks.Value.ToString() : string.Empty;
                blhouseguide = shipmentTraficoPEPO.BLHouseGuide != null ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;
                blmasterguide = shipmentTraficoPEPO.BLMasterGuide != null ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;
                lineaaerolineabarcoPEPO = shipmentTraficoPEPO.Linea1 != null ? shipmentTraficoPEPO.Linea1 : string.Empty;
                tractobarcoavionPEPO = shipmentTraficoPEPO.Linea2 != null ? shipmentTraficoPEPO.Linea2 : string.Empty;
                // The PEPO ArrivalPOSDate, stored in fecha, later fills #ArrivalDatePOS#.
                fecha = shipmentTraficoPEPO.ArrivalPOSDate != null ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;

                // A carrier id takes precedence and is resolved to the entity's business name. The
                // free-text CarrierName is used only when there is no id, and when both are
                // missing #Carrier# stays empty.
                if (shipmentTraficoPEPO.IdCarrier != null)
                {
                    recibidoPor = entityBLL.SelectRazonSocialByIdEntidad(shipmentTraficoPEPO.IdCarrier.Value);
                }
                else if (!string.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                {
                    recibidoPor = shipmentTraficoPEPO.CarrierName;
                }

                if (shipmentTraficoPEPO.IdShipmentTransportType != null)
                {
                    // The session-derived culture code decides the language of the transport type
                    // description read from the lookup result.
                    shipmentTransportType.Culture = cultureCreator.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    tipoTransportePEPO = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                // The equipment count picks the path. Exactly one row copies its values directly,
                // more than one runs the comparison loop below, and zero leaves all four equipment
                // values empty.
                equipmentList = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);
                if (equipmentList.Count == 1)
                {
                    if (equipmentList[0].IdCargoType != null)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                        chargeType.Culture = cultureCreator.Name;
                        chargeType.IdChargeType = equipmentList[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoTypePOPD = chargeType.Description;
                    }
                    if (equipmentList[0].IdEquipmentType != null)
                    {
                        catalogFinder.Culture = cultureCreator.Name;
                        catalogFinder.IdCatalog = equipmentList[0].IdEquipmentType;
                        Objects.CatEquipmentType catEquipmentType = new CatEquipmentType();
                        catEquipmentType = catalogBLL.SelectEquipmentById(catalogFinder);
                        equipmentTypePOPD = catEquipmentType.Description;
                    }
                    // The number is copied as is, without the null-to-empty conversion used for
                    // the PEPO text fields above.
                    equipmentNumberPOPD = equipmentList[0].EquipmentNumber;

                    if (equipmentList[0].IdBoxType != null)
                    {
                        System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
                        parameters[0] = new System.Data.SqlClient.SqlParameter("@culture", System.Data.SqlDbType.Char);
                        parameters[0].Value = cultureCreator.Name;
                        // ST_ConsultarTiposCaja is called with only the culture code and returns
                        // the box types as a table. The match against the equipment's IdBoxType is
                        // done in memory.
                        System.Data.DataTable dataTable = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];

                        foreach (System.Data.DataRow row in dataTable.Rows)
                        {
                            // Ids are compared as strings. If no row matches, the box type stays
                            // empty, and if several rows match, the last one's description is
                            // kept.
                            if (row["IdTipoCaja"].ToString() == equipmentList[0].IdBoxType.Value.ToString())
                            {
                                boxTypePOPD = row["Descripcion"].ToString();
                            }
                        }
                    }
                }
                else if (equipmentList.Count > 1)
                {
                    // One flag per field marks whether a first value has been captured. After
                    // that, each later value is compared with the stored one, and any difference
                    // replaces it with the quoted VariosForStatus text. Example: cargo
                    // descriptions A, A, B give A after two items and the quoted marker after the
                    // third.
                    bool first = true;
                    bool firstData = true;
                    bool firstData3 = true;
                    bool firstData4 = true;

                    foreach (var item in equipmentList)
                    {
                        ShipmentEquipment item2 = item as SupplyTrack.Objects.ShipmentEquipment;

                        if (item2.IdCargoType != null)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                            chargeType.Culture = cultureCreator.Name;
                            chargeType.IdChargeType = item2.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (first == true)
                            {
                                cargoTypePOPD = chargeType.Description;
                                first = false;
                            }
                            else
                            {
                                string cargoType = chargeType.Description;
                                if (cargoTypePOPD != cargoType)
                                {
                                    // Once the marker is stored, later descriptions are compared
                                    // against the marker text itself. A plain description differs
                                    // from it, so the field keeps the marker for the rest of the
                                    // loop.
                                    cargoTypePOPD = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            cargoTypePOPD = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (item2.IdEquipmentType != null)
                        {
                            catalogFinder.Culture = cultureCreator.Name;
                            catalogFinder.IdCatalog = item2.IdEquipmentType;
                            Objects.CatEquipmentType catEquipmentType = new CatEquipmentType();
                            catEquipmentType = catalogBLL.SelectEquipmentById(catalogFinder);
                            if (firstData == true)
                            {
                                equipmentTypePOPD = catEquipmentType.Description;
                                firstData = false;
                            }
                            else
                            {
                                string eqType = catEquipmentType.Description;
                                if (equipmentTypePOPD != eqType)
                                {
                                    equipmentTypePOPD = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            equipmentTypePOPD = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                        // Equipment numbers are compared with !=, so numbers N1, N1 keep N1, while
                        // N1, N2 become the quoted marker.
                        if (firstData3 == true)
                        {
                            equipmentNumberPOPD = item2.EquipmentNumber;
                            firstData3 = false;
                        }
                        else
                        {
                            string eqNumber = item2.EquipmentNumber;
                            if (equipmentNumberPOPD != eqNumber)
                            {
                                equipmentNumberPOPD = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        // The box type procedure runs once for each item that has an IdBoxType,
                        // and each run returns the full table for the culture.
                        if (item2.IdBoxType != null)
                        {
                            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
                            parameters[0] = new System.Data.SqlClient.SqlParameter("@culture", System.Data.SqlDbType.Char);
                            parameters[0].Value = cultureCreator.Name;
                            System.Data.DataTable dataTable = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];
                            foreach (System.Data.DataRow row in dataTable.Rows)
                            {
                                if (row["IdTipoCaja"].ToString() == item2.IdBoxType.Value.ToString())
                                {
                                    // firstData4 only flips when a row actually matches. An item
                                    // whose box id has no row therefore neither sets nor changes
                                    // the stored value.
                                    if (firstData4 == true)
                                    {
                                        boxTypePOPD = row["Descripcion"].ToString();
                                        firstData4 = false;
                                    }
                                    else
                                    {
                                        string data = row["Descripcion"].ToString();
                                        if (boxTypePOPD != data)
                                        {
                                            boxTypePOPD = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            boxTypePOPD = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                    }
                }
            }
            // The POPD record feeds the second-stage placeholders: destination port, transport
            // type, equipment summary, departure date, ETA, line texts and port arrival date.
            if (shipmentTraficoPOPD != null)
            {
                if (shipmentTraficoPOPD.IdDestinationPort != null)
                {
                    objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPOPD.IdDestinationPort.Value);
                    destinoPPEM = objectWS.Value;
                }

                if (shipmentTraficoPOPD.IdShipmentTransportType != null)
                {
                    // A new instance keeps anything set during the PEPO lookup from carrying into
                    // this request; only Culture and the id are assigned.
                    shipmentTransportType = new ShipmentTransportType();
                    shipmentTransportType.Culture = cultureCreator.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
                    tipoTransportePOSPDA = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                //EQUIPMENTS
                equipmentList = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);
                // Same three-way split on the equipment count as in the PEPO block, but writing
                // the *INPDA values.
                if (equipmentList.Count == 1)
                {
                    if (equipmentList[0].IdCargoType != null)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                        chargeType.Culture = cultureCreator.Name;
                        chargeType.IdChargeType = equipmentList[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        cargoTypeINPDA = chargeType.Description;
                    }
                    if (equipmentList[0].IdEquipmentType != null)
                    {
                        // catalogFinder still holds the values from the PEPO lookups. Both fields
                        // set there are overwritten here before the call.
                        catalogFinder.Culture = cultureCreator.Name;
                        catalogFinder.IdCatalog = equipmentList[0].IdEquipmentType;
                        Objects.CatEquipmentType catalog = new CatEquipmentType();
                        catalog = catalogBLL.SelectEquipmentById(catalogFinder);
                        equipmentTypeINPDA = catalog.Description;
                    }
                    equipmentNumberINPDA = equipmentList[0].EquipmentNumber;

                    if (equipmentList[0].IdBoxType != null)
                    {
                        System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
                        parameters[0] = new System.Data.SqlClient.SqlParameter("@culture", System.Data.SqlDbType.Char);
                        parameters[0].Value = cultureCreator.Name;
                        System.Data.DataTable dataTable = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];
                        foreach (System.Data.DataRow row in dataTable.Rows)
                        {
                            if (row["IdTipoCaja"].ToString() == equipmentList[0].IdBoxType.Value.ToString())
                            {
                                boxTypeINPDA = row["Descripcion"].ToString();
                            }
                        }
                    }

                }
                else if (equipmentList.Count > 1)
                {
                    // Fresh flags for this loop, because the PEPO loop's flags exist only inside
                    // their own block. The comparison and marker rules are the same as there.
                    bool first = true;
                    bool firstData = true;
                    bool firstData3 = true;
                    bool firstData4 = true;

                    foreach (var item in equipmentList)
                    {
                        ShipmentEquipment item2 = item as SupplyTrack.Objects.ShipmentEquipment;

                        if (item2.IdCargoType != null)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                            chargeType.Culture = cultureCreator.Name;
                            chargeType.IdChargeType = item2.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                            if (first == true)
                            {
                                cargoTypeINPDA = chargeType.Description;
                                first = false;
                            }
                            else
                            {
                                string cargoType = chargeType.Description;
                                if (cargoTypeINPDA != cargoType)
                                {
                                    cargoTypeINPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            cargoTypeINPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (item2.IdEquipmentType != null)
                        {
                            catalogFinder.Culture = cultureCreator.Name;
                            catalogFinder.IdCatalog = item2.IdEquipmentType;
                            Objects.CatEquipmentType catEquipmentType = new CatEquipmentType();
                            catEquipmentType = catalogBLL.SelectEquipmentById(catalogFinder);
                            if (firstData == true)
                            {
                                equipmentTypeINPDA = catEquipmentType.Description;
                                firstData = false;
                            }
                            else
                            {
                                string eqType = catEquipmentType.Description;
                                if (equipmentTypeINPDA != eqType)
                                {
                                    equipmentTypeINPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            equipmentTypeINPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (firstData3 == true)
                        {
                            equipmentNumberINPDA = item2.EquipmentNumber;
                            firstData3 = false;
                        }
                        else
                        {
                            string eqNumber = item2.EquipmentNumber;
                            if (equipmentNumberINPDA != eqNumber)
                            {
                                equipmentNumberINPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        if (item2.IdBoxType != null)
                        {
                            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
                            parameters[0] = new System.Data.SqlClient.SqlParameter("@culture", System.Data.SqlDbType.Char);
                            parameters[0].Value = cultureCreator.Name;
                            System.Data.DataTable dataTable = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];
                            foreach (System.Data.DataRow row in dataTable.Rows)
                            {
                                if (row["IdTipoCaja"].ToString() == item2.IdBoxType.Value.ToString())
                                {
                                    if (firstData4 == true)
                                    {
                                        boxTypeINPDA = row["Descripcion"].ToString();
                                        firstData4 = false;
                                    }
                                    else
                                    {
                                        string data = row["Descripcion"].ToString();
                                        if (boxTypeINPDA != data)
                                        {
                                            boxTypeINPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            boxTypeINPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                    }
                }
                // DepartureDate fills #DepartureDatePOS#, ETA fills #ETA#, and DateArrivalPort
                // fills #ArrivalDatePOSPDA#, all in the shared date pattern.
                fechaPOSPOPD = shipmentTraficoPOPD.DepartureDate != null ? shipmentTraficoPOPD.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty;
                fechaPOSINPDA = shipmentTraficoPOPD.ETA != null ? shipmentTraficoPOPD.ETA.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.ETA.Value.ToString("HH:mm") : string.Empty;
                lineaaerolineabarcoPOSINPDA = shipmentTraficoPOPD.Linea1 != null ? shipmentTraficoPOPD.Linea1 : string.Empty;
                tractobarcoavionPOSINPDA = shipmentTraficoPOPD.Linea2 != null ? shipmentTraficoPOPD.Linea2 : string.Empty;
                fechaEntrega = shipmentTraficoPOPD.DateArrivalPort != null ? shipmentTraficoPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;
            }

            // The returned number is used as the port entry id. Any value above zero loads that
            // entry, while zero or less skips it and leaves #ReceivedBy# and #GoodsArrivalDate#
            // empty.
            int IdPortEntry = portEntryBLL.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);
            if (IdPortEntry > 0)
            {
                portEntry = portEntryBLL.SelectPortEntryById(IdPortEntry);

                // IdReceivedBy holds a login, which is matched with SelectByLogin; the first
                // returned user's name is used. No match leaves #ReceivedBy# empty.
                if (!string.IsNullOrEmpty(portEntry.IdReceivedBy))
                {
                    //RECIBIDO POR
                    BLL.UserBLL bllUser = new BLL.UserBLL(loginInfo);
                    SupplyTrack.Objects.UserFinder userFinder = new SupplyTrack.Objects.UserFinder();
                    userFinder.Login = portEntry.IdReceivedBy;
                    IList<Objects.User> users = bllUser.SelectByLogin(userFinder);

                    if (users.Count > 0)
                    {
                        recibidaMercancia = users[0].Name;
                    }

                }
                // The port entry's ArrivalDate fills #GoodsArrivalDate#, whether or not a
                // receiving user was found.
                recibidoEl = portEntry.ArrivalDate != null ? portEntry.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + portEntry.ArrivalDate.Value.ToString("HH:mm") : string.Empty;
            }

            //DESTINO FINAL
            Finales = shipmentTraficoPDADFbll.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);
            // Final destinations collapse the same way as the equipment values. One entry is used
            // as is, and several identical entries give that entry. Several differing entries,
            // such as X, X, Y, give the quoted marker, and an empty list gives string.Empty.
            if (Finales.Count == 1)
            {
                destinoFinal = Finales[0];
            }
            else
            {
                if (Finales.Count > 1)
                {
                    bool first = true;
                    foreach (var fin in Finales)
                    {
                        if (first == true)
                        {
                            destinoFinal = fin;
                            first = false;
                        }
                        else
                        {
                            string final = fin;
                            if (destinoFinal != final)
                            {
                                destinoFinal = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }
                    }
                }
                else
                {
                    destinoFinal = string.Empty;
                }
            }

            //FECHA ENTREGA FINAL
            IList<Objects.ShipmentTraficoPDADF> shipmentTraficoPDADFList = shipmentTraficoPDADFbll.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);
            // The receipt date is decided in two steps. First the PDADF rows show whether any
            // ReceiptDate is missing, then a separate date query supplies the dates that are
            // shown.
            if (shipmentTraficoPDADFList.Count == 1)
            {
                // A single row without a ReceiptDate gives an empty value, and the date query does
                // not run.
                if (!shipmentTraficoPDADFList[0].ReceiptDate.HasValue)
                {
                    fechaRecepcion = string.Empty;
                }
                else
                {
                    // Even with one dated row, a formatted date appears only when the date query
                    // returns exactly one entry; any other count leaves the value empty.
                    receiptDates = shipmentTraficoPDADFbll.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (receiptDates.Count == 1)
                    {
                        fechaRecepcion = receiptDates[0].ToString("dd/MM/yyyy") + " " + receiptDates[0].ToString("HH:mm");
                    }
                    else
                    {
                        fechaRecepcion = string.Empty;
                    }
                }
            }
            else
            {
                if (shipmentTraficoPDADFList.Count > 1)
                {
                    // nulls becomes true if at least one row lacks a ReceiptDate.
                    bool nulls = false;
                    foreach (var pdf in shipmentTraficoPDADFList)
                    {
                        if (!pdf.ReceiptDate.HasValue)
                        {
                            nulls = true;
                        }
                    }
                    // When some rows are undated, any returned date yields the quoted marker
                    // rather than a date. For three rows where one is undated and the query
                    // returns two dates, the result is the marker; with no dates returned, it is
                    // empty.
                    if (nulls)
                    {
                        receiptDates = shipmentTraficoPDADFbll.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                        if (receiptDates.Count >= 1)
                        {
                            fechaRecepcion = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                        else
                        {
                            fechaRecepcion = string.Empty;
                        }
                    }
                    else
                    {
                        // When every row is dated, two or more returned dates give the quoted
                        // marker; otherwise the first returned date is formatted. For example, two
                        // dated rows whose query returns a single date show that date.
                        receiptDates = shipmentTraficoPDADFbll.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                        if (receiptDates.Count > 1)
                        {
                            fechaRecepcion = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                        else
                        {
                            fechaRecepcion = receiptDates[0].ToString("dd/MM/yyyy") + " " + receiptDates[0].ToString("HH:mm");
                        }
                    }
                }
                else
                {
                    fechaRecepcion = string.Empty;
                }
            }

            // Every placeholder below is set on each call, whether or not its source data existed.
            replacements.Set("#UserName#", user.Name);
            // CreatedDate is formatted directly with a format string, so it is a non-nullable date
            // and always produces a value.
            replacements.Set("#CreationDate#", shipmentTrafic.CreatedDate.ToString("dd/MM/yyyy") + " " + shipmentTrafic.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", ShipmenteOfTrafic.ShipmentOf);
            replacements.Set("#DocumentNumber#", shipmentTrafic.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipmentTrafic.IdShipmentTrafico, shipmentTrafic.IdCompany));
            replacements.Set("#ShipmentDate#", fechaPOSPEPO);
            // #ShippingPoint# takes origenCOI, and #OriginPortDeparture# takes origenCIM; both
            // come from GetOrigenDestino on the PEPO record.
            replacements.Set("#ShippingPoint#", origenCOI);           
            replacements.Set("#Carrier#", recibidoPor);
            replacements.Set("#TransportTypePEPOS#", tipoTransportePEPO);
            replacements.Set("#Bulks#", bulks);
            replacements.Set("#BLHouse#", blhouseguide);
            replacements.Set("#BLMaster#", blmasterguide);            
            replacements.Set("#OriginPortDeparture#", origenCIM);
            replacements.Set("#LineAirlineShipPEPOS#", lineaaerolineabarcoPEPO);
            replacements.Set("#TractorShipPlanePEPOS#", tractobarcoavionPEPO);
            // These four #...PEPOS# keys take the *POPD variables, which were filled from the PEPO
            // equipment list.
            replacements.Set("#CargoTypePEPOS#", cargoTypePOPD);
            replacements.Set("#EquipmentTypePEPOS#", equipmentTypePOPD);
            replacements.Set("#EquipmentNumberPEPOS#", equipmentNumberPOPD);
            replacements.Set("#BoxTypePEPOS#", boxTypePOPD);          
            // fecha holds the PEPO ArrivalPOSDate, while #DepartureDatePOS# on the next line comes
            // from the POPD DepartureDate.
            replacements.Set("#ArrivalDatePOS#", fecha);     
            replacements.Set("#DepartureDatePOS#", fechaPOSPOPD);  
            replacements.Set("#TransportTypePOSPDA#", tipoTransportePOSPDA);
            // These four #...POSPDA# keys take the *INPDA variables, which were filled from the
            // POPD equipment list.
            replacements.Set("#CargoTypePOSPDA#", cargoTypeINPDA);
            replacements.Set("#EquipmentTypePOSPDA#", equipmentTypeINPDA);
            replacements.Set("#EquipmentNumberPOSPDA#", equipmentNumberINPDA);
            replacements.Set("#BoxTypePOSPDA#", boxTypeINPDA);         
            replacements.Set("#ETA#", fechaPOSINPDA);
            replacements.Set("#DestArrivalPort#", destinoPPEM);
            replacements.Set("#LineAirlineShipPOSPDA#", lineaaerolineabarcoPOSINPDA);
            replacements.Set("#TractorShipPlanePOSPDA#", tractobarcoavionPOSINPDA);
            replacements.Set("#ArrivalDatePOSPDA#", fechaEntrega);
            // #GoodsArrivalDate# and #ReceivedBy# come from the port entry, #ReceivedDate# from
            // the PDADF receipt dates, and #FinalDestination# from the final-destination list.
            replacements.Set("#GoodsArrivalDate#", recibidoEl);
            replacements.Set("#ReceivedBy#", recibidaMercancia);
            replacements.Set("#ReceivedDate#", fechaRecepcion);
            replacements.Set("#FinalDestination#", destinoFinal);
        }
    }
}
