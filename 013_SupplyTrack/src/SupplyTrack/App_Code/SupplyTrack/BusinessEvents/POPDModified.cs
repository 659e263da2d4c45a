/*
 * Fills the placeholder tokens of a notification about a shipment's POPD data, meaning its dates,
 * transport type, destination port and carrier lines. The caller sets IdShipmentTrafico before
 * either override runs. FillReplacements loads the session user, the shipment and the POPD record
 * for that shipment. It resolves two optional lookups only when their ids are present, then writes
 * every token into the shared ReplacementValues.
 */
namespace SupplyTrack.Events
{
    #region Using

    using BLL;
    using DAL;
    using Objects;
    using System.Collections;
    using System.Collections.Generic;
    using Tools;

    #endregion

    public class POPDModified : BusinessEventRuntime
    {
        #region Variables

        /// <summary>
        /// Id del embarque de comercio exterior.
        /// </summary>
        public int? IdShipmentTrafico;
        public int idShipmentTraficoPOPD;

        #endregion

        #region Metodos

        /// <summary>
        /// Obtiene el identificador del documento.
        /// </summary>
        /// <returns>Documento identificado por el evento.</returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Returns null when no shipment id is set, so no document is identified. Otherwise the
            // identifier holds only the shipment id.
            return IdShipmentTrafico != null ? new DocumentIdentifier() { IdShipmentTrafico = this.IdShipmentTrafico.Value } : null;
            
        }

        /// <summary>
        /// Llena los parametros para mandar la notificacion.
        /// </summary>
        /// <param name="replacements"></param>
        /// <param name="required"></param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();

            OriginDestinationBLL oOriginDestBLL = new OriginDestinationBLL(login);
            ObjectWS oDatos = new ObjectWS();

            ShipmentTraficoBLL oShipmentBLL = new ShipmentTraficoBLL(login);
            ShipmentTraficoPOPDBLL oPOPDBLL = new ShipmentTraficoPOPDBLL(login);
            ShipmentTraficoPOPD oPOPD = new ShipmentTraficoPOPD();

            ShipmentTransportTypeBLL oTransTypeBLL = new ShipmentTransportTypeBLL(login);
            ShipmentTransportType oTransType = new ShipmentTransportType();

            UserBLL oUserBLL = new UserBLL(login);
            User User = new User();

            User = oUserBLL.Select(login.Login);

            // These strings default to empty. When the POPD record lacks a transport type or
            // destination port, their tokens are still set, but to empty text.
            string sDestAeroOrigen = string.Empty;
            string sTransType = string.Empty;

            ShipmentTrafico oShipment = oShipmentBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            // The POPD record is looked up by the shipment id.
            oPOPD = oPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);

            // The transport type is resolved only when an id exists. The lookup object carries the
            // login culture, so the description follows the user's culture.
            if (oPOPD.IdShipmentTransportType.HasValue)
            {
                oTransType.Culture = login.Culture;
                oTransType.IdShipmentTransportType = oPOPD.IdShipmentTransportType.Value;
                sTransType = oTransTypeBLL.SelectShipmentTransportTypeById(oTransType).Description;
            }

            // The destination port id is turned into display text by the origin/destination
            // lookup, and the Value of the result fills #DestArrivalPort#.
            if (oPOPD.IdDestinationPort.HasValue)
            {
                oDatos = oOriginDestBLL.GetOrigenDestino(oPOPD.IdDestinationPort.Value);
                sDestAeroOrigen = oDatos.Value;
            }
            
            replacements.Set("#UserName#", User.Name);
            replacements.Set("#DocumentNumber#", oShipment.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(oShipment.IdShipmentTrafico, oShipment.IdCompany));
            // ETA, arrival and departure dates share one format: the short date, a space, and
            // 24-hour HH:mm. Each gives an empty string when it has no value.
            replacements.Set("#ETA#", oPOPD.ETA.HasValue ? oPOPD.ETA.Value.ToShortDateString() + " " + oPOPD.ETA.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#ArrivalDate#", oPOPD.DateArrivalPort.HasValue ? oPOPD.DateArrivalPort.Value.ToShortDateString() + " " + oPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#TransportType#", sTransType);
            replacements.Set("#DestArrivalPort#", sDestAeroOrigen);
            replacements.Set("#DepartureDate#", oPOPD.DepartureDate.HasValue ? oPOPD.DepartureDate.Value.ToShortDateString() + " " + oPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty);
            // Both carrier line fields are passed through exactly as stored.
            replacements.Set("#LineAirline#", oPOPD.Linea1);
            replacements.Set("#TractorShipPlane#", oPOPD.Linea2);
        }

        #endregion
    }
}
