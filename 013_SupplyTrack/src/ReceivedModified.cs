/*
 * Fills the placeholder tokens of a business-event message with a shipment's PDADF receipt data.
 * FillReplacements needs two ids set beforehand: IdShipmentTrafico selects the shipment, and
 * idShipmentTraficoPDADF selects the PDADF record, whose IdPortEntry then selects the port entry.
 * The shipment, the record and the entry together supply the document, entry and cargo-order
 * numbers and links, plus the receipt details.
 */
using System.Collections;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Events;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ReceivedModified : BusinessEventRuntime
    {
        public int? IdShipmentTrafico;
        /// <summary>
        /// This defaults to 0 and is passed straight to the PDADF lookup, so it must be set to a
        /// real id before FillReplacements runs.
        /// </summary>
        public int idShipmentTraficoPDADF = 0;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico != null)
            {
                DocumentIdentifier d = new DocumentIdentifier();
                d.IdShipmentTrafico = IdShipmentTrafico;
                return d;
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo con = GetLoginInfo();
            ShipmentTraficoBLL shbll = new ShipmentTraficoBLL(con);
            ShipmentTraficoPDADFBLL stBLL = new ShipmentTraficoPDADFBLL(con);
            ShipmentTraficoPDADF stPDADF = new ShipmentTraficoPDADF();
            var entryBLL = new SupplyTrack.BLL.PortEntryBLL(con);
            var entry = new SupplyTrack.Objects.PortEntry();

            var userBLL = new SupplyTrack.BLL.UserBLL(con);
            var user = new SupplyTrack.Objects.User();
            user = userBLL.Select(con.Login);

            ShipmentTrafico sh = shbll.SelectShipmentByID(IdShipmentTrafico.Value);
            // Fetched by its own id rather than by the shipment id, so nothing here checks that
            // the record belongs to the shipment.
            stPDADF = stBLL.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idShipmentTraficoPDADF);
            entry = entryBLL.SelectPortEntryById(stPDADF.IdPortEntry);


            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", sh.TrackingNumber);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ShipmentTrafico(sh.IdShipmentTrafico, sh.IdCompany));
            replacements.Set("#EntryNumber#", stPDADF.PortEntry);
            // entry.IdShipmentTrafico.Value throws InvalidOperationException when the port entry
            // has no shipment id.
            replacements.Set("#EntryURL#", SupplyTrack.Tools.Urls.Brimelor_PortEntry(entry.IdPortEntry, sh.OperationType, sh.IdCompany, entry.IdShipmentTrafico.Value));
            replacements.Set("#CargoOrderNumber#", stPDADF.CargoOrder);
            // An operation type of 'I' passes "1" to the link builder, and any other type passes
            // "2".
            replacements.Set("#CargoOrderURL#", SupplyTrack.Tools.Urls.Brimelor_CargoOrder(stPDADF.IdCargoOrder, sh.IdCompany, sh.OperationType == 'I' ? "1" : "2"));
            // A null ReceivedBy becomes an empty string, so the token never holds null.
            replacements.Set("#ReceivedBy#", stPDADF.ReceivedBy != null ? stPDADF.ReceivedBy : string.Empty);
            // A missing receipt date gives an empty string. Otherwise the value is the culture's
            // short date, a space, and the time in 24-hour HH:mm form.
            replacements.Set("#ReceivedDate#", stPDADF.ReceiptDate.HasValue ? stPDADF.ReceiptDate.Value.ToShortDateString() + " " + stPDADF.ReceiptDate.Value.ToString("HH:mm") : string.Empty);
        }      
    }
}
