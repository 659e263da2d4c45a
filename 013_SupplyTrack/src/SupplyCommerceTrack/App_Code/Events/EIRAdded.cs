/*
 * Supplies placeholder values for a notification that an EIR was added to a shipment's port-entry
 * record. GetDocumentIdentifier links the event to IdShipmentTrafico. FillReplacements loads the
 * shipment, the record chosen by idShipmentTraficoPDADF and that record's port entry. It then sets
 * the numbers and links for the shipment, entry and cargo order, plus the EIR number and date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class EIRAdded : BusinessEventRuntime
    {
        public int? IdShipmentTrafico;
        /// <summary>
        /// Identifies the record whose port entry, cargo order and EIR details are reported; both
        /// ids must be set before FillReplacements runs.
        /// </summary>
        public int idShipmentTraficoPDADF;
        

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico != null)
            {
                return new DocumentIdentifier
                {
                    IdShipmentTrafico = IdShipmentTrafico
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentTraficoPDADFBLL shipmentPDADFBLL = new ShipmentTraficoPDADFBLL(login);
            ShipmentTraficoPDADF shipmentPDADF = new ShipmentTraficoPDADF();

            PortEntryBLL portEntryBLL = new PortEntryBLL(login);
            PortEntry portEntry = new PortEntry();

            UserBLL userBLL = new UserBLL(login);
            User user = new User();

            user = userBLL.Select(login.Login);

            ShipmentTrafico shipmentTrafico = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            shipmentPDADF = shipmentPDADFBLL.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idShipmentTraficoPDADF);
            portEntry = portEntryBLL.SelectPortEntryById(shipmentPDADF.IdPortEntry);

            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", shipmentTrafico.TrackingNumber);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ShipmentTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.IdCompany));
            replacements.Set("#EntryNumber#", shipmentPDADF.PortEntry);
            // The entry link takes the port entry's own shipment id, so a port entry without one
            // makes .Value throw.
            replacements.Set("#EntryURL#", Tools.Urls.Brimelor_PortEntry(portEntry.IdPortEntry, shipmentTrafico.OperationType, shipmentTrafico.IdCompany, portEntry.IdShipmentTrafico.Value));
            replacements.Set("#CargoOrderNumber#", shipmentPDADF.CargoOrder);
            // The third argument is "1" for an 'I' operation and "2" for any other code.
            replacements.Set("#CargoOrderURL#", Tools.Urls.Brimelor_CargoOrder(shipmentPDADF.IdCargoOrder, shipmentTrafico.IdCompany, shipmentTrafico.OperationType=='I'?"1":"2"));
            // Casting to Object makes this a plain reference null test; a null EIR number becomes
            // an empty string, as does a missing EIR date on the next line.
            replacements.Set("#EIRNumber#", ((Object)shipmentPDADF.EIRNumber)!=null ? shipmentPDADF.EIRNumber : string.Empty);
            replacements.Set("#EIRDate#", shipmentPDADF.EIRDate.HasValue? shipmentPDADF.EIRDate.Value.ToShortDateString() + " " + shipmentPDADF.EIRDate.Value.ToString("HH:mm"): string.Empty);


        }
    }
}
