/*
 * Fills the message placeholders for the event raised when a port entry is created.
 * GetDocumentIdentifier keys the event by the port entry id. FillReplacements loads the current
 * user and the port entry, then loads the shipment through the entry's shipment id. It sets
 * placeholders for the shipment, for the entry and for the entry's report.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Events;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
	/// <summary>
	/// Descripción breve de PortEntryCreated
	/// </summary>
	public class PortEntryCreated : BusinessEventRuntime
	{
		#region Attributes
		/// <summary>
		/// Port entry the event refers to. It must be set before FillReplacements, which reads
		/// .Value.
		/// </summary>
		public int? idPortEntry;
		#endregion

		#region Methods Public
		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if(idPortEntry.HasValue==false) return null;
			return new DocumentIdentifier{IdPortEntry = idPortEntry.Value};
		}	

		public override void FillReplacements(ReplacementValues replacements,IList<Replacement> required)
		{
			LoginInfo li = GetLoginInfo();
			ShipmentTraficoBLL shipBLL = new ShipmentTraficoBLL(li);
			ShipmentTrafico ship = new ShipmentTrafico();
			PortEntryBLL portEntryBLL = new PortEntryBLL(li);
			PortEntry portEntry = new PortEntry();
			UserBLL UserBLL = new UserBLL(li);
			User user = new User();

			user = UserBLL.Select(li.Login);
			portEntry = portEntryBLL.SelectPortEntryById(idPortEntry.Value);
			// The shipment is reached only through the port entry, whose IdShipmentTrafico must
			// hold a value or .Value throws.
			ship = shipBLL.SelectShipmentByID(portEntry.IdShipmentTrafico.Value);


			replacements.Set("#UserName#",user.Name );
			replacements.Set("#DocumentNumber#", ship.TrackingNumber);
			replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(ship.IdShipmentTrafico,ship.IdCompany) );
			replacements.Set("#EntryNumber#",portEntry.Number);
			// The entry link mixes both records: the shipment's operation type with the entry's
			// id, company and shipment id.
			replacements.Set("#EntryURL#",Urls.Brimelor_PortEntry(portEntry.IdPortEntry, ship.OperationType, portEntry.IdCompany,portEntry.IdShipmentTrafico.Value) );
			// The report link needs only the entry id and its company.
			replacements.Set("#ReportURL#", Urls.Brimelor_PortEntryReport(portEntry.IdPortEntry, portEntry.IdCompany) );
		}
		#endregion
	}
}
