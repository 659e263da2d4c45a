/*
 * Builds every template placeholder for a shipment's in-transit status notification.
 * FillReplacements first gathers data in three stages: the ShipmentTraficoPEPO record (POS), the
 * ShipmentTraficoPOPD record (PDS), and then the port entry and PDADF records. Catalog ids are
 * turned into descriptions for the culture held in the session. When several equipment rows,
 * destinations or receipt dates hold different values, the field becomes the VariosForStatus
 * resource text in double quotes. All placeholders are set together at the end, and data that is
 * missing mostly leaves an empty string.
 */
using System;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using System.Web;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class ShipmentStatusInTransitPDA : BusinessEventRuntime
    {
        /// <summary>
        /// A null value makes GetDocumentIdentifier return null, while FillReplacements reads
        /// .Value unguarded in several queries, so this must be set before filling.
        /// </summary>
        public Int32? IdShipmentTrafico;
        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico.HasValue)
                return new DocumentIdentifier() { IdShipmentTrafico = IdShipmentTrafico.Value };
            return null;
        }
        /// <summary>
        /// Every string local starts empty and is only overwritten when its source record and value
        /// exist. A skipped section therefore yields empty placeholders rather than missing keys.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            // This reads the static CurrentLoginInfo instead of GetLoginInfo, and every BLL built
            // below shares this one login.
            LoginInfo LogIn = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL TraficoBLL = new ShipmentTraficoBLL(LogIn);
            ShipmentOfTraficoBLL ShipmentOfBLL = new ShipmentOfTraficoBLL(LogIn);
            ShipmentTraficoPEPOBLL POSBLL = new ShipmentTraficoPEPOBLL(LogIn);
            ShipmentTraficoPEPO POS = new ShipmentTraficoPEPO();
            ShipmentTraficoPOPDBLL PDSBLL = new ShipmentTraficoPOPDBLL(LogIn);
            ShipmentTraficoPOPD PDS = new ShipmentTraficoPOPD();
            ShipmentTraficoPDADFBLL PDABLL = new ShipmentTraficoPDADFBLL(LogIn);
            ShipmentTransportTypeBLL transportBLL = new ShipmentTransportTypeBLL(LogIn);
            // This instance is filled for the POS transport type lookup. The PDS section builds a
            // fresh one so the POS values are not carried over.
            SupplyTrack.Objects.ShipmentTransportType _ShipmentTransportType = new SupplyTrack.Objects.ShipmentTransportType();
            ShipmentEquipmentBLL EquipmentBLL = new ShipmentEquipmentBLL(LogIn);
            IList<SupplyTrack.Objects.ShipmentEquipment> ShipmentEquipment = new List<SupplyTrack.Objects.ShipmentEquipment>();
            CatEquipmentTypeBLL TypeEquipmentBLL = new CatEquipmentTypeBLL(LogIn);
            // One finder is reused for every equipment-type lookup, with Culture and IdCatalog
            // overwritten before each call.
            CatalogFinder ex = new CatalogFinder();
            UbicacionBLL UbicacionBLL = new UbicacionBLL(LogIn);
            EntidadBLL EntidadBLL = new EntidadBLL(LogIn);
            OriginDestinationBLL OriginDestsucursalBLL = new OriginDestinationBLL(LogIn);
            // This holds only the most recent origin/destination lookup. Its Value is copied out
            // right away for the shipping point, the origin port and the destination port.
            ObjectWS xx = new ObjectWS();
            Ubicacion ubication = new Ubicacion();
            UserBLL BLL = new UserBLL(LogIn);
            User usuario = new User();
            usuario = BLL.Select(LogIn.Login);
            PortEntryBLL PortEntryBLL = new PortEntryBLL(LogIn);
            PortEntry PortEntry = new PortEntry();

            String ShippingPoint = string.Empty, FinalDestination = string.Empty;
            string CargoTypePOS = string.Empty, EquipmentTypePOS = string.Empty, EquipmentNumberPOS = string.Empty, BoxTypePOS = string.Empty;

            string ReceivedByEQ = string.Empty, GoodsArrivalDate = string.Empty;

            // This starts unassigned on purpose. Each branch of the PDADF receipt-date logic gives
            // it a value, and the compiler's definite-assignment check enforces that before it is
            // used in the placeholders.
            string receiptDate;

            string NombreCarrier = string.Empty, ShipmentTypePOS = string.Empty, Bultos = string.Empty, BLHouse = string.Empty, LineaAerolineaBarcoPOS = string.Empty, TractoBarcoAvionPOS = string.Empty, BLMaster = string.Empty;
            string origenPuerto=string.Empty;
            string DepartureDatePOS = string.Empty, ArrivalDestinationDatePOS = string.Empty;
            string shipmentDatePOS = string.Empty, LineaAerolineaBarcoPDS = string.Empty, TractoBarcoAvionPDS = string.Empty;
            string destinoPuerto = string.Empty, ArrivalDatePortPDS = string.Empty;
            string DepartureCargoTypePDS = string.Empty, DepartureEquipmentTypePDS = string.Empty, DepartureEquipmentNumberPDS = string.Empty, DepartureBoxTypePDS = string.Empty;
            // Any session culture text that contains "en" picks en-US, and anything else picks
            // es-MX, so "en-GB" gives en-US and "es" gives es-MX. This needs a live HttpContext
            // with a "culture" session entry, because a missing entry fails at ToString.
            string culture = System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            string shipmentTransportType = string.Empty;
            string ArrivalNameCarrier = string.Empty;
            // The resulting Name ("en-US" or "es-MX") is passed as Culture to the transport,
            // charge, equipment and box type lookups.
            System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(culture);

            // The shipment load is unconditional and reads IdShipmentTrafico.Value, so a null id
            // stops the method here.
            var shipment = TraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);

            var shipmentOf = new ShipmentOfTrafico();
            // The POS and PDS records may come back null. Their sections are then skipped and all
            // of their fields stay empty.
            POS = POSBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            PDS = PDSBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);
            ubication.IdUbicacion = shipment.IdOfficeLocation;
            ubication = UbicacionBLL.SelectLocationById(ubication);
            // Without an IdShipmentOf, shipmentOf stays a freshly constructed object, and
            // #ShipmentOf# receives whatever its ShipmentOf property holds by default.
            if (shipment.IdShipmentOf.HasValue)
                shipmentOf = ShipmentOfBLL.SelectShipmentOfById(shipment.IdShipmentOf.Value);


            #region "PEPOD"

            #region "Datos POS"

            if (POS != null)
            {
                if (POS.IdShippingPoint.HasValue)
                {
                    // GetOrigenDestino returns an ObjectWS, and only its Value text is kept.
                    xx = OriginDestsucursalBLL.GetOrigenDestino(POS.IdShippingPoint.Value);
                    ShippingPoint = xx.Value;
                }
                if (POS.IdOriginPort.HasValue)
                {
                    xx = OriginDestsucursalBLL.GetOrigenDestino(POS.IdOriginPort.Value);
                    origenPuerto = xx.Value;
                }
                 // Dates use "dd/MM/yyyy", a space, then 24-hour "HH:mm", so an afternoon time of
                 // 2:05 prints as 14:05. A null date gives an empty string.
                 shipmentDatePOS = POS.ShipmentDate.HasValue ? POS.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + POS.ShipmentDate.Value.ToString("HH:mm") : string.Empty;
                Bultos = POS.Bulks.HasValue ? POS.Bulks.Value.ToString() : string.Empty;
                BLHouse = POS.BLHouseGuide != null ? POS.BLHouseGuide : string.Empty;
                BLMaster = POS.BLMasterGuide != null ? POS.BLMasterGuide : string.Empty;
                LineaAerolineaBarcoPOS = POS.Linea1 != null ? POS.Linea1 : string.Empty;
                TractoBarcoAvionPOS = POS.Linea2 != null ? POS.Linea2 : string.Empty;
                ArrivalDestinationDatePOS = POS.ArrivalPOSDate.HasValue ? POS.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + POS.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;

                // A registered carrier id wins: its business name is looked up. The free-text
                // CarrierName is used only when there is no id and the text is non-empty, and
                // otherwise the carrier stays empty.
                if (POS.IdCarrier.HasValue)
                    NombreCarrier = EntidadBLL.SelectRazonSocialByIdEntidad(POS.IdCarrier.Value);
                else
                {
                    if (!string.IsNullOrEmpty(POS.CarrierName))
                        NombreCarrier = POS.CarrierName;
                }
                if (POS.IdShipmentTransportType.HasValue)
                {
                    _ShipmentTransportType.Culture = cultureInfo.Name;
                    _ShipmentTransportType.IdShipmentTransportType = POS.IdShipmentTransportType.Value;
                    ShipmentTypePOS = transportBLL.SelectShipmentTransportTypeById(_ShipmentTransportType).Description;
                }
                // The POS equipment rows decide the four equipment fields. No rows leave them
                // empty, one row is copied directly, and several rows are merged by comparing
                // values.
                ShipmentEquipment = EquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(POS.IdShipmentTraficoPEPO);
                                
                // With a single row, each field it lacks simply stays empty; it is not replaced by
                // the VariosForStatus marker.
                if (ShipmentEquipment.Count == 1)
                {
                    if (ShipmentEquipment[0].IdCargoType.HasValue)
                    {
                        var ObjetC = new ChargeType();
                        var BLLC = new ChargeTypeBLL(LogIn);
                        ObjetC.Culture = cultureInfo.Name;
                        ObjetC.IdChargeType = ShipmentEquipment[0].IdCargoType.Value;
                        ObjetC = BLLC.SelectChargeTypeById(ObjetC);
                        CargoTypePOS = ObjetC.Description;
                    }
                    if (ShipmentEquipment[0].IdEquipmentType.HasValue)
                    {
                        ex.Culture = cultureInfo.Name;
                        ex.IdCatalog = ShipmentEquipment[0].IdEquipmentType.Value;
                        CatEquipmentType Kit = new CatEquipmentType();
                        Kit = TypeEquipmentBLL.SelectEquipmentById(ex);
                        EquipmentTypePOS = Kit.Description;
                    }
                    EquipmentNumberPOS = ShipmentEquipment[0].EquipmentNumber;
                    if (ShipmentEquipment[0].IdBoxType.HasValue)
                    {
                        // ST_ConsultarTiposCaja returns the box type table for the culture. The
                        // row is matched by comparing IdTipoCaja and the id as text, the last
                        // matching row wins, and no match leaves the box type empty.
                        SqlParameter[] esp = new SqlParameter[1];
                        esp[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
                        esp[0].Value = cultureInfo.Name;
                        DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", esp).Tables[0];
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["IdTipoCaja"].ToString() == ShipmentEquipment[0].IdBoxType.Value.ToString())
                                BoxTypePOS = row["Descripcion"].ToString();
                        }
                    }

                }
                else if (ShipmentEquipment.Count > 1)
                {
                    // Each flag records whether the first value has been taken for cargo type,
                    // equipment type, equipment number and box type, in that order.
                    bool one = true, two = true, tree = true, four = true;
                    foreach (var eq in ShipmentEquipment)
                    {
                        var equipment = eq;
                        if (equipment.IdCargoType.HasValue)
                        {
                            var ObjetC = new ChargeType();
                            var BLLC = new ChargeTypeBLL(LogIn);
                            ObjetC.Culture = cultureInfo.Name;
                            ObjetC.IdChargeType = equipment.IdCargoType.Value;
                            ObjetC = BLLC.SelectChargeTypeById(ObjetC);
                            // The first row with a cargo type sets the description. A later row
                            // with a different description switches the field to the quoted
                            // VariosForStatus text, and an equal one keeps it. So descriptions X,
                            // X give X, and X, Y give the marker.
                            if (one)
                            {
                                CargoTypePOS = ObjetC.Description;
                                one = false;
                            }
                            else
                            {
                                var Desc = ObjetC.Description;
                                if (CargoTypePOS != Desc)
                                {
                                    CargoTypePOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            // A row with no cargo type sets the quoted marker straight away,
                            // without clearing the first-value flag.
                            CargoTypePOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                        // Equipment types follow the same first-value and compare rule as the
                        // cargo type above, using the shared catalog finder.
                        if (equipment.IdEquipmentType.HasValue)
                        {
                            ex.Culture = cultureInfo.Name;
                            ex.IdCatalog = equipment.IdEquipmentType.Value;
                            CatEquipmentType Kit = new CatEquipmentType();
                            Kit = TypeEquipmentBLL.SelectEquipmentById(ex);
                            if (two)
                            {
                                EquipmentTypePOS = Kit.Description;
                                two = false;
                            }
                            else
                            {
                                var Desc = Kit.Description;
                                if (EquipmentTypePOS != Desc)
                                {
                                    EquipmentTypePOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            EquipmentTypePOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        // The equipment number is compared even when it is null. Equal numbers on
                        // every row keep that number, and any difference sets the marker.
                        if (tree)
                        {
                            EquipmentNumberPOS = equipment.EquipmentNumber;
                            tree = false;
                        }
                        else
                        {
                            var Desc = equipment.EquipmentNumber;
                            if (EquipmentNumberPOS != Desc)
                            {
                                EquipmentNumberPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        // The box type procedure runs once for each row that has a box type. Only
                        // rows whose IdTipoCaja matches take part in the first-value and compare
                        // rule.
                        if (equipment.IdBoxType.HasValue)
                        {
                            SqlParameter[] esp = new SqlParameter[1];
                            esp[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
                            esp[0].Value = cultureInfo.Name;
                            DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", esp).Tables[0];

                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["IdTipoCaja"].ToString() == equipment.IdBoxType.Value.ToString())
                                {
                                    if (four)
                                    {
                                        BoxTypePOS = row["Descripcion"].ToString();
                                        four = false;
                                    }
                                    else
                                    {
                                        var Desc = row["Descripcion"].ToString();
                                        if (BoxTypePOS != Desc)
                                        {
                                            BoxTypePOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // A row with no box type forces the quoted marker.
                            BoxTypePOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
            }

            #endregion

            #region "Datos PDS"

            // The PDS values feed the POSPDA placeholders, plus #DepartureDatePOS#, #ETA# and
            // #DestArrivalPort#.
            if (PDS != null)
            {
                if (PDS.IdDestinationPort.HasValue)
                {
                    xx = OriginDestsucursalBLL.GetOrigenDestino(PDS.IdDestinationPort.Value);
                    destinoPuerto = xx.Value;
                }

                if (PDS.IdShipmentTransportType.HasValue)
                {
                    // A new object is built here so no POS values stay on the lookup object when
                    // the PDS transport type is queried.
                    _ShipmentTransportType = new SupplyTrack.Objects.ShipmentTransportType();
                    _ShipmentTransportType.Culture = cultureInfo.Name;
                    _ShipmentTransportType.IdShipmentTransportType = PDS.IdShipmentTransportType.Value;
                    shipmentTransportType = transportBLL.SelectShipmentTransportTypeById(_ShipmentTransportType).Description;
                }

                // The PDS equipment rows go through the same empty, single and several-row rules
                // as the POS section, but they write the Departure*PDS fields.
                ShipmentEquipment = EquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(PDS.IdShipmentTraficoPOPD);
                if (ShipmentEquipment.Count == 1)
                {
                    if (ShipmentEquipment[0].IdCargoType.HasValue)
                    {
                        var Objet = new ChargeType();
                        var BLLC = new ChargeTypeBLL(LogIn);
                        Objet.Culture = cultureInfo.Name;
                        Objet.IdChargeType = ShipmentEquipment[0].IdCargoType.Value;
                        Objet = BLLC.SelectChargeTypeById(Objet);
                        DepartureCargoTypePDS = Objet.Description;
                    }
                    if (ShipmentEquipment[0].IdEquipmentType.HasValue)
                    {
                        ex.Culture = cultureInfo.Name;
                        ex.IdCatalog = ShipmentEquipment[0].IdEquipmentType.Value;
                        CatEquipmentType Kit = new CatEquipmentType();
                        Kit = TypeEquipmentBLL.SelectEquipmentById(ex);
                        DepartureEquipmentTypePDS = Kit.Description;
                    }
                    DepartureEquipmentNumberPDS = ShipmentEquipment[0].EquipmentNumber;
                    if (ShipmentEquipment[0].IdBoxType.HasValue)
                    {
                        SqlParameter[] esp = new SqlParameter[1];
                        esp[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
                        esp[0].Value = cultureInfo.Name;
                        DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", esp).Tables[0];
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["IdTipoCaja"].ToString() == ShipmentEquipment[0].IdBoxType.Value.ToString())
                                DepartureBoxTypePDS = row["Descripcion"].ToString();
                        }
                    }

                }
                else if (ShipmentEquipment.Count > 1)
                {
                    // These flags are new for the PDS rows, so values merged in the POS section do
                    // not affect the PDS result.
                    bool one = true, two = true, tree = true, four = true;
                    foreach (var eq in ShipmentEquipment)
                    {
                        var equipment = eq;
                        if (equipment.IdCargoType.HasValue)
                        {
                            var Objet = new ChargeType();
                            var BLLC = new ChargeTypeBLL(LogIn);
                            Objet.Culture = cultureInfo.Name;
                            Objet.IdChargeType = equipment.IdCargoType.Value;
                            Objet = BLLC.SelectChargeTypeById(Objet);
                            if (one)
                            {
                                DepartureCargoTypePDS = Objet.Description;
                                one = false;
                            }
                            else
                            {
                                var Desc = Objet.Description;
                                if (DepartureCargoTypePDS != Desc)
                                {
                                    DepartureCargoTypePDS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            DepartureCargoTypePDS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (equipment.IdEquipmentType.HasValue)
                        {
                            ex.Culture = cultureInfo.Name;
                            ex.IdCatalog = equipment.IdEquipmentType.Value;
                            CatEquipmentType Kit = new CatEquipmentType();
                            Kit = TypeEquipmentBLL.SelectEquipmentById(ex);
                            if (two)
                            {
                                DepartureEquipmentTypePDS = Kit.Description;
                                two = false;
                            }
                            else
                            {
                                var Desc = Kit.Description;
                                if (DepartureEquipmentTypePDS != Desc)
                                {
                                    DepartureEquipmentTypePDS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                }
                            }
                        }
                        else
                        {
                            DepartureEquipmentTypePDS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (tree)
                        {
                            DepartureEquipmentNumberPDS = equipment.EquipmentNumber;
                            tree = false;
                        }
                        else
                        {
                            var Desc = equipment.EquipmentNumber;
                            if (DepartureEquipmentNumberPDS != Desc)
                            {
                                DepartureEquipmentNumberPDS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }

                        // As in the POS section, the box type table is queried once for each PDS
                        // row that has a box type, and a row without one forces the marker.
                        if (equipment.IdBoxType.HasValue)
                        {
                            SqlParameter[] esp = new SqlParameter[1];
                            esp[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
                            esp[0].Value = cultureInfo.Name;
                            DataTable dt = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", esp).Tables[0];

                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["IdTipoCaja"].ToString() == equipment.IdBoxType.Value.ToString())
                                {
                                    if (four)
                                    {
                                        DepartureBoxTypePDS = row["Descripcion"].ToString();
                                        four = false;
                                    }
                                    else
                                    {
                                        var Desc = row["Descripcion"].ToString();
                                        if (DepartureBoxTypePDS != Desc)
                                        {
                                            DepartureBoxTypePDS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            DepartureBoxTypePDS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
                // The value feeding #DepartureDatePOS# comes from PDS.DepartureDate, not from the
                // POS record.
                DepartureDatePOS = PDS.DepartureDate.HasValue ? PDS.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + PDS.DepartureDate.Value.ToString("HH:mm") : string.Empty;
                // ArrivalNameCarrier actually holds the formatted PDS ETA and feeds #ETA#.
                ArrivalNameCarrier = PDS.ETA.HasValue ? PDS.ETA.Value.ToString("dd/MM/yyyy") + " " + PDS.ETA.Value.ToString("HH:mm") : string.Empty;
                LineaAerolineaBarcoPDS = PDS.Linea1 != null ? PDS.Linea1 : string.Empty;
                TractoBarcoAvionPDS = PDS.Linea2 != null ? PDS.Linea2 : string.Empty;
                // The arrival date at the port feeds #ArrivalDatePOSPDA#, in the same
                // day/month/year and 24-hour time layout.
                ArrivalDatePortPDS = PDS.DateArrivalPort.HasValue ? PDS.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + PDS.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;



            }

            #endregion

            #endregion

            #region "PDA"

            #region "Datos PortEntry"
            // ExistsPortEntryByShipmentTrafico returns a port entry id. Any value of 0 or less is
            // treated as no entry, so the receiver and goods arrival date stay empty.
            var portEntryId = PortEntryBLL.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);
            if (portEntryId > 0)
            {
                PortEntry = PortEntryBLL.SelectPortEntryById(portEntryId);

                // IdReceivedBy holds a login. It is resolved through SelectByLogin and the first
                // user's Name is shown; no match leaves the receiver empty.
                if (!string.IsNullOrEmpty(PortEntry.IdReceivedBy))
                {
                    var bll = new UserBLL(LogIn);
                    var finder = new UserFinder();
                    finder.Login = PortEntry.IdReceivedBy;
                    var users = bll.SelectByLogin(finder);

                    if (users.Count > 0)
                    {
                        ReceivedByEQ = users[0].Name;
                    } 
                }

                // The goods arrival date comes from the port entry's ArrivalDate, and a null date
                // gives an empty string.
                GoodsArrivalDate = PortEntry.ArrivalDate.HasValue ? PortEntry.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + PortEntry.ArrivalDate.Value.ToString("HH:mm") : string.Empty;
            }

            #endregion

            #region "Datos PDADF"
            IList<DateTime> receiptDates = new List<DateTime>();
            IList<string> destinations = new List<string>();
            // One destination is shown as it is, and none gives an empty string. Several are
            // compared in order, so A, A gives A and A, B gives the quoted marker.
            destinations = PDABLL.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);
            if (destinations.Count == 1)
                FinalDestination = destinations[0];
            else
                if (destinations.Count > 1)
                {
                    bool One = true;
                    foreach (string s in destinations)
                    {
                        if (One)
                        {
                            FinalDestination = s;
                            One = false;
                        }
                        else
                        {
                            var desc = s;
                            if (FinalDestination != desc)
                                FinalDestination = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
                else
                    FinalDestination = string.Empty;

            // The PDADF records decide the receipt date. The dates themselves come from a separate
            // query that is only run in the branches that need it.
            var pda = PDABLL.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);
            if (pda.Count == 1)
            {
                // With one record, a missing ReceiptDate gives an empty value without querying.
                // Otherwise the date is shown only when the date query returns exactly one entry.
                if (!pda[0].ReceiptDate.HasValue)
                    receiptDate = string.Empty;
                else
                {
                    receiptDates = PDABLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (receiptDates.Count == 1)
                        receiptDate = receiptDates[0].ToString("dd/MM/yyyy") + " " + receiptDates[0].ToString("HH:mm");
                    else
                        receiptDate = string.Empty;
                }
            }
            else
            {
                if (pda.Count > 1)
                {
                    // The flag named all becomes true as soon as any record lacks a receipt date,
                    // not only when all of them do.
                    var all = false;
                    foreach (var b in pda)
                    {
                        if (!b.ReceiptDate.HasValue)
                            all = true;
                    }
                    // When some records lack a date, any returned date gives the quoted marker,
                    // and no returned dates give an empty string.
                    if (all)
                    {
                        receiptDates = PDABLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                        if (receiptDates.Count >= 1)
                            receiptDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        else
                        {
                            receiptDate = string.Empty;
                        }
                    }
                    else
                    {
                        // When every record has a date, more than one returned date gives the
                        // marker, and otherwise the first returned date is formatted. For two
                        // received records, one returned date is shown as is, while two give the
                        // marker.
                        receiptDates = PDABLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                        if (receiptDates.Count > 1)
                            receiptDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        else
                            receiptDate = receiptDates[0].ToString("dd/MM/yyyy") + " " + receiptDates[0].ToString("HH:mm");
                    }
                }
                else
                    receiptDate = string.Empty;
            }

            #endregion

            #endregion

            // All placeholders are set here, outside any condition, after the gathering steps
            // above, so the template always receives every key.
            replacements.Set("#UserName#", usuario.Name);
            // CreatedDate is formatted without a null check, in the same day/month/year and
            // 24-hour time layout as the other dates.
            replacements.Set("#CreationDate#", shipment.CreatedDate.ToString("dd/MM/yyyy") + " " + shipment.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentOf.ShipmentOf);
            replacements.Set("#DocumentNumber#", shipment.TrackingNumber);
            // The shipment link is built from the shipment id and its company id.
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ShipmentTrafico(shipment.IdShipmentTrafico, shipment.IdCompany));
            replacements.Set("#ShipmentDate#", shipmentDatePOS);
            replacements.Set("#ShippingPoint#", ShippingPoint);
            replacements.Set("#Carrier#", NombreCarrier);
            replacements.Set("#TransportTypePEPOS#", ShipmentTypePOS);
            replacements.Set("#Bulks#", Bultos);
            replacements.Set("#BLHouse#", BLHouse);
            replacements.Set("#BLMaster#", BLMaster);
            replacements.Set("#OriginPortDeparture#", origenPuerto);
            replacements.Set("#LineAirlineShipPEPOS#", LineaAerolineaBarcoPOS);
            replacements.Set("#TractorShipPlanePEPOS#", TractoBarcoAvionPOS);
            // The POS equipment fields may hold either one shared description or the quoted
            // VariosForStatus text from the merge above.
            replacements.Set("#CargoTypePEPOS#", CargoTypePOS);
            replacements.Set("#EquipmentTypePEPOS#", EquipmentTypePOS);
            replacements.Set("#EquipmentNumberPEPOS#", EquipmentNumberPOS);
            replacements.Set("#BoxTypePEPOS#", BoxTypePOS);

            replacements.Set("#ArrivalDatePOS#", ArrivalDestinationDatePOS);
            replacements.Set("#DepartureDatePOS#", DepartureDatePOS);
            replacements.Set("#TransportTypePOSPDA#", shipmentTransportType);
            // The POSPDA equipment fields come from the PDS equipment merge, not from the POS one.
            replacements.Set("#CargoTypePOSPDA#", DepartureCargoTypePDS);
            replacements.Set("#EquipmentTypePOSPDA#", DepartureEquipmentTypePDS);
            replacements.Set("#EquipmentNumberPOSPDA#", DepartureEquipmentNumberPDS);
            replacements.Set("#BoxTypePOSPDA#", DepartureBoxTypePDS);
            replacements.Set("#ETA#", ArrivalNameCarrier);
            replacements.Set("#DestArrivalPort#", destinoPuerto);

            replacements.Set("#LineAirlineShipPOSPDA#", LineaAerolineaBarcoPDS);
            replacements.Set("#TractorShipPlanePOSPDA#", TractoBarcoAvionPDS);
            replacements.Set("#ArrivalDatePOSPDA#", ArrivalDatePortPDS);

                       
            replacements.Set("#GoodsArrivalDate#", GoodsArrivalDate);
            replacements.Set("#ReceivedBy#", ReceivedByEQ);
            // receiptDate is always assigned by this point, since every path through the PDADF
            // branches gives it a value.
            replacements.Set("#ReceivedDate#", receiptDate);
            replacements.Set("#FinalDestination#", FinalDestination);          
        }
        
    }
}
