/*
 * Describes a business event for a shipment and fills its placeholders from four sources: the
 * shipment, one ShipmentTraficoPDADF record, that record's port entry, and the current user.
 * GetDocumentIdentifier needs only IdShipmentTrafico. FillReplacements needs both ids;
 * idShipmentTraficoPDADF is a plain int, so an unset value reaches the lookup as 0.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class SIAdded : BusinessEventRuntime
    {
        public Int32? IdShipmentTrafico;
        public Int32 idShipmentTraficoPDADF;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdShipmentTrafico.HasValue
                ?
                    new DocumentIdentifier
                    {
                        IdShipmentTrafico = IdShipmentTrafico.Value
                    }
                : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            ShipmentTraficoBLL boShipment = new ShipmentTraficoBLL(loginInfo);
            ShipmentTraficoPDADFBLL boShipmentTraficoPDADF = new ShipmentTraficoPDADFBLL(loginInfo);
            ShipmentTraficoPDADF shipmentTraficoPDADF = new ShipmentTraficoPDADF();
            PortEntryBLL boPortEntry = new PortEntryBLL(loginInfo);
            PortEntry portEntry = new PortEntry();
            UserBLL boUser = new UserBLL(loginInfo);
            User user = new User();
            // The user is found by the session's login and supplies the name for #UserName#.
            user = boUser.Select(loginInfo.Login);

            ShipmentTrafico shipment = boShipment.SelectShipmentByID(IdShipmentTrafico.Value);

            shipmentTraficoPDADF = boShipmentTraficoPDADF.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idShipmentTraficoPDADF);
            // The port entry is reached through the id stored on the PDADF record, so that record
            // must be loaded first.
            portEntry = boPortEntry.SelectPortEntryById(shipmentTraficoPDADF.IdPortEntry);

            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", shipment.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipment.IdShipmentTrafico, shipment.IdCompany));
            replacements.Set("#EntryNumber#", shipmentTraficoPDADF.PortEntry);
            // The entry link reads IdShipmentTrafico.Value from the port entry itself, so that id
            // must be set on it.
            replacements.Set("#EntryURL#", Urls.Brimelor_PortEntry(portEntry.IdPortEntry, shipment.OperationType, shipment.IdCompany, portEntry.IdShipmentTrafico.Value));
            replacements.Set("#CargoOrderNumber#", shipmentTraficoPDADF.CargoOrder);
            // Operation type 'I' is sent as "1"; any other character, for example 'E', is sent as
            // "2".
            replacements.Set("#CargoOrderURL#", Urls.Brimelor_CargoOrder(shipmentTraficoPDADF.IdCargoOrder, shipment.IdCompany, shipment.OperationType == 'I' ? "1" : "2"));
            // A null SpecialInstructions becomes an empty string, so #SI# is always set.
            replacements.Set("#SI#", shipmentTraficoPDADF.SpecialInstructions != null ? shipmentTraficoPDADF.SpecialInstructions : string.Empty);
        }
    }
}
