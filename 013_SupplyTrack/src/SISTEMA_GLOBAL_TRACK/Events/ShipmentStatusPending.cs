/*
 * Builds the replacement values for a pending shipment status notification. GetDocumentIdentifier
 * links the event to the shipment in IdShipmentTrafico. FillReplacements loads the shipment, its
 * PEPO and POPD records, equipment rows, port entry, final destinations and PDADF receipt dates
 * through BLL objects that all share the current login, and turns each into display text. Dates
 * are written as day/month/year plus 24-hour time, and catalog descriptions are requested in en-US
 * or es-MX, chosen from the session culture. When several rows give different values for one
 * field, a quoted VariosForStatus resource string is shown instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Microsoft.ApplicationBlocks.Data;


using System.Data;

namespace SupplyTrack.Events
{
    /// <summary>
    /// A BusinessEventRuntime subclass. The runtime reads its document identifier and asks it to
    /// fill the template replacements.
    /// </summary>
    public class ShipmentStatusPending : BusinessEventRuntime
    {
        /// <summary>
        /// Must be set before FillReplacements runs. That method reads IdShipmentTrafico.Value
        /// without a check, so a null value throws InvalidOperationException there, while
        /// GetDocumentIdentifier just returns null.
        /// </summary>
        public int? IdShipmentTrafico;

        /// <summary>
        /// Wraps the shipment id in a DocumentIdentifier so the event can be tied to its shipment
        /// record.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // No identifier can be built without a shipment id, so the method falls through to
            // null.
            if (this.IdShipmentTrafico != null)
            {
                return new DocumentIdentifier { IdShipmentTrafico = this.IdShipmentTrafico.Value };
            }

            return null;
        }

       /// <summary>
       /// Gathers every value first and writes all placeholders at the end. Sections whose source
       /// record is missing keep the string.Empty they were initialised with. The replacements are
       /// set unconditionally, so the required list is not consulted.
       /// </summary>
       public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // The same login is passed to every BLL below, so all lookups run with the current
            // user's context.
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentOfTraficoBLL shipmentOfTraficoBLL = new ShipmentOfTraficoBLL(login);
            // A default instance stays in place when the shipment has no IdShipmentOf, so
            // #ShipmentOf# then reads from an empty object instead of failing on null.
            ShipmentOfTrafico shipmentOfTrafico = new ShipmentOfTrafico();
            ShipmentTraficoPEPOBLL shipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(login);
            ShipmentTraficoPEPO shipmentTraficoPEPO = new ShipmentTraficoPEPO();
            ShipmentTraficoPOPDBLL shipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(login);
            ShipmentTraficoPOPD shipmentTraficoPOPD = new ShipmentTraficoPOPD();
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(login);
            ShipmentTransportTypeBLL shipmentTransportTypeBLL = new ShipmentTransportTypeBLL(login);
            ShipmentTransportType shipmentTransportType = new ShipmentTransportType();
            ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(login);
            IList<ShipmentEquipment> shipmentEquipmentCollection = new List<ShipmentEquipment>();
            CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(login);
            CatalogFinder catfinder = new CatalogFinder();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
            EntidadBLL entidadBLL = new EntidadBLL(login);
            OriginDestinationBLL oDBLL = new OriginDestinationBLL(login);
            // Reused for each origin/destination lookup, which is why every lookup copies its
            // Value out right away.
            ObjectWS oD = new ObjectWS();
            Ubicacion location = new Ubicacion();
            UserBLL usb = new UserBLL(login);
            User user = new User();
            // The current user is loaded only to supply #UserName#.
            user = usb.Select(login.Login);
            PortEntryBLL peb = new PortEntryBLL(login);
            PortEntry pe = new PortEntry();
            // Every display string starts empty, so a placeholder whose data is absent is replaced
            // with an empty string, not left in the template.
            string origin = string.Empty;
            string finalDestination = string.Empty;
            string originPortDeparture = string.Empty;
            string shipmentDates = string.Empty;                        
            string bulk = string.Empty;
            string blhouse = string.Empty;
            string blmaster = string.Empty;
            string lineAirlineShipPEPOS = string.Empty;
            string tractorShipPlanePEPOS = string.Empty;
            string cargoTypePEPOS = string.Empty;
            string equipmentTypePEPOS = string.Empty;
            string equipmentNumberPEPOS = string.Empty;
            string boxTypePEPOS = string.Empty;
            string arrivalDatePOS = string.Empty;
            string departureDatePOS = string.Empty;
            string transportTypePEPOS = string.Empty;
            string transportTypePOSPDA = string.Empty;
            string cargoTypePOSPDA = string.Empty;
            string equipmentTypePOSPDA = string.Empty;
            string equipmentNumberPOSPDA = string.Empty;
            string boxTypePOSPDA = string.Empty;
            string eta = string.Empty;
            string destArrivalPort = string.Empty;
            string lineAirlineShipPOSPDA = string.Empty;
            string tractorShipPlanePOSPDA = string.Empty;
            string arrivalDatePOSPDA = string.Empty;
            string goodsArrivalDate = string.Empty;
            string receivedBy = string.Empty;
            // Despite its name, this ends up holding the carrier name written to #Carrier#.
            string departureDate = string.Empty;
            IList<DateTime> receiptDateCollection = new List<DateTime>();
            IList<string> finalDestinations = new List<string>();
            string receivedDate = string.Empty;
            // Any session culture containing "en" maps to en-US; everything else maps to es-MX.
            // For example, "en-GB" gives en-US and "es" gives es-MX. This needs an HttpContext and
            // a non-null Session["culture"], otherwise the call throws.
            string rep_culture = System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")?"en-US":"es-MX";
            // Only ci.Name is used below, as the Culture for catalog lookups. The date ToString
            // calls do not receive ci, so their "/" and ":" separators follow the thread's current
            // culture.
            CultureInfo ci = CultureInfo.CreateSpecificCulture(rep_culture);

            // The main shipment record supplies the creation date, tracking number, company,
            // office location and ShipmentOf id.
            ShipmentTrafico entity = shipmentTraficoBLL.SelectShipmentByID(this.IdShipmentTrafico.Value);
            
            // The PEPO and POPD lookups may return null; the blocks further down check for that
            // and skip their section.
            shipmentTraficoPEPO = shipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico.Value);            
            shipmentTraficoPOPD = shipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(this.IdShipmentTrafico.Value);            

            location.IdUbicacion = entity.IdOfficeLocation;
            location = ubicacionBLL.SelectLocationById(location);
            
            //Shipment of
            if (entity.IdShipmentOf != null)
            {
                // Only looked up when an id exists; otherwise the empty default built above is
                // kept.
                shipmentOfTrafico = shipmentOfTraficoBLL.SelectShipmentOfById(entity.IdShipmentOf.Value);                
            }
           
            // Everything in this block fills the PEPO placeholders, plus the shipping point,
            // carrier, bulks and BL guides.
            if(shipmentTraficoPEPO != null)
            {
                if (shipmentTraficoPEPO.IdShippingPoint != null)
                {
                    // GetOrigenDestino returns an ObjectWS whose Value is the display text for the
                    // place id.
                    oD = oDBLL.GetOrigenDestino(shipmentTraficoPEPO.IdShippingPoint.Value);
                    origin = oD.Value;
                }
                
                //PEPO
                if (shipmentTraficoPEPO.IdOriginPort != null)
                {
                    // The origin port is resolved the same way as the shipping point, again
                    // through the shared oD object.
                    oD = oDBLL.GetOrigenDestino(shipmentTraficoPEPO.IdOriginPort.Value);
                    originPortDeparture = oD.Value;
                }

                
                // The date and the time are formatted separately and joined by a space, giving the
                // form "dd/MM/yyyy HH:mm". A null ShipmentDate gives an empty string.
                shipmentDates = (shipmentTraficoPEPO.ShipmentDate != null) ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : string.Empty;
                // Bulks is a nullable number shown with its default ToString; null gives an empty
                // string.
                bulk = (shipmentTraficoPEPO.Bulks != null) ? shipmentTraficoPEPO.Bulks.Value.ToString() : string.Empty;
                blhouse = (shipmentTraficoPEPO.BLHouseGuide != null) ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;
                blmaster = (shipmentTraficoPEPO.BLMasterGuide != null) ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;
                // Linea1 and Linea2 are copied as they are, with null turned into an empty string.
                lineAirlineShipPEPOS = (shipmentTraficoPEPO.Linea1 != null) ? shipmentTraficoPEPO.Linea1 : string.Empty;
                tractorShipPlanePEPOS = (shipmentTraficoPEPO.Linea2 != null) ? shipmentTraficoPEPO.Linea2 : string.Empty;

                // Same date and time layout as the shipment date.
                arrivalDatePOS = (shipmentTraficoPEPO.ArrivalPOSDate != null) ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;

                // The carrier text comes from the registered entity's name when IdCarrier is set.
                // Otherwise it uses the free-text CarrierName if that is non-empty, and stays
                // empty otherwise.
                if (shipmentTraficoPEPO.IdCarrier != null)
                {
                    departureDate = entidadBLL.SelectRazonSocialByIdEntidad(shipmentTraficoPEPO.IdCarrier.Value);
                }
                else if (!String.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                {
                    departureDate = shipmentTraficoPEPO.CarrierName;
                }

                //PEPO Transport Type
                if (shipmentTraficoPEPO.IdShipmentTransportType != null)
                {
                    // The culture must be set on the finder object before the lookup so the
                    // description comes back in the report language.
                    shipmentTransportType.Culture = ci.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    transportTypePEPOS = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                //PEPO Shipment Equipment
                shipmentEquipmentCollection = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);
                // With exactly one equipment row its values are used directly. With zero rows
                // neither branch runs and all four PEPO equipment strings stay empty.
                if (shipmentEquipmentCollection.Count == 1)
                {
                    if (shipmentEquipmentCollection[0].IdCargoType != null)
                    {
                        // A fresh ChargeType carries the culture and id into SelectChargeTypeById,
                        // and the returned object supplies the description.
                        ChargeType tipo1 = new ChargeType();
                        ChargeTypeBLL bll1 = new ChargeTypeBLL(login);

                        tipo1.Culture = ci.Name;
                        tipo1.IdChargeType = shipmentEquipmentCollection[0].IdCargoType.Value;
                        tipo1 = bll1.SelectChargeTypeById(tipo1);
                        cargoTypePEPOS = tipo1.Description;
                    }

                    if (shipmentEquipmentCollection[0].IdEquipmentType != null)
                    {
                        // The shared catfinder is reconfigured before each equipment type lookup,
                        // so its culture and id must both be set every time.
                        catfinder.Culture = ci.Name;
                        catfinder.IdCatalog = shipmentEquipmentCollection[0].IdEquipmentType.Value;

                        CatEquipmentType equipmentType = new CatEquipmentType();

                        equipmentType = catEquipmentTypeBLL.SelectEquipmentById(catfinder);
                        equipmentTypePEPOS = equipmentType.Description;
                    }

                    // Copied without a null check, so a null EquipmentNumber passes through as
                    // null.
                    equipmentNumberPEPOS = shipmentEquipmentCollection[0].EquipmentNumber;

                    //Box Type
                    if (shipmentEquipmentCollection[0].IdBoxType != null)
                    {
                        // The stored procedure returns every box type for the culture. The loop
                        // then finds the matching row by comparing IdTipoCaja and IdBoxType as
                        // strings. If no row matches, boxTypePEPOS stays empty.
                        SqlParameter[] param = new SqlParameter[1];
                        param[0] = new SqlParameter("@culture", SqlDbType.Char);
                        param[0].Value = ci.Name;
                        // Only the first table of the returned DataSet is read.
                        DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["IdTipoCaja"].ToString() == shipmentEquipmentCollection[0].IdBoxType.Value.ToString())
                            {
                                boxTypePEPOS = row["Descripcion"].ToString();
                            }
                        }
                    }

                }
                else if (shipmentEquipmentCollection.Count > 1)
                {
                    // Each flag is true until the first value of its field has been stored: flag1
                    // for cargo type, flag2 for equipment type, flag3 for equipment number and
                    // flag4 for box type. After that, a differing value switches the field to the
                    // quoted VariosForStatus marker. For example, descriptions "A","A" give "A",
                    // while "A","B" give the marker.
                    bool flag1 = true;
                    bool flag2 = true;
                    bool flag3 = true;
                    bool flag4 = true;

                    foreach (ShipmentEquipment entityse in shipmentEquipmentCollection)
                    {
                        // One pass covers all four fields per row. Each field is looked up again
                        // for every row, so the number of catalog calls grows with the row count.
                        ShipmentEquipment e = entityse;

                        if (e.IdCargoType != null)
                        {
                            ChargeType tipo1 = new ChargeType();
                            ChargeTypeBLL bll1 = new ChargeTypeBLL(login);

                            tipo1.Culture = ci.Name;
                            tipo1.IdChargeType = e.IdCargoType.Value;
                            tipo1 = bll1.SelectChargeTypeById(tipo1);

                            // The first description is stored as the comparison baseline, and
                            // flag1 is cleared so later rows are compared against it.
                            if (flag1)
                            {
                                cargoTypePEPOS = tipo1.Description;
                                flag1 = false;
                            }
                            else
                            {
                                string temp = tipo1.Description;
                                if (cargoTypePEPOS != temp)
                                {
                                    // The marker is wrapped in literal double quotes, so the
                                    // template shows the word in quotes. Once it is set, later
                                    // descriptions differ from it and keep it in place.
                                    cargoTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            // A row without a cargo type makes the field the marker, since the
                            // rows cannot then be treated as having one shared value.
                            cargoTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (e.IdEquipmentType != null)
                        {
                            catfinder.Culture = ci.Name;
                            catfinder.IdCatalog = e.IdEquipmentType.Value;

                            CatEquipmentType equipmentType = new CatEquipmentType();

                            equipmentType = catEquipmentTypeBLL.SelectEquipmentById(catfinder);

                            // Same first-value-then-compare rule as the cargo type, using flag2.
                            if (flag2)
                            {
                                equipmentTypePEPOS = equipmentType.Description;
                                flag2 = false;
                            }
                            else
                            {
                                string temp = equipmentType.Description;
                                if (equipmentTypePEPOS != temp)
                                {
                                    equipmentTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                          // A row without an equipment type also forces the marker.
                          equipmentTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";  
                        }


                        // Equipment numbers are compared as plain strings with no null check. Two
                        // null numbers count as equal, and a null against a value counts as
                        // different.
                        if (flag3)
                        {
                            equipmentNumberPEPOS = e.EquipmentNumber;
                            flag3 = false;
                        }
                        else
                        {
                            string temp = e.EquipmentNumber;
                            if (equipmentNumberPEPOS != temp)
                            {
                                equipmentNumberPEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        
                        // The box type list is fetched again for each row. flag4 is cleared only
                        // when a matching row is found in the table.
                        if (e.IdBoxType != null)
                        {
                            SqlParameter[] param = new SqlParameter[1];
                            param[0] = new SqlParameter("@culture", SqlDbType.Char);
                            param[0].Value = ci.Name;
                            DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["IdTipoCaja"].ToString() == e.IdBoxType.Value.ToString())
                                {
                                    if (flag4)
                                    {
                                        boxTypePEPOS = row["Descripcion"].ToString();
                                        flag4 = false;
                                    }
                                    else
                                    {
                                        string temp = row["Descripcion"].ToString();
                                        if (boxTypePEPOS != temp)
                                        {
                                            // As with the other fields, any box description that
                                            // differs from the stored one turns the field into the
                                            // quoted marker.
                                            boxTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A row without a box type forces the box type marker.
                            boxTypePEPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
            }


            // This block mirrors the PEPO logic for the POPD record, adding the destination port
            // and the departure, ETA and port arrival dates.
            if (shipmentTraficoPOPD != null)
            {
                if (shipmentTraficoPOPD.IdDestinationPort != null)
                {
                    // The destination port is resolved through the same shared oD object used for
                    // the PEPO places.
                    oD = oDBLL.GetOrigenDestino(shipmentTraficoPOPD.IdDestinationPort.Value);
                    destArrivalPort = oD.Value;
                }

                //POPD Transport Type
                if (shipmentTraficoPOPD.IdShipmentTransportType != null)
                {
                    // A new ShipmentTransportType is created so the values set for the PEPO lookup
                    // are not carried into this one.
                    shipmentTransportType = new ShipmentTransportType();
                    shipmentTransportType.Culture = ci.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
                    transportTypePOSPDA = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                //POPD Shipment Equipment
                shipmentEquipmentCollection = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);
                // The shared collection is replaced by the POPD equipment rows. Zero rows leaves
                // the four POPD equipment strings empty.
                if (shipmentEquipmentCollection.Count == 1)
                {
                    if (shipmentEquipmentCollection[0].IdCargoType != null)
                    {
                        // Single-row case: the cargo type description is taken directly, with no
                        // comparison.
                        ChargeType tipo1 = new ChargeType();
                        ChargeTypeBLL bll1 = new ChargeTypeBLL(login);

                        tipo1.Culture = ci.Name;
                        tipo1.IdChargeType = shipmentEquipmentCollection[0].IdCargoType.Value;
                        tipo1 = bll1.SelectChargeTypeById(tipo1);
                        cargoTypePOSPDA = tipo1.Description;
                    }

                    if (shipmentEquipmentCollection[0].IdEquipmentType != null)
                    {
                        // catfinder still holds the PEPO values, so both culture and id are reset
                        // here.
                        catfinder.Culture = ci.Name;
                        catfinder.IdCatalog = shipmentEquipmentCollection[0].IdEquipmentType.Value;

                        CatEquipmentType equipmentType = new CatEquipmentType();

                        equipmentType = catEquipmentTypeBLL.SelectEquipmentById(catfinder);
                        equipmentTypePOSPDA = equipmentType.Description;
                    }

                    // Copied directly, as in the PEPO single-row case, so a null number passes
                    // through as null.
                    equipmentNumberPOSPDA = shipmentEquipmentCollection[0].EquipmentNumber;

                    //Box Type
                    if (shipmentEquipmentCollection[0].IdBoxType != null)
                    {
                        // Same box type lookup as the PEPO branch, matching IdTipoCaja as a
                        // string.
                        SqlParameter[] param = new SqlParameter[1];
                        param[0] = new SqlParameter("@culture", SqlDbType.Char);
                        param[0].Value = ci.Name;
                        DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["IdTipoCaja"].ToString() == shipmentEquipmentCollection[0].IdBoxType.Value.ToString())
                            {
                                boxTypePOSPDA = row["Descripcion"].ToString();
                            }
                        }
                    }

                }
                else if (shipmentEquipmentCollection.Count > 1)
                {
                    // These flags are new locals for the POPD loop, so the PEPO comparisons do not
                    // affect them.
                    bool flag1 = true;
                    bool flag2 = true;
                    bool flag3 = true;
                    bool flag4 = true;

                    foreach (ShipmentEquipment entityse in shipmentEquipmentCollection)
                    {
                        ShipmentEquipment e = entityse;

                        if (e.IdCargoType != null)
                        {
                            ChargeType tipo1 = new ChargeType();
                            ChargeTypeBLL bll1 = new ChargeTypeBLL(login);

                            tipo1.Culture = ci.Name;
                            tipo1.IdChargeType = e.IdCargoType.Value;
                            tipo1 = bll1.SelectChargeTypeById(tipo1);

                            // The first POPD cargo type becomes the baseline, and later differing
                            // descriptions switch the field to the marker.
                            if (flag1)
                            {
                                cargoTypePOSPDA = tipo1.Description;
                                flag1 = false;
                            }
                            else
                            {
                                string temp = tipo1.Description;
                                if (cargoTypePOSPDA != temp)
                                {
                                    cargoTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            cargoTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (e.IdEquipmentType != null)
                        {
                            catfinder.Culture = ci.Name;
                            catfinder.IdCatalog = e.IdEquipmentType.Value;

                            CatEquipmentType equipmentType = new CatEquipmentType();

                            equipmentType = catEquipmentTypeBLL.SelectEquipmentById(catfinder);

                            // Equipment type uses the same baseline-then-compare rule with flag2.
                            if (flag2)
                            {
                                equipmentTypePOSPDA = equipmentType.Description;
                                flag2 = false;
                            }
                            else
                            {
                                string temp = equipmentType.Description;
                                if (equipmentTypePOSPDA != temp)
                                {
                                    equipmentTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            equipmentTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }


                        // Equipment numbers are compared as strings, as in the PEPO loop.
                        if (flag3)
                        {
                            equipmentNumberPOSPDA = e.EquipmentNumber;
                            flag3 = false;
                        }
                        else
                        {
                            string temp = e.EquipmentNumber;
                            if (equipmentNumberPOSPDA != temp)
                            {
                                equipmentNumberPOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        
                        // The box type list is queried for each row, and the matched description
                        // is consolidated with flag4.
                        if (e.IdBoxType != null)
                        {
                            SqlParameter[] param = new SqlParameter[1];
                            param[0] = new SqlParameter("@culture", SqlDbType.Char);
                            param[0].Value = ci.Name;
                            DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param).Tables[0];
                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["IdTipoCaja"].ToString() == e.IdBoxType.Value.ToString())
                                {
                                    if (flag4)
                                    {
                                        boxTypePOSPDA = row["Descripcion"].ToString();
                                        flag4 = false;
                                    }
                                    else
                                    {
                                        string temp = row["Descripcion"].ToString();
                                        if (boxTypePOSPDA != temp)
                                        {
                                            boxTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            boxTypePOSPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }

                // These are formatted only when the POPD record exists. Each null date becomes an
                // empty string.
                departureDatePOS = (shipmentTraficoPOPD.DepartureDate != null) ? shipmentTraficoPOPD.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty;
                eta = (shipmentTraficoPOPD.ETA != null) ? shipmentTraficoPOPD.ETA.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.ETA.Value.ToString("HH:mm") : string.Empty;
                // Linea1 and Linea2 of POPD feed the line/airline and tractor/ship/plane
                // placeholders, with null turned into empty.
                lineAirlineShipPOSPDA = (shipmentTraficoPOPD.Linea1 != null) ? shipmentTraficoPOPD.Linea1 : string.Empty;
                tractorShipPlanePOSPDA = (shipmentTraficoPOPD.Linea2 != null) ? shipmentTraficoPOPD.Linea2 : string.Empty;
                arrivalDatePOSPDA = (shipmentTraficoPOPD.DateArrivalPort != null) ? shipmentTraficoPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;
            }

            //SE
            int seID = peb.ExistsPortEntryByShipmentTrafico(this.IdShipmentTrafico.Value);
            // The call returns the port entry id, and only a positive id is treated as an existing
            // entry. Zero or a negative value leaves both #ReceivedBy# and #GoodsArrivalDate#
            // empty.
            if (seID > 0)
            {
                pe = peb.SelectPortEntryById(seID);
                // IdReceivedBy holds a login. It is turned into a display name through
                // SelectByLogin, and the first matching user's Name is used.
                if (!String.IsNullOrEmpty(pe.IdReceivedBy))
                {
                    UserBLL bll1 = new UserBLL(login);
                    
                    UserFinder finder1=new UserFinder();
                    finder1.Login=pe.IdReceivedBy;

                    IList<User> col1 = bll1.SelectByLogin(finder1);

                    // No matching user leaves receivedBy empty.
                    if (col1.Count > 0)
                    {
                        receivedBy = col1[0].Name;
                        

                    }
                
                }
                // The arrival date at the port entry uses the same date and time layout as the
                // other dates.
                goodsArrivalDate = (pe.ArrivalDate != null) ? pe.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + pe.ArrivalDate.Value.ToString("HH:mm") : string.Empty;
            }

            //Final Destination
           finalDestinations = shipmentTraficoPDADFBLL.SelectFinalDestinationByIdShipment(this.IdShipmentTrafico.Value);
            // One destination is shown as it is. Several are combined with the same rule as the
            // equipment fields, so "X","X" gives "X" and "X","Y" gives the quoted marker. An empty
            // list gives an empty string.
            if (finalDestinations.Count == 1)
            {
                finalDestination = finalDestinations[0];
            }
            else if (finalDestinations.Count > 1)
            {
                bool flag1 = true;
                foreach (string destination in finalDestinations)
                {
                    // The first destination is the baseline, and any later one that differs turns
                    // the value into the marker.
                    if (flag1)
                    {
                        finalDestination = destination;
                        flag1 = false;
                    }
                    else
                    {
                        string temp = destination;
                        if (finalDestination != temp)
                        {
                            finalDestination = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }


                }
            }
            else
            {
                finalDestination = string.Empty;
            }


            //Received Date
            IList<ShipmentTraficoPDADF> pdaDF = shipmentTraficoPDADFBLL.SelectPDADFByIdShipmentTrafico(this.IdShipmentTrafico.Value);

            // The received date depends on the PDADF rows and on a separate query for their
            // receipt dates. With a single row, a missing ReceiptDate gives an empty string.
            if (pdaDF.Count == 1)
            {

                if (!pdaDF[0].ReceiptDate.HasValue)
                {
                    receivedDate = string.Empty;
                }
                else
                {
                    receiptDateCollection = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(this.IdShipmentTrafico.Value);

                    // A single returned receipt date is formatted. Any other count leaves the
                    // field empty.
                    if (receiptDateCollection.Count == 1)
                    {
                        receivedDate = receiptDateCollection[0].ToString("dd/MM/yyyy") + " " + receiptDateCollection[0].ToString("HH:mm");
                    }
                    else
                    {
                        receivedDate = string.Empty;
                    }
                }
            }
            else if (pdaDF.Count > 1)
            {
                // flag1 becomes true if at least one PDADF row has no receipt date.
                bool flag1 = false;

                foreach (ShipmentTraficoPDADF entityS in pdaDF)
                {
                    if (!entityS.ReceiptDate.HasValue)
                    {
                        flag1 = true;
                    }
                }

                // When some rows lack a date, any recorded receipt date gives the marker, and none
                // gives an empty string. For example, three rows with one dated row give the
                // marker.
                if (flag1)
                {

                    receiptDateCollection = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(this.IdShipmentTrafico.Value);

                    if (receiptDateCollection.Count > 0)
                    {
                        receivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                    }
                    else
                    {
                        receivedDate = string.Empty;
                    }
                }
                else
                {
                    // When every row has a receipt date, more than one returned date gives the
                    // marker. Otherwise the first returned date is formatted.
                    receiptDateCollection = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(this.IdShipmentTrafico.Value);

                    if (receiptDateCollection.Count > 1)
                    {
                        receivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                    }
                    else
                    {
                        receivedDate = receiptDateCollection[0].ToString("dd/MM/yyyy") + " " + receiptDateCollection[0].ToString("HH:mm");
                    }

                }

            }
            else
            {
                receivedDate = string.Empty;
            }

            
            // The keys are the #-delimited tokens of the notification template. Each one receives
            // the value gathered above, or an empty string when its source was missing.
            replacements.Set("#UserName#", user.Name);
            // The creation date always comes from the shipment record, so it needs no null
            // handling.
            replacements.Set("#CreationDate#", entity.CreatedDate.ToString("dd/MM/yyyy") + " " + entity.CreatedDate.ToString("HH:mm"));
            // When the shipment has no ShipmentOf id, this reads the ShipmentOf of the default
            // object created at the start.
            replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
            replacements.Set("#DocumentNumber#", entity.TrackingNumber);
            // The document link is built from the shipment id and company id of the loaded record.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(entity.IdShipmentTrafico, entity.IdCompany));
            replacements.Set("#ShipmentDate#", shipmentDates);
            replacements.Set("#ShippingPoint#", origin);
            // #Carrier# receives the variable named departureDate, which holds the carrier name
            // worked out in the PEPO block.
            replacements.Set("#Carrier#", departureDate);
            replacements.Set("#TransportTypePEPOS#", transportTypePEPOS);
            replacements.Set("#Bulks#", bulk);
            replacements.Set("#BLHouse#", blhouse);
            replacements.Set("#BLMaster#", blmaster);
            replacements.Set("#OriginPortDeparture#", originPortDeparture);
            replacements.Set("#LineAirlineShipPEPOS#", lineAirlineShipPEPOS);
            replacements.Set("#TractorShipPlanePEPOS#", tractorShipPlanePEPOS);
            // The PEPO equipment placeholders hold a single value, the quoted marker, or an empty
            // string when there were no equipment rows.
            replacements.Set("#CargoTypePEPOS#", cargoTypePEPOS);
            replacements.Set("#EquipmentTypePEPOS#", equipmentTypePEPOS);
            replacements.Set("#EquipmentNumberPEPOS#", equipmentNumberPEPOS);
            replacements.Set("#BoxTypePEPOS#", boxTypePEPOS);
            replacements.Set("#ArrivalDatePOS#", arrivalDatePOS);                                   
            replacements.Set("#DepartureDatePOS#", departureDatePOS);
            replacements.Set("#TransportTypePOSPDA#", transportTypePOSPDA);
            // The POPD equipment placeholders follow the same rules as their PEPO counterparts.
            replacements.Set("#CargoTypePOSPDA#", cargoTypePOSPDA);
            replacements.Set("#EquipmentTypePOSPDA#", equipmentTypePOSPDA);
            replacements.Set("#EquipmentNumberPOSPDA#", equipmentNumberPOSPDA);
            replacements.Set("#BoxTypePOSPDA#", boxTypePOSPDA);
            replacements.Set("#ETA#", eta);
            replacements.Set("#DestArrivalPort#", destArrivalPort);
            replacements.Set("#LineAirlineShipPOSPDA#", lineAirlineShipPOSPDA);
            replacements.Set("#TractorShipPlanePOSPDA#", tractorShipPlanePOSPDA);
            replacements.Set("#ArrivalDatePOSPDA#", arrivalDatePOSPDA); 
           
            // The port entry values are empty unless a port entry with a positive id exists.
            replacements.Set("#GoodsArrivalDate#", goodsArrivalDate);            
            replacements.Set("#ReceivedBy#", receivedBy);
            // The received date and final destination may also hold the quoted marker when several
            // rows disagree.
            replacements.Set("#ReceivedDate#", receivedDate);
            replacements.Set("#FinalDestination#", finalDestination);
          

        }  
    }
}
