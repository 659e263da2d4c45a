/*
 * Gives a business event about a port entry detail. Its document identifier is the port entry that
 * owns the detail, and its replacements describe the user, the shipment, the port entry and the
 * detail's damaged-material comments. FillReplacements reads detail, then port entry, then
 * shipment, so each lookup needs the id found by the one before it.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.Shared.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PortEntryDamaged : BusinessEventRuntime
    {
        // Parameters
        public int? idPortEntryDetail;

        /// <summary>
        /// A database read is needed here because only the detail id is stored. The owning port
        /// entry's id becomes the identifier, and null is returned when no detail id was set.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (idPortEntryDetail.HasValue)
            {
                PortEntry portEntry = new PortEntryDAL().SelectPortEntryByIdPortEntryDetail(idPortEntryDetail.Value);

                return new DocumentIdentifier
                {
                    IdPortEntry = portEntry.IdPortEntry
                };
            }

            return null;
        }

        /// <summary>
        /// Requires idPortEntryDetail to be set and the port entry to have a shipment id, because
        /// both are read with .Value.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            SupplyTrack.Objects.LoginInfo currentUser = GetLoginInfo();

            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(currentUser);
            ShipmentTrafico shipment = new ShipmentTrafico();

            PortEntryBLL portEntryBLL = new PortEntryBLL(currentUser);
            PortEntryDetailBLL portEntryDetailBLL = new PortEntryDetailBLL(currentUser);
            
            PortEntry portEntry = new PortEntry();
            PortEntryDetail portEntryDetail = new PortEntryDetail();
            
            UserBLL userBLL = new UserBLL(currentUser);
            User user = new SupplyTrack.Objects.User();

            user = userBLL.Select(currentUser.Login);
            portEntryDetail = portEntryDetailBLL.SelectPortEntryDetailById(idPortEntryDetail.Value);

            portEntry = portEntryBLL.SelectPortEntryById(portEntryDetail.IdPortEntry);

            //Set the shipment again cause the component
            //could bring a different company in case of have
            //operative reference
            shipment = shipmentTraficoBLL.SelectShipmentByID(portEntry.IdShipmentTrafico.Value);

            // User
            replacements.Set("#UserName#", user.Name);

            //Shipment
            replacements.Set("#DocumentNumber#", shipment.TrackingNumber);
            // The shipment link uses the shipment's own company, while the port entry links below
            // use the port entry's company.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipment.IdShipmentTrafico, shipment.IdCompany));

            //Port Entry
            replacements.Set("#EntryNumber#", portEntry.Number);
            // Builds the entry link from the shipment's operation type together with the port
            // entry's company and shipment id.
            replacements.Set("#EntryURL#", Urls.Brimelor_PortEntry(portEntry.IdPortEntry, shipment.OperationType, portEntry.IdCompany, portEntry.IdShipmentTrafico.Value));
            replacements.Set("#ReportURL#", Urls.Brimelor_PortEntryReport(portEntry.IdPortEntry, portEntry.IdCompany));
            replacements.Set("#Comments#", portEntryDetail.DamagedMaterialComments);
        }
    }
}
