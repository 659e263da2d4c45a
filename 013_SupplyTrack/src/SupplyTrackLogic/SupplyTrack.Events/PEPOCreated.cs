/*
 * Notification event for a new pre-departure record on a shipment, keyed by IdShipmentTrafico.
 * FillReplacements loads the shipment and its record. It resolves the optional carrier, origin
 * port and freight-paid-to ids to display text, then sets the template placeholders with the
 * current user's name and a link to the shipment.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Enums;

namespace SupplyTrack.Events
{
    public class PEPOCreated: BusinessEventRuntime
    {
        public int? IdShipmentTrafico;
        public int idShipmentTraficoPEPO;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico.HasValue)
            {
                return new DocumentIdentifier
                           {
                               IdShipmentTrafico = IdShipmentTrafico.Value,
                           };
            }

            return null;
        }


        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = this.GetLoginInfo();
            OriginDestinationBLL objOriginDestinationBLL = new OriginDestinationBLL(login);
            ObjectWS objOrigenDestino = new ObjectWS();
            ShipmentTraficoBLL objShipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentTraficoPEPOBLL objShipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(login);
            ShipmentTraficoPEPO objShipmentTraficoPEPO = new ShipmentTraficoPEPO();
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(login);
            Ubicacion objUbicacion = new Ubicacion();
            EntidadBLL objEntidadBLL = new EntidadBLL(login);
            UserBLL objUserBLL = new UserBLL(login);
            User objUser = new User();

            objUser = objUserBLL.Select(login.Login);
            string origenPort = string.Empty;
            string freigthPaidTo = string.Empty;
            string carrier = string.Empty;
            // Both reads use IdShipmentTrafico.Value and throw when the id was never set; the
            // record is found by shipment id.
            ShipmentTrafico objShipmentTrafico = objShipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            objShipmentTraficoPEPO = objShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
            // Each optional id is resolved only when present; otherwise its placeholder receives
            // an empty string.
            if (objShipmentTraficoPEPO.IdCarrier.HasValue)
            {
                carrier = objEntidadBLL.SelectRazonSocialByIdEntidad(objShipmentTraficoPEPO.IdCarrier.Value);
            }
            if (objShipmentTraficoPEPO.IdOriginPort.HasValue)
            {
                // The origin port and freight-paid-to share one lookup and one object variable,
                // which is overwritten between them; only the extracted Value strings are kept.
                objOrigenDestino = objOriginDestinationBLL.GetOrigenDestino(objShipmentTraficoPEPO.IdOriginPort.Value);
                origenPort = objOrigenDestino.Value;
            }
            if (objShipmentTraficoPEPO.IdFreightPaidTo.HasValue)
            {
                objOrigenDestino = objOriginDestinationBLL.GetOrigenDestino(objShipmentTraficoPEPO.IdFreightPaidTo.Value);
                freigthPaidTo = objOrigenDestino.Value;
            }

            replacements.Set("#UserName#", objUser.Name);
            replacements.Set("#DocumentNumber#", objShipmentTrafico.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(objShipmentTrafico.IdShipmentTrafico, objShipmentTrafico.IdCompany));
            replacements.Set("#CarrierNumber1#", carrier);
            replacements.Set("#BLHouse#", objShipmentTraficoPEPO.BLHouseGuide);
            replacements.Set("#BLMaster#", objShipmentTraficoPEPO.BLMasterGuide);
            replacements.Set("#ShippingPoint#", origenPort);
            replacements.Set("#FreightPaidUntil#", freigthPaidTo);
            // Linea1 and Linea2 fill the airline and vehicle placeholders as stored, with no
            // lookup.
            replacements.Set("#LineAirline#", objShipmentTraficoPEPO.Linea1);
            replacements.Set("#TractorShipPlane#", objShipmentTraficoPEPO.Linea2); 
        }
    }
}
