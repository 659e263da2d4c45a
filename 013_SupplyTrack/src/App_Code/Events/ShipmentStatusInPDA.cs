/*
 * Builds the placeholder values for a shipment-status notification from one shipment and its
 * related records. FillReplacements loads the shipment, its PEPO and POPD records, their equipment
 * lists, the port entry and the PDADF rows through the BLL classes, and turns ids into catalog
 * descriptions in the session's language. Every value starts as an empty string and stays empty
 * when its source is missing, so all placeholders are set at the end. Where several equipment
 * items, destinations or receipt dates disagree, the value becomes the quoted VariosForStatus
 * resource text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Events;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Documento: {#UserName#} en la fecha {#CreationDate#} creó el documento {#ShipmentOf#} para el numero {#DocumentNumber#}
    /// En cada uno de los embarques (estatus): {#OriginPortDeparture#}
    /// </summary>
    public class ShipmentStatusInPDA : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the shipment this event reports on; FillReplacements reads .Value directly, so the
        /// id must be set before that call or an InvalidOperationException follows.
        /// </summary>
        public Nullable<Int32> IdShipmentTrafico;
        /// <summary>
        /// Returns null instead of an identifier when no shipment id has been set.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico.HasValue)
                return new DocumentIdentifier { IdShipmentTrafico = IdShipmentTrafico.Value};
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // Reads the static CurrentLoginInfo rather than calling GetLoginInfo, which the other
            // events use; every BLL below is built with this same login.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(loginInfo);
            ShipmentOfTraficoBLL shipmentOfTraficoBLL = new ShipmentOfTraficoBLL(loginInfo);
            // Stays a fresh object when the shipment has no IdShipmentOf, so #ShipmentOf# then
            // gets whatever ShipmentOf a new instance holds.
            ShipmentOfTrafico shipmentOfTrafico = new ShipmentOfTrafico();

            ShipmentTraficoPEPOBLL shipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(loginInfo);
            ShipmentTraficoPEPO shipmentTraficoPEPO = new ShipmentTraficoPEPO();

            ShipmentTraficoPOPDBLL shipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(loginInfo);
            ShipmentTraficoPOPD shipmentTraficoPOPD = new ShipmentTraficoPOPD();

            // This BLL serves three later queries: final destinations, PDADF rows and PDADF
            // receipt dates.
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(loginInfo);

            ShipmentTransportTypeBLL shipmentTransportTypeBLL = new ShipmentTransportTypeBLL(loginInfo);
            ShipmentTransportType shipmentTransportType = new ShipmentTransportType();

            ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(loginInfo);
            // Reused for both the PEPO and the POPD equipment queries; each query replaces the
            // whole list.
            IList<ShipmentEquipment> shipentEquipmentList = new List<ShipmentEquipment>();

            CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(loginInfo);
            // One finder instance is shared by every equipment-type lookup, with Culture and
            // IdCatalog overwritten before each call.
            CatalogFinder catalogFinder = new CatalogFinder();

            UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);

            EntidadBLL entidadBLL = new EntidadBLL(loginInfo);

            OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(loginInfo);
            ObjectWS objectWs = new ObjectWS();

            Ubicacion ubicacion = new Ubicacion();
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            // #UserName# comes from the login running this code, looked up by loginInfo.Login, not
            // from a user stored on the shipment.
            user = userBLL.Select(loginInfo.Login);

            PortEntryBLL portEntryBLL = new PortEntryBLL(loginInfo);
            PortEntry portEntry = new PortEntry();

            // Names with a POS suffix mostly hold POPD values, but FechaLlegadaPOS comes from the
            // PEPO record and FechaLlegadaPOSPDA from the port entry.
            String puntoEmbarque = String.Empty;
            String puertoOrigen = String.Empty;
            String puertoDestino = String.Empty;
            String lugarDestino = String.Empty;
            String FechaPuntoEmbarque = String.Empty;
            String cantidadBultos = String.Empty;
            String HAWB = String.Empty;
            String MAWB = String.Empty;
            String LineaAerolineaBarco = String.Empty;
            String TractoAeronave = String.Empty;
            String FechaLlegada = String.Empty;
            String FechaLlegadaPOS = String.Empty;
            String Transportista = String.Empty;
            String TipoTransporte = String.Empty;
            String TipoTransportePOS = String.Empty;
            String TipoMercancia = String.Empty;
            String TipoMercanciaPOS = String.Empty;
            String TipoEquipo = String.Empty;
            String TipoEquipoPOS = String.Empty;
            String NumeroEquipo = String.Empty;
            String NumeroEquipoPOS = String.Empty;
            String TipoCaja = String.Empty;
            String TipoCajaPOS = String.Empty;
            String LineaAerolineaBarcoPOS = String.Empty;
            String TractoAeronavePOS = String.Empty;
            String FechaLlegadaPOSPDA = String.Empty;
            String ETA = String.Empty;
            String DateArrivalPort = String.Empty;
            String culture = String.Empty;
            String ReceivedBy = String.Empty;
            String ReceivedDate = String.Empty;

            // Receipt dates from the separate receipt-date query; their count decides whether
            // #ReceivedDate# shows one date or the quoted VariosForStatus text.
            IList<DateTime> shipmentTraficoPDADFDates = new List<DateTime>();
            IList<string> finalDestinationList = new List<string>();

            // Any session culture containing "en" maps to en-US and anything else to es-MX; for
            // example, "en-GB" gives en-US and "es-ES" gives es-MX. ci.Name is then passed to each
            // catalog lookup and to the box-type procedure. Session["culture"] must be present,
            // because ToString is called on it directly.
            culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture(culture);

            // The shipment's CreatedDate, TrackingNumber, IdShipmentTrafico and IdCompany feed the
            // last placeholders, and IdShipmentOf drives the lookup below.
            ShipmentTrafico shipmentTrafico = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);

            // A null result for either record is handled by the checks below, which leave all of
            // that record's fields empty.
            shipmentTraficoPEPO = shipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            shipmentTraficoPOPD = shipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);

            ubicacion.IdUbicacion = shipmentTrafico.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

            // Queried only when the shipment has an IdShipmentOf; otherwise the fresh object
            // created above is kept.
            if (shipmentTrafico.IdShipmentOf.HasValue)
            {
                shipmentOfTrafico = shipmentOfTraficoBLL.SelectShipmentOfById(shipmentTrafico.IdShipmentOf.Value);
            }

            if (shipmentTraficoPEPO != null)
            {
                if (shipmentTraficoPEPO.IdShippingPoint.HasValue)
                {
                    // Shipping point and origin port are both resolved through GetOrigenDestino,
                    // and the Value of the returned ObjectWS is used as the display text.
                    objectWs = originDestinationBLL.GetOrigenDestino((int)shipmentTraficoPEPO.IdShippingPoint.Value);
                    puntoEmbarque = objectWs.Value;
                }
                if (shipmentTraficoPEPO.IdOriginPort.HasValue)
                {
                    objectWs = originDestinationBLL.GetOrigenDestino((int)shipmentTraficoPEPO.IdOriginPort.Value);
                    puertoOrigen = objectWs.Value;
                }
                // Dates are written as day/month/year, a space, then 24-hour hours:minutes, and a
                // null date gives an empty string. FechaLlegada is filled from ShipmentDate and
                // later goes to #ShipmentDate#.
                FechaLlegada = shipmentTraficoPEPO.ShipmentDate.HasValue ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : string.Empty;
                cantidadBultos = shipmentTraficoPEPO.Bulks.HasValue ? shipmentTraficoPEPO.Bulks.Value.ToString() : string.Empty;
                // Null text fields become empty strings, so the replacement never receives null
                // for these keys.
                HAWB = shipmentTraficoPEPO.BLHouseGuide != null ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;
                MAWB = shipmentTraficoPEPO.BLMasterGuide != null ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;
                LineaAerolineaBarco = shipmentTraficoPEPO.Linea1 != null ? shipmentTraficoPEPO.Linea1 : string.Empty;
                TractoAeronave = shipmentTraficoPEPO.Linea2 != null ? shipmentTraficoPEPO.Linea2 : string.Empty;
                FechaLlegadaPOS = shipmentTraficoPEPO.ArrivalPOSDate.HasValue ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;
                // When IdCarrier is set, the company name looked up in the entity table is used.
                // The free-text CarrierName is used only when there is no id, and Transportista
                // stays empty when both are absent.
                if (shipmentTraficoPEPO.IdCarrier.HasValue)
                {
                    Transportista = entidadBLL.SelectRazonSocialByIdEntidad((int)shipmentTraficoPEPO.IdCarrier);
                }
                else if (!String.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
                {
                    Transportista = shipmentTraficoPEPO.CarrierName;
                }
                if (shipmentTraficoPEPO.IdShipmentTransportType.HasValue)
                {
                    // The lookup object carries the culture, so the transport-type description
                    // comes back in the session's language.
                    shipmentTransportType.Culture = ci.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
                    TipoTransporte = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }
                //obtenemos el numero de equipo
                shipentEquipmentList = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);
                // With exactly one equipment item, its values are copied directly. With several,
                // they are merged below. With none, every PEPO equipment field stays empty.
                if (shipentEquipmentList.Count == 1)
                {
                    if (shipentEquipmentList[0].IdCargoType.HasValue)
                    {
                        // A request object holding only the culture and id is sent, and the
                        // returned ChargeType replaces it so that its Description can be read.
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);

                        chargeType.Culture = ci.Name;
                        chargeType.IdChargeType = shipentEquipmentList[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        TipoMercancia = chargeType.Description;
                    }

                    if (shipentEquipmentList[0].IdEquipmentType.HasValue)
                    {
                        catalogFinder.Culture = ci.Name;
                        catalogFinder.IdCatalog = shipentEquipmentList[0].IdEquipmentType.Value;
                        CatEquipmentType catEquipmentType = new CatEquipmentType();
                        catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);

                        TipoEquipo = catEquipmentType.Description;
                    }
                    // The equipment number is copied as stored, without the null-to-empty guard
                    // used for the PEPO text fields above.
                    NumeroEquipo = shipentEquipmentList[0].EquipmentNumber;
                    if (shipentEquipmentList[0].IdBoxType.HasValue)
                    {
                        // Box types come from the ST_ConsultarTiposCaja stored procedure, which
                        // takes the culture as its only parameter. The row whose IdTipoCaja,
                        // compared as text, equals IdBoxType supplies the description, and
                        // TipoCaja stays empty if no row matches.
                        SqlParameter[] parameters = new SqlParameter[1]{
                                new SqlParameter("@culture",SqlDbType.Char)
                            };
                        parameters[0].Value = ci.Name;
                        // Only the first result set is read, and the procedure is called once for
                        // each equipment item that has a box type.
                        DataTable tbl = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];
                        foreach (DataRow tipoCaja in tbl.Rows)
                        {
                            if (tipoCaja["IdTipoCaja"].ToString() == shipentEquipmentList[0].IdBoxType.Value.ToString())
                            {
                                TipoCaja = tipoCaja["Descripcion"].ToString();
                            }
                        }
                    }
                }
                else if (shipentEquipmentList.Count > 1)
                {
                    // There is one first-seen flag per merged field. The first item sets the
                    // value, and any later item whose value differs replaces it with the quoted
                    // VariosForStatus text. That text never equals a real description, so once set
                    // it stays.
                    Boolean firstTM = true;
                    Boolean firstTE = true;
                    Boolean firstNE = true;
                    Boolean firstTC = true;
                    foreach (ShipmentEquipment shipmentEquipment in shipentEquipmentList)
                    {
                        ShipmentEquipment eq = shipmentEquipment;

                        // For cargo descriptions A, A the result is A, and for A, B it becomes the
                        // quoted VariosForStatus text. An item without a cargo type also sets that
                        // text. If that item comes first, firstTM is still true, so the next item
                        // with a cargo type overwrites the text with its own description.
                        if (eq.IdCargoType.HasValue)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);

                            chargeType.Culture = ci.Name;
                            chargeType.IdChargeType = eq.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);

                            if (firstTM)
                            {
                                TipoMercancia = chargeType.Description; firstTM = false;
                            }
                            else
                            {
                                String ChargeType = chargeType.Description;
                                if (TipoMercancia != ChargeType)
                                    TipoMercancia = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }
                        else
                        {
                            TipoMercancia = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        // Equipment type follows the same merge rule as cargo type and uses the
                        // shared catalogFinder for each lookup.
                        if (eq.IdEquipmentType.HasValue)
                        {
                            catalogFinder.Culture = ci.Name;
                            catalogFinder.IdCatalog = eq.IdEquipmentType.Value;
                            CatEquipmentType catEquipmentType = new CatEquipmentType();
                            catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);

                            if (firstTE) { TipoEquipo = catEquipmentType.Description; firstTE = false; }
                            else
                            {
                                String TipoEquipoST = catEquipmentType.Description;
                                if (TipoEquipo != TipoEquipoST)
                                    TipoEquipo = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }
                        else
                        {
                            TipoEquipo = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        // Equipment numbers need no lookup: the first item's number is kept unless
                        // a later item's number differs.
                        if (firstNE) { NumeroEquipo = eq.EquipmentNumber; firstNE = false; }
                        else
                        {
                            String NumberEquipment = eq.EquipmentNumber;
                            if (NumeroEquipo != NumberEquipment)
                                NumeroEquipo = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        // firstTC is cleared only when a matching row is found, so an item whose
                        // box id matches no row leaves TipoCaja unchanged.
                        if (eq.IdBoxType.HasValue)
                        {
                            SqlParameter[] parameters = new SqlParameter[1]{
                                new SqlParameter("@culture",SqlDbType.Char)
                            };
                            parameters[0].Value = ci.Name;
                            DataTable tbl = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];
                            foreach (DataRow tipoCaja in tbl.Rows)
                            {
                                if (tipoCaja["IdTipoCaja"].ToString() == eq.IdBoxType.Value.ToString())
                                {
                                    if (firstTC)
                                    {
                                        TipoCaja = tipoCaja["Descripcion"].ToString(); firstTC = false;
                                    }
                                    else
                                    {
                                        String TipoCajaST = tipoCaja["Descripcion"].ToString();
                                        if (TipoCaja != TipoCajaST)
                                            TipoCaja = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An item without a box type forces the quoted VariosForStatus text,
                            // even when every other item shares one box type.
                            TipoCaja = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
            }

            // The POPD record supplies the destination port, its own transport type and equipment,
            // and the departure, ETA and arrival-at-port dates.
            if (shipmentTraficoPOPD != null)
            {
                if (shipmentTraficoPOPD.IdDestinationPort.HasValue)
                {
                    objectWs = originDestinationBLL.GetOrigenDestino((int)shipmentTraficoPOPD.IdDestinationPort.Value);
                    puertoDestino = objectWs.Value;
                }
                if (shipmentTraficoPOPD.IdShipmentTransportType.HasValue)
                {
                    // A new request object is built, so nothing set during the PEPO transport-type
                    // lookup carries over.
                    shipmentTransportType = new ShipmentTransportType();
                    shipmentTransportType.Culture = ci.Name;
                    shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
                    TipoTransportePOS = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
                }

                //obtenemos el numero de equipo
                shipentEquipmentList = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);
                // Uses the same one, several or none handling as the PEPO equipment, but writes to
                // the POS-suffixed fields.
                if (shipentEquipmentList.Count == 1)
                {

                    if (shipentEquipmentList[0].IdCargoType.HasValue)
                    {
                        ChargeType chargeType = new ChargeType();
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);

                        chargeType.Culture = ci.Name;
                        chargeType.IdChargeType = shipentEquipmentList[0].IdCargoType.Value;
                        chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                        TipoMercanciaPOS = chargeType.Description;
                    }

                    if (shipentEquipmentList[0].IdEquipmentType.HasValue)
                    {
                        catalogFinder.Culture = ci.Name;
                        catalogFinder.IdCatalog = shipentEquipmentList[0].IdEquipmentType.Value;
                        CatEquipmentType catEquipmentType = new CatEquipmentType();
                        catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);

                        TipoEquipoPOS = catEquipmentType.Description;
                    }
                    NumeroEquipoPOS = shipentEquipmentList[0].EquipmentNumber;
                    if (shipentEquipmentList[0].IdBoxType.HasValue)
                    {
                        SqlParameter[] parameters = new SqlParameter[1]{
                                new SqlParameter("@culture",SqlDbType.Char)
                            };
                        parameters[0].Value = ci.Name;
                        DataTable tbl = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];
                        foreach (DataRow tipoCaja in tbl.Rows)
                        {
                            if (tipoCaja["IdTipoCaja"].ToString() == shipentEquipmentList[0].IdBoxType.Value.ToString())
                            {
                                TipoCajaPOS = tipoCaja["Descripcion"].ToString();
                            }
                        }
                    }
                }
                else if (shipentEquipmentList.Count > 1)
                {
                    // The merge flags are new here, so POPD equipment is compared only with other
                    // POPD equipment, never with the PEPO values.
                    Boolean firstTM = true;
                    Boolean firstTE = true;
                    Boolean firstNE = true;
                    Boolean firstTC = true;
                    foreach (ShipmentEquipment shipmentEquipment in shipentEquipmentList)
                    {
                        ShipmentEquipment eq = shipmentEquipment;

                        if (eq.IdCargoType.HasValue)
                        {
                            ChargeType chargeType = new ChargeType();
                            ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);

                            chargeType.Culture = ci.Name;
                            chargeType.IdChargeType = eq.IdCargoType.Value;
                            chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);

                            if (firstTM)
                            {
                                TipoMercanciaPOS = chargeType.Description; firstTM = false;
                            }
                            else
                            {
                                String CargoType = chargeType.Description;
                                if (TipoMercanciaPOS != CargoType)
                                    TipoMercanciaPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }
                        else
                        {
                            TipoMercanciaPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (eq.IdEquipmentType.HasValue)
                        {
                            catalogFinder.Culture = ci.Name;
                            catalogFinder.IdCatalog = eq.IdEquipmentType.Value;
                            CatEquipmentType catEquipmentType = new CatEquipmentType();
                            catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);

                            if (firstTE) { TipoEquipoPOS = catEquipmentType.Description; firstTE = false; }
                            else
                            {
                                String TipoEquipoST = catEquipmentType.Description;
                                if (TipoEquipoPOS != TipoEquipoST)
                                    TipoEquipoPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                            }
                        }
                        else
                        {
                            TipoEquipoPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (firstNE) { NumeroEquipoPOS = eq.EquipmentNumber; firstNE = false; }
                        else
                        {
                            String CargoType = eq.EquipmentNumber;
                            if (NumeroEquipoPOS != CargoType)
                                NumeroEquipoPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }

                        if (eq.IdBoxType.HasValue)
                        {
                            SqlParameter[] parameters = new SqlParameter[1]{
                                new SqlParameter("@culture",SqlDbType.Char)
                            };
                            parameters[0].Value = ci.Name;
                            DataTable tbl = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];
                            foreach (DataRow tipoCaja in tbl.Rows)
                            {
                                if (tipoCaja["IdTipoCaja"].ToString() == eq.IdBoxType.Value.ToString())
                                {
                                    if (firstTC)
                                    {
                                        TipoCajaPOS = tipoCaja["Descripcion"].ToString(); firstTC = false;
                                    }
                                    else
                                    {
                                        String TipoCajaST = tipoCaja["Descripcion"].ToString();
                                        if (TipoCajaPOS != TipoCajaST)
                                            TipoCajaPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                                    }
                                }
                            }
                        }
                        else
                        {
                            TipoCajaPOS = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }

                // FechaPuntoEmbarque holds the POPD departure date and is sent as
                // #DepartureDatePOS#, while DateArrivalPort goes to #ArrivalDatePOSPDA#.
                FechaPuntoEmbarque = shipmentTraficoPOPD.DepartureDate.HasValue ? shipmentTraficoPOPD.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty;
                ETA = shipmentTraficoPOPD.ETA.HasValue ? shipmentTraficoPOPD.ETA.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.ETA.Value.ToString("HH:mm") : string.Empty;
                LineaAerolineaBarcoPOS = shipmentTraficoPOPD.Linea1 != null ? shipmentTraficoPOPD.Linea1 : string.Empty;
                TractoAeronavePOS = shipmentTraficoPOPD.Linea2 != null ? shipmentTraficoPOPD.Linea2 : string.Empty;
                DateArrivalPort = shipmentTraficoPOPD.DateArrivalPort.HasValue ? shipmentTraficoPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;

            }

            // A positive return is treated as the id of an existing port entry. Zero or less
            // leaves #ReceivedBy# and #GoodsArrivalDate# empty.
            int idPortEntry = portEntryBLL.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);
            if (idPortEntry > 0)
            {
                portEntry = portEntryBLL.SelectPortEntryById(idPortEntry);

                // IdReceivedBy holds a login. The name of the first user matching that login is
                // shown, and ReceivedBy stays empty when no user matches.
                if (!String.IsNullOrEmpty(portEntry.IdReceivedBy))
                {
                    UserBLL userBLLC = new UserBLL(loginInfo);
                    UserFinder finder = new UserFinder();
                    finder.Login = portEntry.IdReceivedBy;
                    IList<User> userByIdLog = userBLLC.SelectByLogin(finder);
                    if (userByIdLog.Count > 0)
                    {
                        ReceivedBy = userByIdLog[0].Name;
                    }
                }

                // The port entry's ArrivalDate becomes #GoodsArrivalDate#, in the same date
                // format.
                FechaLlegadaPOSPDA = portEntry.ArrivalDate.HasValue ? portEntry.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + portEntry.ArrivalDate.Value.ToString("HH:mm") : string.Empty;
            }

            // Destinations merge the same way as equipment values. A single entry is used as is,
            // several equal entries give that entry, differing entries give the quoted
            // VariosForStatus text, and an empty list gives an empty string.
            finalDestinationList = shipmentTraficoPDADFBLL.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);
            if (finalDestinationList.Count == 1)
            {
                lugarDestino = finalDestinationList[0];
            }
            else
            {
                if (finalDestinationList.Count > 1)
                {
                    Boolean first = true;
                    foreach (String destinatino in finalDestinationList)
                    {
                        if (first)
                        {
                            lugarDestino = destinatino; first = false;
                        }
                        else
                        {
                            String destinatinoST = destinatino;
                            if (lugarDestino != destinatinoST)
                                lugarDestino = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        }
                    }
                }
                else
                    lugarDestino = string.Empty;
            }

            // #ReceivedDate# is found in two steps. The PDADF rows show whether any receipt date
            // is missing, and the separate receipt-date query then chooses between one date and
            // the quoted VariosForStatus text.
            IList<ShipmentTraficoPDADF> shipmentTraficoPDADFList = shipmentTraficoPDADFBLL.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);
            if (shipmentTraficoPDADFList.Count == 1)
            {
                // With one row, a missing receipt date gives empty text. Otherwise the date query
                // must return exactly one date for that date to be shown.
                if (!shipmentTraficoPDADFList[0].ReceiptDate.HasValue)
                    ReceivedDate = string.Empty;
                else
                {
                    shipmentTraficoPDADFDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                    if (shipmentTraficoPDADFDates.Count == 1)
                    {
                        ReceivedDate = shipmentTraficoPDADFDates[0].ToString("dd/MM/yyyy") + " " + shipmentTraficoPDADFDates[0].ToString("HH:mm");
                    }
                    else
                        ReceivedDate = string.Empty;
                }
            }
            else
            {
                if (shipmentTraficoPDADFList.Count > 1)
                {
                    // Set when at least one of the several rows has no receipt date.
                    Boolean nullValueExist = false;
                    foreach (ShipmentTraficoPDADF shipmentTraficoPDADF in shipmentTraficoPDADFList)
                    {
                        if (!shipmentTraficoPDADF.ReceiptDate.HasValue)
                        {
                            nullValueExist = true;
                        }
                    }
                    // When some rows lack a date, the result is empty text if the date query
                    // returns no dates, and the quoted VariosForStatus text if it returns any.
                    if (nullValueExist)
                    {
                        shipmentTraficoPDADFDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                        if (shipmentTraficoPDADFDates.Count < 1)
                            ReceivedDate = string.Empty;
                        else
                            ReceivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                    }

                    else
                    {
                        // When every row has a date, more than one returned date gives the quoted
                        // VariosForStatus text; otherwise the first returned date is formatted and
                        // shown.
                        shipmentTraficoPDADFDates = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
                        if (shipmentTraficoPDADFDates.Count > 1)
                            ReceivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
                        else
                            ReceivedDate = shipmentTraficoPDADFDates[0].ToString("dd/MM/yyyy") + " " + shipmentTraficoPDADFDates[0].ToString("HH:mm");
                    }
                }
                else
                    ReceivedDate = string.Empty;
            }

            // Every placeholder below is set on each call, with empty text wherever no data was
            // found above.
            replacements.Set("#UserName#", user.Name);
            // The creation date uses the same day/month/year hours:minutes format as the other
            // dates.
            replacements.Set("#CreationDate#", shipmentTrafico.CreatedDate.ToString("dd/MM/yyyy") + " " + shipmentTrafico.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
            replacements.Set("#DocumentNumber#", shipmentTrafico.TrackingNumber);
            // The link is built from the shipment's own id and company.
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ShipmentTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.IdCompany));
            replacements.Set("#ShipmentDate#", FechaLlegada);
            replacements.Set("#ShippingPoint#", puntoEmbarque);
            replacements.Set("#Carrier#", Transportista);
            replacements.Set("#TransportTypePEPOS#", TipoTransporte);
            replacements.Set("#Bulks#", cantidadBultos);
            replacements.Set("#BLHouse#", HAWB);
            replacements.Set("#BLMaster#", MAWB);
            replacements.Set("#OriginPortDeparture#", puertoOrigen);
            replacements.Set("#LineAirlineShipPEPOS#", LineaAerolineaBarco);
            replacements.Set("#TractorShipPlanePEPOS#", TractoAeronave);
            replacements.Set("#CargoTypePEPOS#", TipoMercancia);
            replacements.Set("#EquipmentTypePEPOS#", TipoEquipo);
            replacements.Set("#EquipmentNumberPEPOS#", NumeroEquipo);
            replacements.Set("#BoxTypePEPOS#", TipoCaja);
            replacements.Set("#ArrivalDatePOS#", FechaLlegadaPOS);
            replacements.Set("#DepartureDatePOS#", FechaPuntoEmbarque);
            replacements.Set("#TransportTypePOSPDA#", TipoTransportePOS);
            replacements.Set("#CargoTypePOSPDA#", TipoMercanciaPOS);
            replacements.Set("#EquipmentTypePOSPDA#", TipoEquipoPOS);
            replacements.Set("#EquipmentNumberPOSPDA#", NumeroEquipoPOS);
            replacements.Set("#BoxTypePOSPDA#", TipoCajaPOS);
            replacements.Set("#ETA#", ETA);
            replacements.Set("#DestArrivalPort#", puertoDestino);
            replacements.Set("#LineAirlineShipPOSPDA#", LineaAerolineaBarcoPOS);
            replacements.Set("#TractorShipPlanePOSPDA#", TractoAeronavePOS);
            replacements.Set("#ArrivalDatePOSPDA#", DateArrivalPort);
            replacements.Set("#GoodsArrivalDate#", FechaLlegadaPOSPDA);
            replacements.Set("#ReceivedBy#", ReceivedBy);
            replacements.Set("#ReceivedDate#", ReceivedDate);
            replacements.Set("#FinalDestination#", lugarDestino);
        }
    }
}
