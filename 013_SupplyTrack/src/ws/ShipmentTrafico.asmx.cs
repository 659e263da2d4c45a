/*
 * Exposes session-enabled ASMX web methods for a shipment-tracking page: one that saves a
 * shipment's header record and mirrors part of it into a second record, a set of date-ordering
 * checks, and one that toggles a shipment's urgent flag and sends a notification. Every web method
 * returns a string, where an empty string means success or a passed check. Any other value is a
 * localized message or an exception's text. Date handling depends on Session["culture"]: values
 * containing "en" are treated as English, everything else as Spanish. Spanish requests switch the
 * thread culture to es-MX before ValidateDate parses the posted text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using SupplyTrack.BLL;
using SupplyTrack.Events;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WSConsultMessagesForMLD;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.ShipmentTrafico")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class ShipmentTrafico : System.Web.Services.WebService
    {

        /// <summary>
        /// Both credentials are read once from app settings when the type is first used and are
        /// then shared by every request; the loop in ActualizarTraficoUrgente declares a local
        /// named login that hides this field inside that loop.
        /// </summary>
        static string login=System.Configuration.ConfigurationSettings.AppSettings["WebServiceCN_User"];
        static string password =System.Configuration.ConfigurationSettings.AppSettings["WebServiceCN_Password"];

        /// <summary>
        /// Validates the shipment id, gets or creates the shipper reference, normalizes the dates,
        /// maps the posted strings into a header entity, and inserts or updates it. It then copies
        /// the transport fields into the related record and recomputes the shipment status. It
        /// returns "" on success, the exception message on any failure inside the try, and a
        /// resource message when idShipmentTrafico is not a positive integer.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ApplyPEPOCabecera(string carrier, string idCarrier, string guiaMaster, string guiaHouse, string idPagadoHasta,
            string costoFlete, string idMoneda, string idTipoFlete, string idTipoTransporte, string bultos, string descripcion,
            string idPuntoEmbarque, string fechaEmbarque, string idPuntoOrigen, string linea, string linea1, string linea2, string idShipmentTrafico, string ArrivalPOSDate,string IdShipperReferences)
        {
            int id = -1;
            int idShipmentTraficoPEPO = -1;
            // TryParse fails on null, empty or non-numeric text, so those inputs return
            // ErrorNoShipmentTracking without touching the database.
            if (int.TryParse(idShipmentTrafico, out id) && id > 0)
            {
                try
                {
                    LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                    ShipmentTraficoPEPOBLL bllShipmentTraficoPEPO = new ShipmentTraficoPEPOBLL(loginInfo);
                    ShipmentTraficoPEPO objShipmentTraficoPEPO = new ShipmentTraficoPEPO();

                    ShipmentTraficoPOPDBLL bllShipmentTraficoPOPD = new ShipmentTraficoPOPDBLL(loginInfo);
                    ShipmentTraficoPOPD objShipmentTraficoPOPD = new ShipmentTraficoPOPD();
                    ShipmentTraficoPOPD objShipmentTraficoPOPD_PreEdit = new ShipmentTraficoPOPD();

                    ShipperReferenceBLL bllShipmentTraficoShipmentOf = new ShipperReferenceBLL(loginInfo);
                    IList<ShipperReference> objDGHCSOf;

                    objDGHCSOf =bllShipmentTraficoShipmentOf.SelectShipmentOfByShipmentOf(IdShipperReferences);
                    if (objDGHCSOf.Count == 0)
                    {
                        ShipperReference ObjDGHCSOf = new ShipperReference();
                        ObjDGHCSOf.ShipmentOf =IdShipperReferences;
                        ObjDGHCSOf.Active = true;
                        bllShipmentTraficoShipmentOf.Insert(ObjDGHCSOf);
                        objDGHCSOf = bllShipmentTraficoShipmentOf.SelectShipmentOfByShipmentOf(IdShipperReferences);
                    }





                    // Throws if the session has no "culture" entry, and the catch returns that
                    // message. Any culture string containing "en" counts as English.
                    string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
                    if (culture == "es")
                    {
                        // Fecha embarque
                        string fecha = fechaEmbarque;
                        string[] arr = fecha.Split('/');
                        if (arr.Length > 2)
                        {
                            fechaEmbarque = arr[1] + "/" + arr[0] + "/" + arr[2];
                        }

                        string fecha1 = ArrivalPOSDate;
                        string[] arr1 = fecha1.Split('/');
                        if (arr1.Length > 2)
                        {
                            ArrivalPOSDate = arr1[1] + "/" + arr1[0] + "/" + arr1[2];
                        }

                    }
                    objShipmentTraficoPEPO.IdShipmentTrafico = id;
                    // Decides whether to store the carrier as a catalog id or as free text. The id
                    // is kept only when the record loads and its RazonSocial equals the text after
                    // the first '/' in carrier, minus that part's first character. In every other
                    // case the full carrier text is stored and IdCarrier is set to null.
                    if (!string.IsNullOrEmpty(idCarrier))
                    {
                        // A non-numeric idCarrier throws here and ends in the catch.
                        if (int.Parse(idCarrier) > 0)
                        {
                            TransportistaBLL transportistaBLL = new TransportistaBLL(loginInfo);
                            Transportista transportista = new Transportista();
                            transportista = transportistaBLL.Select(int.Parse(idCarrier));

                            if (transportista != null)
                            {
                                // For "X / Y" the parts are "X " and " Y", and Substring(1) gives
                                // "Y" for the comparison. Only the second part is compared, even
                                // when the text has more slashes. A null carrier throws here.
                                string[] carrierName = carrier.Split('/');

                                if (carrierName.Count() > 1)
                                {
                                    if (transportista.RazonSocial == carrierName[1].Substring(1))
                                    {
                                        objShipmentTraficoPEPO.IdCarrier = int.Parse(idCarrier);
                                    }
                                    else
                                    {
                                        objShipmentTraficoPEPO.CarrierName = carrier;
                                        objShipmentTraficoPEPO.IdCarrier = null;
                                    }
                                }
                                else
                                {
                                    objShipmentTraficoPEPO.CarrierName = carrier;
                                    objShipmentTraficoPEPO.IdCarrier = null;
                                }
                            }
                            else
                            {
                                objShipmentTraficoPEPO.CarrierName = carrier;
                                objShipmentTraficoPEPO.IdCarrier = null;
                            }
                        }
                        else
                        {
                            objShipmentTraficoPEPO.CarrierName = carrier;
                            objShipmentTraficoPEPO.IdCarrier = null;
                        }
                    }
                    else if(!string.IsNullOrEmpty(carrier))
                    {
                        // With no idCarrier, a non-empty carrier is saved as a name. If both are
                        // empty, neither carrier property is assigned.
                        objShipmentTraficoPEPO.CarrierName = carrier;
                        objShipmentTraficoPEPO.IdCarrier = null;
                    }
                    
                    objShipmentTraficoPEPO.BLMasterGuide = !string.IsNullOrEmpty(guiaMaster) ? guiaMaster : null;
                    objShipmentTraficoPEPO.BLHouseGuide = !string.IsNullOrEmpty(guiaHouse) ? guiaHouse : null;
                    // The id-style parameters use a value of 0 or less to mean "none" and map it
                    // to null. Null, empty or non-numeric text throws in int.Parse and is returned
                    // as the exception message.
                    objShipmentTraficoPEPO.IdFreightPaidTo = int.Parse(idPagadoHasta) > 0 ? int.Parse(idPagadoHasta) : (int?)null;
                    // decimal.Parse uses the current thread culture. This method does not change
                    // that culture, unlike the validation methods below.
                    objShipmentTraficoPEPO.AmountFreight = !string.IsNullOrEmpty(costoFlete) ? decimal.Parse(costoFlete) : (decimal?)null;
                    objShipmentTraficoPEPO.IdCurrency = int.Parse(idMoneda) > 0 ? int.Parse(idMoneda) : (int?)null;
                    objShipmentTraficoPEPO.IdFreightType = int.Parse(idTipoFlete) > 0 ? int.Parse(idTipoFlete) : (int?)null;
                    // Commas are stripped before parsing, so "1,200" becomes 1200.
                    objShipmentTraficoPEPO.Bulks = !string.IsNullOrEmpty(bultos) ? int.Parse(bultos.Replace(",", "")) : (int?)null;
                    objShipmentTraficoPEPO.GenericDescription = !string.IsNullOrEmpty(descripcion) ? descripcion : null;
                    objShipmentTraficoPEPO.IdShippingPoint = int.Parse(idPuntoEmbarque) > 0 ? int.Parse(idPuntoEmbarque) : (int?)null;
                    objShipmentTraficoPEPO.ShipmentDate = !string.IsNullOrEmpty(fechaEmbarque) ? DateTime.Parse(fechaEmbarque, CultureInfo.InvariantCulture) : (DateTime?)null;
                    objShipmentTraficoPEPO.IdShipmentTransportType = int.Parse(idTipoTransporte) > 0 ? int.Parse(idTipoTransporte) : (int?)null;
                    objShipmentTraficoPEPO.IdOriginPort = int.Parse(idPuntoOrigen) > 0 ? int.Parse(idPuntoOrigen) : (int?)null;
                    objShipmentTraficoPEPO.Linea1 = !string.IsNullOrEmpty(linea1) ? linea1 : null;
                    objShipmentTraficoPEPO.Linea2 = !string.IsNullOrEmpty(linea2) ? linea2 : null;

                    objShipmentTraficoPEPO.ArrivalPOSDate = !string.IsNullOrEmpty(ArrivalPOSDate) ? DateTime.Parse(ArrivalPOSDate, CultureInfo.InvariantCulture) : (DateTime?)null;

                    // Transport types 5 and 6 keep only Linea1, so Linea2 is cleared even if it
                    // was posted.
                    if ((objShipmentTraficoPEPO.IdShipmentTransportType == 5)
                        || (objShipmentTraficoPEPO.IdShipmentTransportType == 6))
                    {
                        objShipmentTraficoPEPO.Linea2 = null;
                    }
                    // Without a transport type, neither line value is kept.
                    if (objShipmentTraficoPEPO.IdShipmentTransportType == null)
                    {
                        objShipmentTraficoPEPO.Linea1 = null;
                        objShipmentTraficoPEPO.Linea2 = null;
                    }
                    

                    objShipmentTraficoPEPO.IdShipperReferences = objDGHCSOf[0].IdShipperReference;

                    // Each shipment has at most one header record in this flow. If one exists, it
                    // is updated; otherwise a new one is inserted with both dates stamped.
                    if (bllShipmentTraficoPEPO.ExistsShipmentTraficoPEPOByIdShipmentTrafico(id))
                    {
                        // The key is read from the stored row only when the new object's key is
                        // below zero. idShipmentTraficoPEPO otherwise keeps its initial -1, and
                        // that value is what the event receives.
                        if (objShipmentTraficoPEPO.IdShipmentTraficoPEPO < 0)
                        {
                            idShipmentTraficoPEPO = bllShipmentTraficoPEPO.SelectShipmentTraficoPEPOByIdShipmentTrafico(id).IdShipmentTraficoPEPO;
                            objShipmentTraficoPEPO.IdShipmentTraficoPEPO = idShipmentTraficoPEPO;
                        }
                        objShipmentTraficoPEPO.ModifiedDate = DateTime.Now;
                        bllShipmentTraficoPEPO.Update(objShipmentTraficoPEPO);
                        // The event object gets both ids inside the using block, so they are set
                        // before the object is disposed.
                        using (PEPOModified eventObj = new PEPOModified())
                        {
                            eventObj.IdShipmentTrafico = (int?)id;        // id shipment	
                            eventObj.idShipmentTraficoPEPO = idShipmentTraficoPEPO;
                        }
                    }
                    else
                    {
                        objShipmentTraficoPEPO.ModifiedDate = DateTime.Now;
                        objShipmentTraficoPEPO.CreationDate = DateTime.Now;
                        // Insert returns the new key, which is handed to the creation event.
                        int newPEPOId = bllShipmentTraficoPEPO.Insert(objShipmentTraficoPEPO);
                        using (PEPOCreated eventObj = new PEPOCreated())
                        {
                            eventObj.IdShipmentTrafico = (int?)id;        // id shipment	
                            eventObj.idShipmentTraficoPEPO = newPEPOId;
                        }
                    }

                    //Modificar POPD
                    objShipmentTraficoPOPD.IdShipmentTrafico = id;
                    // The related record receives the same transport type and line values, but
                    // without the 5/6 and null clearing applied to the header above. Transhipment
                    // is always sent as false.
                    objShipmentTraficoPOPD.IdShipmentTransportType = int.Parse(idTipoTransporte) > 0 ? int.Parse(idTipoTransporte) : (int?)null;
                    objShipmentTraficoPOPD.Linea1 = !string.IsNullOrEmpty(linea1) ? linea1 : null;
                    objShipmentTraficoPOPD.Linea2 = !string.IsNullOrEmpty(linea2) ? linea2 : null;
					objShipmentTraficoPOPD.Transhipment = false;

                    // The related record is only updated, never created here. The update is
                    // skipped when it does not exist or when its stored Transhipment flag is true.
                    if (bllShipmentTraficoPOPD.ExistsShipmentTraficoPOPDByIdShipmentTrafico(id))
                    {
                        objShipmentTraficoPOPD_PreEdit = bllShipmentTraficoPOPD.SelectShipmentTraficoPOPDByIdShipmentTrafico(id);
                        if (objShipmentTraficoPOPD_PreEdit.Transhipment == false)
                        {
                            objShipmentTraficoPOPD.ModifiedDate = DateTime.Now;
                            bllShipmentTraficoPOPD.UpdatePOPDFromPEPO(objShipmentTraficoPOPD);
                        }
                    }

                    // Actualizamos el estatus del tráfico
                    ShipmentTraficoBLL.AsignarEstatusTrafico(id);

                    // Raised after the status update, on both the insert and the update path.
                    using (ShipmentCreatedHeader eventObj = new ShipmentCreatedHeader())
                    {
                        eventObj.IdShipmentTrafico = (int?)id;
                    }

                    return "";
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }

            }
            else
                return Resources.SupplyTrack.ErrorNoShipmentTracking;
        }
        /// <summary>
        /// Parses a posted date-time and drops seconds and smaller parts. For example, 14:30:45
        /// comes back as 14:30:00. Spanish sessions without a "Z" require exactly "dd/MM/yyyy
        /// HH:mm", so a date with no time throws FormatException. All other input goes through
        /// Convert.ToDateTime with the current thread culture. The method reads Session, so it
        /// throws if the "culture" entry is missing. Every caller here invokes it inside a try, so
        /// the failure is returned as a message.
        /// </summary>
        public DateTime ValidateDate(string strDate)
        {
            string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            DateTime dtDateTime = new DateTime();

            // A "Z" marks an ISO/UTC-style string, which the exact Spanish format would reject, so
            // that case is sent to the general parser.
            if (culture == "es" && strDate.Contains("Z") == false)
            {
                dtDateTime = DateTime.ParseExact(strDate, "dd/MM/yyyy HH:mm", null);
            }
            else
            {
                dtDateTime = Convert.ToDateTime(strDate);
            }
            return new DateTime(dtDateTime.Year, dtDateTime.Month, dtDateTime.Day, dtDateTime.Hour, dtDateTime.Minute, 0);
        }

        /// <summary>
        /// Checks that a created date is no later than the end of today. The check runs only when
        /// IdShipment is empty, "0" or "-1" and a date was posted. Otherwise, the method returns
        /// "". The session culture is read before the try, so a missing entry is not turned into a
        /// returned message.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calCreatedDateValidation(string IdShipment, string txtCreatedDate, string culture)
        {
            string validationResult = "";
            string cultureSession = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (cultureSession == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }

            try
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                if ((string.IsNullOrEmpty(IdShipment) || IdShipment.Equals("0") || IdShipment.Equals("-1")) && !string.IsNullOrEmpty(txtCreatedDate))
                {
                    DateTime currentDate = DateTime.Today;
                    // The limit is today at 23:59:59, so any time today passes and any time
                    // tomorrow fails.
                    currentDate = currentDate.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                    DateTime CreatedDate = ValidateDate(txtCreatedDate);
                    if (CreatedDate > currentDate)
                    {
                        return Resources.SupplyTrack.CreatedDateCantBePastToday;
                    }
                    return string.Empty;
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }

        /// <summary>
        /// Requires the departure date to be on or after the stored header's ShipmentDate. The
        /// check is skipped when either input is empty or no header exists. This method does not
        /// set the thread culture, so ValidateDate parses with whatever culture the thread already
        /// has.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calDepartureDateXShipmentDateValidation(string hdnIdShipmentTrafico, string txtDepartureDate)
        {
            string validationResult = "";
            try
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtDepartureDate))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    ShipmentTraficoPEPOBLL bllShipmentTraficoPEPO = new ShipmentTraficoPEPOBLL(loginInfo);
                    ShipmentTraficoPEPO objShipmentTraficoPEPO = bllShipmentTraficoPEPO.SelectShipmentTraficoPEPOByIdShipmentTrafico(idShipmentTrafico);
                    if (objShipmentTraficoPEPO != null)
                    {
                        DateTime DepartureDate = ValidateDate(txtDepartureDate);
                        // When ShipmentDate is null, the lifted >= comparison is false, so the
                        // negation returns the error message.
                        if (!(DepartureDate >= objShipmentTraficoPEPO.ShipmentDate))
                        {
                            return Resources.SupplyTrack.DepartureDateMustAfterBeShipmentDate;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }
        /// <summary>
        /// Runs two checks. Port arrival must be strictly after departure. Departure must not be
        /// before the stored ShipmentDate, and that check is skipped when the date is null. If both
        /// checks fail, the ShipmentDate message takes precedence.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calDateArrivalPortXDepartureDate(string hdnIdShipmentTrafico, string txtDateArrivalPort, string txtDepartureDate)
        {
            string cultureSession = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (cultureSession == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }

            string validationResult1 = "";
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtDateArrivalPort) && !string.IsNullOrEmpty(txtDepartureDate))
                {
                    // The value is not used afterwards, but Convert.ToInt32 throws on non-numeric
                    // text, so a bad id becomes a returned message.
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (!string.IsNullOrEmpty(txtDepartureDate))
                    {
                        DateTime DateArrivalPort = ValidateDate(txtDateArrivalPort);
                        DateTime DepartureDate = ValidateDate(txtDepartureDate);
                        // Compare returns 0 for equal values, so the same minute on both dates
                        // counts as a failure.
                        if (!(DateTime.Compare(DateArrivalPort, DepartureDate) > 0))
                            validationResult1 = Resources.SupplyTrack.DateArrivalMustBeAfterDepartureDate;
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            string validationResult2 = "";
            try
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtDepartureDate))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    ShipmentTraficoPEPOBLL bllShipmentTraficoPEPO = new ShipmentTraficoPEPOBLL(loginInfo);
                    ShipmentTraficoPEPO objShipmentTraficoPEPO = bllShipmentTraficoPEPO.SelectShipmentTraficoPEPOByIdShipmentTrafico(idShipmentTrafico);
                    if (objShipmentTraficoPEPO != null)
                    {
                        DateTime DepartureDate = ValidateDate(txtDepartureDate);
                        if (objShipmentTraficoPEPO.ShipmentDate.HasValue && DepartureDate < objShipmentTraficoPEPO.ShipmentDate)
                        {
                            validationResult2 = Resources.SupplyTrack.DepartureDateMustAfterBeShipmentDate;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return (validationResult2 == "") ? validationResult1 : validationResult2;
        }

        /// <summary>
        /// Requires the merchandise arrival date to fall on or after the calendar day of the stored
        /// port arrival. The check is skipped for a non-positive id, a missing related record, or a
        /// null DateArrivalPort.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calArrivalDateMerchandiseXDateArrivalPortValidation(string hdnIdShipmentTrafico, string txtFecha)
        {
            string validationResult = "";
            string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (culture == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtFecha))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                        ShipmentTraficoPOPDBLL bllShipmentTraficoPOPD = new ShipmentTraficoPOPDBLL(loginInfo);
                        ShipmentTraficoPOPD objShipmentTraficoPOPD = bllShipmentTraficoPOPD.SelectShipmentTraficoPOPDByIdShipmentTrafico(idShipmentTrafico);
                        if (objShipmentTraficoPOPD != null)
                        {
                            // Se le agrega la hora para que pueda hacer la comparación correctamente.
                            if (!txtFecha.Contains("Z"))
                            {
                                // The posted value is date-only. Appending midnight lets it match
                                // the "dd/MM/yyyy HH:mm" format that Spanish sessions require in
                                // ValidateDate.
                                txtFecha = txtFecha + " 00:00";
                            }
                            DateTime Fecha = ValidateDate(txtFecha);
                            if (objShipmentTraficoPOPD.DateArrivalPort != null)
                            {
                                DateTime dtPuerto = Convert.ToDateTime(objShipmentTraficoPOPD.DateArrivalPort);
                                // Formatting to a day and parsing it back at 00:00 removes the
                                // time of day. For example, a port arrival at 18:00 becomes that
                                // day at 00:00, so a merchandise date on the same day passes. Both
                                // steps use the current thread culture.
                                string fechaPuerto = (dtPuerto.ToString("dd/MM/yyyy")) + " 00:00";
                                DateTime dtPuertoVal = DateTime.ParseExact(fechaPuerto, "dd/MM/yyyy HH:mm", null);


                                if (Fecha < dtPuertoVal)
                                {
                                    return Resources.SupplyTrack.ArrivalDateMerchandiseArrivalPort;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }

        /// <summary>
        /// Requires deconsolidation to be strictly after the stored port-entry ArrivalDate. No
        /// check is made when the port entry does not exist or its ArrivalDate is null. An equal
        /// value fails.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calDesconsolidacionXArrivalDateMerchandiseValidationValidation(string hdnIdShipmentTrafico, string txtDesconsolidacion)
        {
            string validationResult = "";
            string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (culture == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtDesconsolidacion))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                        PortEntryBLL bllPortEntry = new PortEntryBLL(loginInfo);
                        // The existence call returns a number, and any value above zero is taken
                        // to mean a port entry exists.
                        if (bllPortEntry.ExistsPortEntryByShipmentTrafico(idShipmentTrafico) > 0)
                        {
                            PortEntry objPortEntry = bllPortEntry.SelectPortEntrybyIdShipmentTrafico(idShipmentTrafico);
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            if (objPortEntry.ArrivalDate != null && Desconsolidacion <= objPortEntry.ArrivalDate)
                            {
                                return Resources.SupplyTrack.DeconsolidationArrivalDateMerchandise;
                            }
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }

        /// <summary>
        /// Requires the BL date to be strictly after deconsolidation. The check runs only when the
        /// id is positive and both dates are posted.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calBLDateXDesconsolidaciónValidation(string hdnIdShipmentTrafico, string txtBLDate, string txtDesconsolidacion)
        {
            string validationResult = "";
            string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (culture == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtDesconsolidacion) && !string.IsNullOrEmpty(txtBLDate))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                        DateTime BLDate = ValidateDate(txtBLDate);
                        if (BLDate <= Desconsolidacion)
                        {
                            return Resources.SupplyTrack.BLWaybillRevalidationDeconsolidation;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }

        /// <summary>
        /// Requires the application date to be strictly after each optional date that was posted,
        /// deconsolidation and then BL date. Both failures return the same resource message.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calApplicationDatePrevioXDesconsolidacionRevalidacionValidation(string hdnIdShipmentTrafico, string txtApplicationDatePrevio, string txtDesconsolidacion, string txtBLDate)
        {
            string validationResult = "";
            string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (culture == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtApplicationDatePrevio))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime ApplicationDatePrevio = ValidateDate(txtApplicationDatePrevio);
                        if (!string.IsNullOrEmpty(txtDesconsolidacion))
                        {
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            if (ApplicationDatePrevio <= Desconsolidacion)
                            {
                                return Resources.SupplyTrack.SolicitudPrevioDesconsolidacion;
                            }
                        }
                        if (!string.IsNullOrEmpty(txtBLDate))
                        {
                            DateTime BLDate = ValidateDate(txtBLDate);
                            if (ApplicationDatePrevio <= BLDate)
                            {
                                return Resources.SupplyTrack.SolicitudPrevioDesconsolidacion;
                            }
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }

        /// <summary>
        /// Requires the previo date to be strictly later than its application date. Equal values
        /// fail.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calPrevioDateXSolicitudPrevioValidation(string hdnIdShipmentTrafico, string txtPrevioDate, string txtApplicationDatePrevio)
        {
            string validationResult = "";
            string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (culture == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtApplicationDatePrevio) && !string.IsNullOrEmpty(txtPrevioDate))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime ApplicationDatePrevio = ValidateDate(txtApplicationDatePrevio);
                        DateTime PrevioDate = ValidateDate(txtPrevioDate);
                        if (PrevioDate <= ApplicationDatePrevio)
                        {
                            return Resources.SupplyTrack.PrevioPosteriorSolicitudPrevio;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }

        /// <summary>
        /// Requires the dispatch appointment to be strictly after each posted optional date:
        /// deconsolidation, file review, then previo. The first failure returns, and all three
        /// return the same message.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calCitaDespachoXDesconsolidacionGlosaPrevio(string hdnIdShipmentTrafico, string txtCitaDespacho, string txtDesconsolidacion, string txtGlosaExpediente, string txtPrevioDate)
        {
            string validationResult = "";
            string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
            if (culture == "es")
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
            }
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtCitaDespacho))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime CitaDespacho = ValidateDate(txtCitaDespacho);
                        if (!string.IsNullOrEmpty(txtDesconsolidacion))
                        {
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            if (CitaDespacho <= Desconsolidacion) return Resources.SupplyTrack.CitaDespachodesconsolidación;
                        }
                        if (!string.IsNullOrEmpty(txtGlosaExpediente))
                        {
                            DateTime GlosaExpediente = ValidateDate(txtGlosaExpediente);
                            if (CitaDespacho <= GlosaExpediente) return Resources.SupplyTrack.CitaDespachodesconsolidación;
                        }
                        if (!string.IsNullOrEmpty(txtPrevioDate))
                        {
                            DateTime PrevioDate = ValidateDate(txtPrevioDate);
                            if (CitaDespacho <= PrevioDate) return Resources.SupplyTrack.CitaDespachodesconsolidación;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }
        /// <summary>
        /// Requires the transport request to be strictly after each posted optional date:
        /// deconsolidation, BL date, then previo. Unlike the sibling methods, this one switches the
        /// thread culture only after the id passes the checks.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string calRequerimientoTransporteXDesconsolidacionBLDatePrevio(string hdnIdShipmentTrafico, string txtRequerimientoTransporte, string txtDesconsolidacion, string txtBLDate, string txtPrevioDate)
        {
            string validationResult = "";
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtRequerimientoTransporte))
                {
                    int idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        string culture = Session["culture"].ToString().Contains("en") == true ? "en" : "es";
                        if (culture == "es")
                        {
                            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-MX");
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
                        }
                        DateTime RequerimientoTransporte = ValidateDate(txtRequerimientoTransporte);
                        if (!string.IsNullOrEmpty(txtDesconsolidacion))
                        {
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            if (RequerimientoTransporte <= Desconsolidacion) return Resources.SupplyTrack.SolicitudTransporteDesconsoidacion;
                        }
                        if (!string.IsNullOrEmpty(txtBLDate))
                        {
                            DateTime BLDate = ValidateDate(txtBLDate);
                            if (RequerimientoTransporte <= BLDate) return Resources.SupplyTrack.SolicitudTransporteDesconsoidacion;
                        }
                        if (!string.IsNullOrEmpty(txtPrevioDate))
                        {
                            DateTime PrevioDate = ValidateDate(txtPrevioDate);
                            if (RequerimientoTransporte <= PrevioDate) return Resources.SupplyTrack.SolicitudTransporteDesconsoidacion;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return validationResult;
        }
        /// <summary>
        /// Runs the port-entry, BL, application, previo, dispatch and transport-request rules one
        /// after another and returns the first message found, or "" when all pass. Each rule has
        /// its own try, so a parse error in one rule returns at once and later rules are not
        /// checked. The thread culture is not changed here.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string PDADespachoValidations(string hdnIdShipmentTrafico, string txtDesconsolidacion, string txtBLDate, string txtApplicationDatePrevio, string txtPrevioDate, string txtCitaDespacho, string txtGlosaExpediente, string txtRequerimientoTransporte)
        {
            int idShipmentTrafico;
            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtDesconsolidacion))
                {
                    idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                        PortEntryBLL bllPortEntry = new PortEntryBLL(loginInfo);
                        if (bllPortEntry.ExistsPortEntryByShipmentTrafico(idShipmentTrafico) > 0)
                        {
                            PortEntry objPortEntry = bllPortEntry.SelectPortEntrybyIdShipmentTrafico(idShipmentTrafico);
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            // Written as !(a > b). For non-null values this is the same as a <= b.
                            // With a null ArrivalDate the lifted comparison is false, so this rule
                            // fails, while the standalone deconsolidation method skips a null
                            // date.
                            if (!(Desconsolidacion > objPortEntry.ArrivalDate)) return Resources.SupplyTrack.DeconsolidationArrivalDateMerchandise;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }

            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtDesconsolidacion) && !string.IsNullOrEmpty(txtBLDate))
                {
                    idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                        DateTime BLDate = ValidateDate(txtBLDate);
                        // Same rule as the standalone BL method: BL date must be strictly after
                        // deconsolidation.
                        if (!(BLDate > Desconsolidacion)) return Resources.SupplyTrack.BLWaybillRevalidationDeconsolidation;
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }

            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtApplicationDatePrevio))
                {
                    idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime ApplicationDatePrevio = ValidateDate(txtApplicationDatePrevio);
                        if (!string.IsNullOrEmpty(txtDesconsolidacion))
                        {
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            // Application must be strictly after deconsolidation and then after BL
                            // date, with one shared message for both.
                            if (!(ApplicationDatePrevio > Desconsolidacion)) return Resources.SupplyTrack.SolicitudPrevioDesconsolidacion;
                        }
                        if (!string.IsNullOrEmpty(txtBLDate))
                        {
                            DateTime BLDate = ValidateDate(txtBLDate);
                            if (!(ApplicationDatePrevio > BLDate)) return Resources.SupplyTrack.SolicitudPrevioDesconsolidacion;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }

            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtApplicationDatePrevio) && !string.IsNullOrEmpty(txtPrevioDate))
                {
                    idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime ApplicationDatePrevio = ValidateDate(txtApplicationDatePrevio);
                        DateTime PrevioDate = ValidateDate(txtPrevioDate);
                        // The previo date must be strictly after the application date.
                        if (!(PrevioDate > ApplicationDatePrevio)) return Resources.SupplyTrack.PrevioPosteriorSolicitudPrevio;
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }

            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtCitaDespacho))
                {
                    idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime CitaDespacho = ValidateDate(txtCitaDespacho);
                        if (!string.IsNullOrEmpty(txtDesconsolidacion))
                        {
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            // The dispatch appointment is compared with each optional date in the
                            // same order as the standalone method.
                            if (!(CitaDespacho > Desconsolidacion)) return Resources.SupplyTrack.CitaDespachodesconsolidación;
                        }
                        if (!string.IsNullOrEmpty(txtGlosaExpediente))
                        {
                            DateTime GlosaExpediente = ValidateDate(txtGlosaExpediente);
                            if (!(CitaDespacho > GlosaExpediente)) return Resources.SupplyTrack.CitaDespachodesconsolidación;
                        }
                        if (!string.IsNullOrEmpty(txtPrevioDate))
                        {
                            DateTime PrevioDate = ValidateDate(txtPrevioDate);
                            if (!(CitaDespacho > PrevioDate)) return Resources.SupplyTrack.CitaDespachodesconsolidación;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }

            try
            {
                if (!string.IsNullOrEmpty(hdnIdShipmentTrafico) && !string.IsNullOrEmpty(txtRequerimientoTransporte))
                {
                    idShipmentTrafico = Convert.ToInt32(hdnIdShipmentTrafico);
                    if (idShipmentTrafico > 0)
                    {
                        DateTime RequerimientoTransporte = ValidateDate(txtRequerimientoTransporte);
                        if (!string.IsNullOrEmpty(txtDesconsolidacion))
                        {
                            DateTime Desconsolidacion = ValidateDate(txtDesconsolidacion);
                            // The transport request is compared with deconsolidation, BL and
                            // previo. The first failure returns.
                            if (!(RequerimientoTransporte > Desconsolidacion)) return Resources.SupplyTrack.SolicitudTransporteDesconsoidacion;
                        }
                        if (!string.IsNullOrEmpty(txtBLDate))
                        {
                            DateTime BLDate = ValidateDate(txtBLDate);
                            if (!(RequerimientoTransporte > BLDate)) return Resources.SupplyTrack.SolicitudTransporteDesconsoidacion;
                        }
                        if (!string.IsNullOrEmpty(txtPrevioDate))
                        {
                            DateTime PrevioDate = ValidateDate(txtPrevioDate);
                            if (!(RequerimientoTransporte > PrevioDate)) return Resources.SupplyTrack.SolicitudTransporteDesconsoidacion;
                        }
                    }
                }
            }
            catch (Exception exVal)
            {
                return exVal.Message;
            }
            return "";
        }


        /// <summary>
        /// Saves the shipment's urgent state, builds a deduplicated email list, and calls the
        /// messaging service with the shipment and company details. It then returns
        /// "id,IsUrgent,SendNotification" read back from storage, for example "42,True,False". It
        /// returns null for an invalid id and also for any exception, which hides the cause from
        /// the caller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ActualizarTraficoUrgente(string idShipmentTrafico, bool IsUrgent, bool SendNotification, string CommentUrgent, string recipients, string subject,bool NotificationBefore)
        {
            int id = -1;
            if (int.TryParse(idShipmentTrafico, out id) && id > 0)
            {
                try
                {
                List<string> logins = new List<string>();
                List<string> correos = new List<string>();
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoBLL bllShipment = new ShipmentTraficoBLL(loginInfo);
                Objects.ShipmentTrafico objShipment = new Objects.ShipmentTrafico();

                // Throws when the session has no "login" entry, and the catch returns null.
                string UserUrgent = Session["login"].ToString();
                   


                // The stored flag is the opposite of the IsUrgent argument: true stores false, and
                // false stores true.
                if (IsUrgent)
                {
                    objShipment.IsUrgent = false;
                }
                else
                {
                    objShipment.IsUrgent = true;
                }

                // Notification is stored as on when either the current request or an earlier one
                // asked for it.
                if (SendNotification == true || NotificationBefore == true)
                {
                    objShipment.SendNotification = true;
                }
                else
                {
                    objShipment.SendNotification = false;
                }
                objShipment.CommentUrgent = CommentUrgent;
                objShipment.DateUrgent = DateTime.Now;
                objShipment.UserUrgent = UserUrgent;
                objShipment.IdShipmentTrafico = id;
                // The database update happens before the messaging client is created, so a later
                // failure still leaves the flag changed but returns null.
                bllShipment.ActualizarTraficoUrgente(objShipment);
                using (ConsultMessagesForMLDSoapClient WSMessages =
                WebServiceTool.SendMessage())
                {

                    DistributionListBLL bllDL = new DistributionListBLL(loginInfo);
                
                
                
                    string[] items;
                    // recipients is a comma-separated list of "login|type" entries. An entry
                    // without '|' throws on datos[1], and the outer catch returns null.
                    if (!string.IsNullOrEmpty(recipients))
                    {
                        items = recipients.Split(',');
                        for (int i = 0; i < items.Count(); i++)
                        {
                            DistributionItem objRecipient = new DistributionItem();
                            string[] datos = items[i].Split('|');
                            string login = datos[0];
                            string tipo = datos[1];
                            objRecipient = bllDL.AddRecipientToObject(objRecipient, login, tipo);
                            objRecipient.Active = true;
                            switch (tipo)
                            {                           //(type)
                                // Expands a stored distribution list into its active items and
                                // adds each non-null login and mail that is not already listed.
                                case "DL": //                                        "Lista de Distribucón almacenada en Base de datos"
                                    foreach (DistributionItem di in bllDL.SelectActiveItems(objRecipient.RecipientDistributionList))
                                    {
                                        if (di.RecipientLogin != null && !logins.Contains(di.RecipientLogin)) logins.Add(di.RecipientLogin);
                                        if (di.RecipientMail != null && !correos.Contains(di.RecipientMail)) correos.Add(di.RecipientMail);
                                    }
                                    break;
                                // This type adds no addresses.
                                case "DU": //                                    "Lista de Distribución de Usuario!"
                                    break;
                                case "Mail": // "Mail"
                                    if (!correos.Contains(objRecipient.RecipientMail)) correos.Add(objRecipient.RecipientMail);
                                    break;
                                case "Login": //                                   "Usuario"
                                    if (!logins.Contains(objRecipient.RecipientLogin)) logins.Add(objRecipient.RecipientLogin);
                                    break;
                            }
                        }
                       

                        // Each collected login is resolved to its email. A failed lookup or a user
                        // without an email is skipped silently, so one bad login does not stop the
                        // rest.
                        if (logins.Count > 0)
                        {
                            UserBLL bllUser = new UserBLL(loginInfo);
                            foreach (string lo in logins)
                            {
                                try
                                {
                                    User objUser = bllUser.Select(lo);
                                    string email = objUser.Email;
                                    if (!string.IsNullOrEmpty(email))
                                    {
                                        if (!correos.Contains(email)) correos.Add(email);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    // The current user's email is looked up and passed as the sender address.
                    UserBLL bllUser1 = new UserBLL(loginInfo);
                    User objUser1 = new User();
                    objUser1.Login = loginInfo.Login;
                    User datosUsuario = bllUser1.SelectUserLoginEmail(objUser1);

                    // Joined with commas. If recipients was empty, this is an empty string.
                    string strRecipients = string.Join(",", correos.ToArray());
                    //SubjectLinks
                    Objects.ShipmentTrafico objST = bllShipment.SelectShipmentByID(id);

                    Objects.EntidadFinder objFinder = new Objects.EntidadFinder();
                    Compania objCompanyRs = new Compania();
                    Compania objCompanyNc = new Compania();
                    CompaniaBLL objCompanyBLL = new CompaniaBLL(loginInfo);

                    // The shipment's company id feeds both the legal-name lookup and the
                    // short-name lookup below.
                    objFinder.IdEntidad = objST.IdCompany;

                    objCompanyRs = objCompanyBLL.SelectCompanyRazonSocial(objFinder);
                    objCompanyNc = objCompanyBLL.SelectCompanyShortName(objFinder);

                    
                    // The urgency comment is wrapped in a visible div and passed as the popup
                    // body.
                    string strBodyPopupLink = "<div id=\"SubjectLinks\" style=\"display:block\">" + CommentUrgent + "</div>";
                    string strPortalDir = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                    string strTrackingNumber = bllShipment.SelectShipmentByID(id).TrackingNumber;
                    // Receives the original IsUrgent and SendNotification arguments, not the
                    // values stored above. The shipment id is converted from the raw string again,
                    // and the short name from each of the two company lookups is passed.
                    WSMessages.MarkAsUrgent(CommentUrgent, SendNotification, subject, strRecipients, Convert.ToInt32(idShipmentTrafico), objST.IdCompany, datosUsuario.Email, strBodyPopupLink,
                        UserUrgent,strPortalDir, objCompanyRs.NombreCorto, objCompanyNc.NombreCorto, strTrackingNumber, IsUrgent);
                }
                // Both values come from fresh reads after the update, so the caller sees what was
                // actually stored.
                bool isUrgentS = bllShipment.SelectShipmentByID(id).IsUrgent;
                bool sendNotified = bllShipment.SelectShipmentByID(id).SendNotification;

                return id.ToString() + ',' + isUrgentS.ToString() + ',' + sendNotified.ToString();
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
                return null;
        }
    }
}
