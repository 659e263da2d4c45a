/*
 * Fills the message placeholders for the event raised when a shipment's POPD record is created.
 * The record is located through the shipment id, not through a POPD id of its own.
 * GetDocumentIdentifier ties the event to that shipment, or to nothing when no id is set.
 * FillReplacements first loads the current user, the shipment and its POPD record. It then looks
 * up the transport type and the destination port only when the record has them, and finally writes
 * one value per placeholder token.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Events;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
	/// <summary>
	/// Descripción breve de POPDCreated
	/// </summary>
	public class POPDCreated : BusinessEventRuntime
	{
		#region Attributes
    /// <summary>
    /// Shipment the POPD record belongs to. FillReplacements reads .Value, so it must be set before
    /// that call or an InvalidOperationException is thrown.
    /// </summary>
    public int? IdShipmentTrafico;
    public int idShipmentTraficoPOPD;
		#endregion Attributes

		#region Methods Public
		public override DocumentIdentifier GetDocumentIdentifier()
		{
			// Without a shipment id the event is tied to no document.
			if(IdShipmentTrafico.HasValue==false) return null;
			return new DocumentIdentifier{IdShipmentTrafico = IdShipmentTrafico.Value};
		}	

		public override void FillReplacements(ReplacementValues replacements,IList<Replacement> required)
		{
			LoginInfo li = GetLoginInfo();
			OriginDestinationBLL OriginDestination = new OriginDestinationBLL(li);
			ObjectWS evObjectWS = new ObjectWS();
			ShipmentTraficoBLL ShipmentTraficoBLL = new ShipmentTraficoBLL(li);
			ShipmentTraficoPOPDBLL ShipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(li);
			ShipmentTraficoPOPD ShipmentTraficoPOPD = new ShipmentTraficoPOPD();
			ShipmentTransportTypeBLL ShipmentTransportTypeBLL = new ShipmentTransportTypeBLL(li);
			ShipmentTransportType ShipmentTransportType = new ShipmentTransportType();
			UserBLL UserBLL = new UserBLL(li);
			User user = new User();

			// The user comes from the login of the current session, and its name fills #UserName#.
			user = UserBLL.Select(li.Login);

			// These start empty so their placeholders are still set, as blanks, when the optional
			// lookups below are skipped.
			string DestArrivalPort = string.Empty;
			string TransportType = string.Empty;

			ShipmentTrafico shipment = ShipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
			// The POPD record is looked up by shipment id, so it is the one attached to this
			// shipment.
			ShipmentTraficoPOPD = ShipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);
            if (ShipmentTraficoPOPD.IdShipmentTransportType.HasValue)
			{
				// The culture comes from the session before the lookup, so the description is read
				// for that culture.
				ShipmentTransportType.Culture = li.Culture;
                ShipmentTransportType.IdShipmentTransportType = ShipmentTraficoPOPD.IdShipmentTransportType.Value;
				TransportType = ShipmentTransportTypeBLL.SelectShipmentTransportTypeById(ShipmentTransportType).Description;
			}

			if(ShipmentTraficoPOPD.IdDestinationPort.HasValue)
			{
                // The destination port id is resolved to a display value through the
                // origin/destination lookup.
                evObjectWS = OriginDestination.GetOrigenDestino(ShipmentTraficoPOPD.IdDestinationPort.Value);
				DestArrivalPort = evObjectWS.Value;
			}

			replacements.Set("#UserName#", user.Name);
			replacements.Set("#DocumentNumber#", shipment.TrackingNumber);
			replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipment.IdShipmentTrafico,shipment.IdCompany));
			// Dates are written as the short date plus a 24-hour "HH:mm" time, or as an empty
			// string when the value is null; the same pattern is used for the arrival and
			// departure dates.
			replacements.Set("#ETA#", (ShipmentTraficoPOPD.ETA.HasValue ? (ShipmentTraficoPOPD.ETA.Value.ToShortDateString() + " " + ShipmentTraficoPOPD.ETA.Value.ToString("HH:mm")) : string.Empty));
			replacements.Set("#ArrivalDate#", (ShipmentTraficoPOPD.DateArrivalPort.HasValue ? (ShipmentTraficoPOPD.DateArrivalPort.Value.ToShortDateString() + " " + ShipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm")) : string.Empty));
			replacements.Set("#TransportType#",TransportType);
			replacements.Set("#DestArrivalPort#",DestArrivalPort);
			replacements.Set("#DepartureDate#", (ShipmentTraficoPOPD.DepartureDate.HasValue ? (ShipmentTraficoPOPD.DepartureDate.Value.ToShortDateString() + " " + ShipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm")) : string.Empty));
			// Linea1 fills #LineAirline# and Linea2 fills #TractorShipPlane#.
			replacements.Set("#LineAirline#",ShipmentTraficoPOPD.Linea1);
			replacements.Set("#TractorShipPlane#",ShipmentTraficoPOPD.Linea2);
		}
		#endregion
	}
}
