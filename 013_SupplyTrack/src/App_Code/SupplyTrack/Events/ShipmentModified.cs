/*
 * Builds the placeholder values for a notification that a traffic shipment was modified.
 * GetDocumentIdentifier ties the event to the shipment in IdShipmentTrafico. FillReplacements
 * loads that shipment, its office location, its optional shipment-of record and two users, then
 * writes each value under a #Name# key in the supplied ReplacementValues. The required list is not
 * consulted, so every key is set on each call.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class ShipmentModified : BusinessEventRuntime
    {
        /// <summary>
        /// The shipment the event refers to; when it is null, the event has no document identifier.
        /// </summary>
        public int? IdShipmentTrafico;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico!=null)
            {
                return new DocumentIdentifier { 
                    IdShipmentTrafico=IdShipmentTrafico
                };
            }
            else {
               return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentOfTraficoBLL shipmentOfBLL = new ShipmentOfTraficoBLL(login);
            ShipmentOfTrafico shipmentof = new ShipmentOfTrafico();

            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
            Ubicacion ubicacion = new Ubicacion();

            UserBLL userBLL = new UserBLL(login);
            User user = new User();

            user = userBLL.Select(login.Login);
            string operationtype = string.Empty, inbound = string.Empty;

            // Reading IdShipmentTrafico.Value throws InvalidOperationException when no id was set,
            // so the event must be raised with a shipment id.
            ShipmentTrafico shipmentTrafico = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            ubicacion.IdUbicacion = shipmentTrafico.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

            // Without a shipment-of id, the blank instance created above stays in place and
            // supplies #ShipmentOf#.
            if (shipmentTrafico.IdShipmentOf != null)
            {
                shipmentof = shipmentOfBLL.SelectShipmentOfById(shipmentTrafico.IdShipmentOf.Value);
            }


            // Any code other than 'I' is reported as outbound; the Inbound check below treats
            // every code other than 'I' as national in the same way.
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

            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", shipmentTrafico.TrackingNumber);
            replacements.Set("#OfficeNumber#", ubicacion.NumeroUbicacion);
            replacements.Set("#OperationType#", operationtype);
            replacements.Set("#Inbound#", inbound);
           
            // The user variable is reused here for the receiving user, so #UserName# has to be set
            // before this reassignment or it would show the receiver.
            user = userBLL.Select(shipmentTrafico.ReceivedBy);

            replacements.Set("#ReceivedBy#", user.Name);
            replacements.Set("#ShipmentOf#", shipmentof.ShipmentOf);
            // The date part follows the current culture's short date pattern and the time is
            // always 24-hour, so in en-US a 2:07 PM creation shows as M/d/yyyy followed by 14:07.
            replacements.Set("#CreationDate#", shipmentTrafico.CreatedDate.ToShortDateString() + " " + shipmentTrafico.CreatedDate.ToString("HH:mm"));
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ShipmentTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.IdCompany));
        }
    }
}
