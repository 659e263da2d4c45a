/*
 * Gathers placeholder values for the header of a new-shipment notification. GetDocumentIdentifier
 * links the event to IdShipmentTrafico. FillReplacements loads the shipment and its two leg
 * records by shipment id, along with the office location, the optional shipment-of record and the
 * final destinations. It resolves origin and destination names through OriginDestinationBLL, turns
 * codes into localized texts and writes each value under a #Name# key. The status text is
 * localized from the session culture, so a live HTTP session with a "culture" entry is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Globalization;

namespace SupplyTrack.Events
{
    public class ShipmentCreatedHeader : BusinessEventRuntime
    {
        public int? IdShipmentTrafico;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico!=null)
            {
                return new DocumentIdentifier { 
                    IdShipmentTrafico=IdShipmentTrafico
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // Uses the static current login, and every BLL below is built from it.
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentOfTraficoBLL shipmentOfBLL = new ShipmentOfTraficoBLL(login);
            ShipmentOfTrafico shipmentof = new ShipmentOfTrafico();

            ShipmentTraficoPEPOBLL shipmentPEPOBLL = new ShipmentTraficoPEPOBLL(login);
            ShipmentTraficoPEPO shipmentPEPO = new ShipmentTraficoPEPO();

            ShipmentTraficoPOPDBLL shipmentPOPDBLL = new ShipmentTraficoPOPDBLL(login);
            ShipmentTraficoPOPD shipmentPOPD = new ShipmentTraficoPOPD();

            ShipmentTraficoPDADFBLL shpipmentPDADFBLL = new ShipmentTraficoPDADFBLL(login);

            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);

            OriginDestinationBLL origenBLL = new OriginDestinationBLL(login);
            ObjectWS origen = new ObjectWS();

            Ubicacion ubicacion = new Ubicacion();

            UserBLL userBLL = new UserBLL(login);
            User user = new User();

            user = userBLL.Select(login.Login);
            string operationtype = string.Empty, inbound = string.Empty, status = string.Empty;
            // Each of these stays empty unless its record and id are found below.
            string shippingPoint = string.Empty, originPortDeparture = string.Empty, destArrivalPort = string.Empty, destinationPortArrival = string.Empty;
            IList<string> destinosFinales = new List<string>();

            // Any session culture containing "en", such as "en-GB", selects en-US; every other
            // value, such as "es", selects es-MX.
            string idioma = System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            CultureInfo cc = CultureInfo.CreateSpecificCulture(idioma); 

            ShipmentTrafico shipmentTrafico = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            // Both leg records are fetched by shipment id and may be null; the null checks further
            // down handle that.
            shipmentPEPO = shipmentPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            shipmentPOPD = shipmentPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);

            ubicacion.IdUbicacion = shipmentTrafico.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

            if (shipmentTrafico.IdShipmentOf != null)
            {
                shipmentof = shipmentOfBLL.SelectShipmentOfById(shipmentTrafico.IdShipmentOf.Value);
            }


            if (shipmentTrafico.OperationType == 'I')
            {
                operationtype = Resources.SupplyTrack.Inbound;
            }
            else
            {
                operationtype = Resources.SupplyTrack.Outbound;
            }

            if (shipmentTrafico.Inbound == 'I')
            {
                inbound = Resources.SupplyTrack.International;
            }
            else
            {
                inbound = Resources.SupplyTrack.National;
            }

            int status_int;
            if (!int.TryParse(shipmentTrafico.Status, out status_int))
            {
                if (shipmentTrafico.Status.Equals("7,9"))
                {
                    status_int = 7;
                }
                else if (shipmentTrafico.Status.Equals("8,9"))
                {
                    status_int = 8;
                }
                else if (shipmentTrafico.Status.Equals("7.a"))
                {
                    status_int = 7;
                }
                else if (shipmentTrafico.Status.Equals("7.b"))
                {
                    status_int = 8;
                }
            }


            // Status is matched as the raw string, so only the listed codes get a text; anything
            // else, including a value such as "7,9", yields an empty #Status#.
            switch (shipmentTrafico.Status)
            {
                case "1":
                    // This lookup uses cc, so the status follows the session language, whereas the
                    // Inbound/Outbound and International/National texts above come from the
                    // generated resource properties.
                    status = Resources.SupplyTrack.ResourceManager.GetString("PendingShipmentSP", cc);
                    break;
                case "2":
                    status = Resources.SupplyTrack.ResourceManager.GetString("InTransitSPOP", cc);
                    break;
                case "3":
                    status = Resources.SupplyTrack.ResourceManager.GetString("InPOS", cc);
                    break;
                case "4":
                    status = Resources.SupplyTrack.ResourceManager.GetString("InTransitOPDAP", cc);
                    break;
                case "5":
                    status = Resources.SupplyTrack.ResourceManager.GetString("InDAP", cc);
                    break;
                case "6":
                    status = Resources.SupplyTrack.ResourceManager.GetString("DispatchProcess", cc);
                    break;
                case "7.a":
                    status = Resources.SupplyTrack.ResourceManager.GetString("InTransitToFinalDestination", cc);
                    break;
                case "7.b":
                    status = Resources.SupplyTrack.ResourceManager.GetString("InTransitPartiallyDelivered", cc);
                    break;
                case "8":
                    status = Resources.SupplyTrack.ResourceManager.GetString("ShipmentsDelivered", cc);
                    break;
                default:
                    status = string.Empty;
                    break;
            }

            // Casting to Object forces a reference null test that bypasses any overloaded == on
            // the entity; the shipping point and origin port are resolved only when their ids
            // exist.
            if ((Object)shipmentPEPO != null)
            {
                if (shipmentPEPO.IdShippingPoint!=null)
                {
                    // origen is reused for each lookup, and only its Value is kept.
                    origen = origenBLL.GetOrigenDestino(shipmentPEPO.IdShippingPoint.Value);
                    shippingPoint = origen.Value;
                }

                if (shipmentPEPO.IdOriginPort != null)
                {
                    origen = origenBLL.GetOrigenDestino(shipmentPEPO.IdOriginPort.Value);
                    originPortDeparture = origen.Value;
                }

            }

            if ((Object)shipmentPOPD != null)
            {
                if (shipmentPOPD.IdDestinationPort != null)
                {
                    origen = origenBLL.GetOrigenDestino(shipmentPOPD.IdDestinationPort.Value);
                    destArrivalPort = origen.Value;
                }

            }

            // Only a single final destination is shown; zero or several destinations leave
            // #FinalDestination# empty.
            destinosFinales = shpipmentPDADFBLL.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);

            if (destinosFinales.Count == 1)
            {
                destinationPortArrival = destinosFinales[0];
            }
            else
            {
                destinationPortArrival = string.Empty;
            }



            replacements.Set("#DocumentNumber#", shipmentTrafico.TrackingNumber);
            // Unlike a short date pattern, this fixes the day-month-year order; the "/" in a
            // custom format is still replaced by the current culture's date separator.
            replacements.Set("#CreationDate#", shipmentTrafico.CreatedDate.ToString("dd/MM/yyyy") + " " + shipmentTrafico.CreatedDate.ToString("HH:mm"));
            replacements.Set("#ShipmentOf#", shipmentof.ShipmentOf);
            replacements.Set("#Status#", status);
            replacements.Set("#UserName#", user.Name);
            replacements.Set("#OperationType#", operationtype);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ShipmentTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.IdCompany));
            replacements.Set("#ShippingPoint#", shippingPoint);
            replacements.Set("#OriginPortDeparture#", originPortDeparture);
            replacements.Set("#DestArrivalPort#", destArrivalPort);
            replacements.Set("#FinalDestination#", destinationPortArrival);
            // Lets templates insert an HTML line break through the #LineBreak# key.
            replacements.Set("#LineBreak#", "<br />");

        }
    }
}
