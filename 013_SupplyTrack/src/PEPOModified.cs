/*
 * Fills the placeholder tokens of a business-event message tied to a shipment and its
 * ShipmentTraficoPEPO record. GetDocumentIdentifier links the event to the shipment only when
 * IdShipmentTrafico is set. FillReplacements loads the current user, the shipment and its PEPO
 * record, resolves the optional carrier, origin-port and freight-paid-to ids into display text,
 * and then sets each token. Any id without a value leaves its token as an empty string.
 */
using System.Collections;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PEPOModified : BusinessEventRuntime
    {
        /// <summary>
        /// This must be set before FillReplacements runs, because that method reads .Value, which
        /// throws InvalidOperationException when the field is null.
        /// </summary>
        public int? IdShipmentTrafico;
        public int idShipmentTraficoPEPO = 0;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico != null)
            {
                DocumentIdentifier d = new DocumentIdentifier();
                d.IdShipmentTrafico = IdShipmentTrafico;
                return d;
            }
            // With no shipment id set, the event carries no document identifier.
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo con = GetLoginInfo();

            OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(con);
            ObjectWS objws = new ObjectWS();
            ShipmentTraficoBLL shbll = new ShipmentTraficoBLL(con);
            ShipmentTraficoPEPOBLL stBLL = new ShipmentTraficoPEPOBLL(con);
            ShipmentTraficoPEPO stPEPO = new ShipmentTraficoPEPO();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(con);
            Ubicacion ubicacion = new Ubicacion();
            EntidadBLL entidadBLL = new EntidadBLL(con);

            var userBLL = new SupplyTrack.BLL.UserBLL(con);
            var user = new SupplyTrack.Objects.User();
            // Looks up the user by the current login to supply the #UserName# value.
            user = userBLL.Select(con.Login);
            
            string sOriginPort = string.Empty;
            string sFreightPaidTo = string.Empty;
            string sCarrier = string.Empty;

            ShipmentTrafico sh = shbll.SelectShipmentByID(IdShipmentTrafico.Value);
            // The PEPO record is used without a null check, so a shipment with no such record
            // causes a NullReferenceException at the first property access below.
            stPEPO = stBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);

            if (stPEPO.IdCarrier.HasValue)
            {
                sCarrier = entidadBLL.SelectRazonSocialByIdEntidad(stPEPO.IdCarrier.Value);
            }

            if (stPEPO.IdOriginPort.HasValue)
            {
                // The objws variable is reused for both lookups, and each result's Value is read
                // into its own string before the next call replaces objws.
                objws = originDestinationBLL.GetOrigenDestino(stPEPO.IdOriginPort.Value);
                sOriginPort = objws.Value;
            }

            if (stPEPO.IdFreightPaidTo.HasValue)
            {
                objws = originDestinationBLL.GetOrigenDestino(stPEPO.IdFreightPaidTo.Value);
                sFreightPaidTo = objws.Value;
            }

            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", sh.TrackingNumber);
            // The link is built from the shipment's id and company id, not from the PEPO record.
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ShipmentTrafico(sh.IdShipmentTrafico, sh.IdCompany));
            replacements.Set("#CarrierNumber1#", sCarrier);
            replacements.Set("#BLHouse#", stPEPO.BLHouseGuide);
            replacements.Set("#BLMaster#", stPEPO.BLMasterGuide);
            replacements.Set("#ShippingPoint#", sOriginPort);
            replacements.Set("#FreightPaidUntil#", sFreightPaidTo);
            replacements.Set("#LineAirline#", stPEPO.Linea1);
            replacements.Set("#TractorShipPlane#", stPEPO.Linea2);
        }
    }
}
