/*
 * Supplies the placeholder values for a goods-received notification about one PDADF record of a
 * shipment. GetDocumentIdentifier exposes the shipment id, or null when it is unset.
 * FillReplacements uses the current login to load the user, the shipment, the PDADF record chosen
 * by idShipmentTraficoPDADF and the port entry that record points to. It then sets the user name,
 * tracking number, entry and cargo order numbers with their links, the receiver and the receipt
 * date. Both ids must be assigned before FillReplacements runs.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using System.Web;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class GoodsReceived : BusinessEventRuntime
    {
        /// <summary>
        /// A null value makes GetDocumentIdentifier return null, but FillReplacements reads .Value
        /// without a check, so it must be set first.
        /// </summary>
        public Int32? IdShipmentTrafico;
        /// <summary>
        /// This is not nullable, so it stays 0 when never assigned, and that 0 is passed to the
        /// PDADF lookup.
        /// </summary>
        public int idShipmentTraficoPDADF;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico.HasValue)
                return new DocumentIdentifier() { IdShipmentTrafico = IdShipmentTrafico.Value };
            return null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            LoginInfo LogIn = GetLoginInfo();
            ShipmentTraficoBLL TraficoBLL = new ShipmentTraficoBLL(LogIn);
            ShipmentTraficoPDADFBLL PDADFBLL = new ShipmentTraficoPDADFBLL(LogIn);
            ShipmentTraficoPDADF PDADF = new ShipmentTraficoPDADF();
            PortEntryBLL PortEntryBLL = new PortEntryBLL(LogIn);
            PortEntry PortEntry = new PortEntry();
            UserBLL BLL = new UserBLL(LogIn);
            User usuario = new User();
            usuario = BLL.Select(LogIn.Login);
            ShipmentTrafico shipment = TraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            PDADF = PDADFBLL.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idShipmentTraficoPDADF);
            // The port entry is found through the PDADF record's IdPortEntry, not through the
            // shipment, so it matches the received record.
            PortEntry = PortEntryBLL.SelectPortEntryById(PDADF.IdPortEntry);

            replacements.Set("#UserName#", usuario.Name);
            replacements.Set("#DocumentNumber#", shipment.TrackingNumber);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ShipmentTrafico(shipment.IdShipmentTrafico, shipment.IdCompany));
            replacements.Set("#EntryNumber#", PDADF.PortEntry);
            // The entry link reads PortEntry.IdShipmentTrafico.Value, so the loaded port entry
            // must carry a shipment id.
            replacements.Set("#EntryURL#", SupplyTrack.Tools.Urls.Brimelor_PortEntry(PortEntry.IdPortEntry, shipment.OperationType, shipment.IdCompany, PortEntry.IdShipmentTrafico.Value));
            replacements.Set("#CargoOrderNumber#", PDADF.CargoOrder);
            // An OperationType of 'I' passes "1" to the cargo order link, and any other character
            // passes "2".
            replacements.Set("#CargoOrderURL#", SupplyTrack.Tools.Urls.Brimelor_CargoOrder(PDADF.IdCargoOrder, shipment.IdCompany, shipment.OperationType == 'I' ? "1" : "2"));
            replacements.Set("#ReceivedBy#", PDADF.ReceivedBy != null ? PDADF.ReceivedBy : string.Empty);
            // The date part comes from ToShortDateString and the time from a 24-hour "HH:mm"
            // pattern, so 2:05 PM prints as 14:05. A missing receipt date gives an empty string.
            replacements.Set("#ReceivedDate#", PDADF.ReceiptDate.HasValue ? PDADF.ReceiptDate.Value.ToShortDateString() + " " + PDADF.ReceiptDate.Value.ToString("HH:mm") : string.Empty);
        }
    }
}
