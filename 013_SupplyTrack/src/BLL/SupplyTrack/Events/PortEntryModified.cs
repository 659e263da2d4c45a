/*
 * Supplies the values for a port entry modified notification. GetDocumentIdentifier ties the event
 * to the port entry in idPortEntry. FillReplacements loads the logged-in user, that port entry and
 * the shipment it belongs to, then fills the user name, document and entry numbers, and the
 * shipment, entry and report links.
 */
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Clase para obtener la informacion del evento Port Entry Modified.
    /// </summary>
    public class PortEntryModified : BusinessEventRuntime
    {
        /// <summary>
        /// Port entry the event refers to. FillReplacements reads its Value, so it must be set
        /// before the placeholders are filled.
        /// </summary>
        public int? idPortEntry;

        /// <summary>
        /// Returns an identifier that carries only the port entry id, or null when no id is set.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (idPortEntry != null)
            {
                return new DocumentIdentifier
                {
                    IdPortEntry = idPortEntry.Value
                };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(loginInfo);
            ShipmentTrafico Ship = new ShipmentTrafico();
            PortEntryBLL portEntryBLL = new PortEntryBLL(loginInfo);
            PortEntry portEntry = new PortEntry();

            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            user = userBLL.Select(loginInfo.Login);
            portEntry = portEntryBLL.SelectPortEntryById(idPortEntry.Value);
            // The shipment is reached through the port entry's IdShipmentTrafico, so the port
            // entry lookup has to run first and must return an entry that has a shipment id.
            Ship = shipmentTraficoBLL.SelectShipmentByID(portEntry.IdShipmentTrafico.Value);
            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", Ship.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(Ship.IdShipmentTrafico, Ship.IdCompany));
            replacements.Set("#EntryNumber#", portEntry.Number);
            replacements.Set("#EntryURL#", Urls.Brimelor_PortEntry(portEntry.IdPortEntry, Ship.OperationType, portEntry.IdCompany,portEntry.IdShipmentTrafico.Value ));
            replacements.Set("#ReportURL#", Urls.Brimelor_PortEntryReport(portEntry.IdPortEntry, portEntry.IdCompany));

        }
    }
}
