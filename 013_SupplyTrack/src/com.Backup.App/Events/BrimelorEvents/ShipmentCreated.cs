/*
 * Supplies the notification placeholders for a newly created shipment. GetDocumentIdentifier ties
 * the event to the shipment id, and FillReplacements loads the shipment, its office location, its
 * optional shipment-of record and two users, turns coded fields into resource text and writes nine
 * placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Miscelaneous;
using System.Linq;

namespace SupplyTrack.Events
{
    public class ShipmentCreated : BusinessEventRuntime
    {
        #region Fields
        //Shipment
        public int? IdShipmentTrafico;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Gives null when no shipment id has been assigned, so the event then carries no document
        /// reference.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdShipmentTrafico.HasValue)
            {
                return new DocumentIdentifier { IdShipmentTrafico = this.IdShipmentTrafico.Value };
            }
            return null;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Reads IdShipmentTrafico.Value directly, so the id must be set; the required list is not
        /// consulted and all nine placeholders are set every time.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentOfTraficoBLL shipmentOfTraficoBLL = new ShipmentOfTraficoBLL(login);
            ShipmentOfTrafico shipmentOfTrafico = new ShipmentOfTrafico();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
            Ubicacion ubicacion = new Ubicacion();
            UserBLL userBLL = new UserBLL(login);
            User UserIDBrick = new User();
            string OperationType;
            string International;

            UserIDBrick = userBLL.Select(login.Login);

            //Datos
            ShipmentTrafico shipment = shipmentTraficoBLL.SelectShipmentByID(this.IdShipmentTrafico.Value);
            ubicacion.IdUbicacion = shipment.IdOfficeLocation;
            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

            // With no shipment-of id, the empty object created above is kept, so #ShipmentOf#
            // reads its ShipmentOf instead of dereferencing null.
            if (shipment.IdShipmentOf != null)
            {
                shipmentOfTrafico = shipmentOfTraficoBLL.SelectShipmentOfById((int)shipment.IdShipmentOf);
            }

            // Only the code 'I' maps to the inbound text; any other character is reported as
            // outbound.
            if (shipment.OperationType == 'I')
            {
                OperationType = Resources.SupplyTrack.Inbound;
            }
            else
            {
                OperationType = Resources.SupplyTrack.Outbound;
            }

            // Likewise 'I' selects the international text and every other value the national text.
            if (shipment.Inbound == 'I')
            {
                International = Resources.SupplyTrack.International;
            }
            else
            {
                International = Resources.SupplyTrack.National;
            }


            replacements.Set("#UserName#", UserIDBrick.Name);
            replacements.Set("#DocumentNumber#", shipment.TrackingNumber);
            replacements.Set("#OfficeNumber#", ubicacion.NumeroUbicacion);
            replacements.Set("#OperationType#", OperationType);
            replacements.Set("#Inbound#", International);
            // The same variable is reloaded with the receiving user, so #UserName# has to be set
            // before this line.
            UserIDBrick = userBLL.Select(shipment.ReceivedBy);
            replacements.Set("#ReceivedBy#", UserIDBrick.Name);
            replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
            // The date part follows the current culture's short date pattern; the time is 24-hour
            // HH:mm.
            replacements.Set("#CreationDate#", shipment.CreatedDate.ToShortDateString() + " " + shipment.CreatedDate.ToString("HH:mm"));
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipment.IdShipmentTrafico, shipment.IdCompany));
        }
        #endregion Methods
    }
}
