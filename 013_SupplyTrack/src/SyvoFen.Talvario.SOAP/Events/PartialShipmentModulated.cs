/*
 * Fills the message placeholders for the event raised on a partial shipment. The event is keyed
 * only by the partial shipment id. FillReplacements loads that record and sets only the document
 * number and link, with no user name.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Events;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Descripción breve de PartialShipmentModulated
    /// </summary>
    public class PartialShipmentModulated : BusinessEventRuntime
    {
        #region Attributes

        /// <summary>
        /// When it is null, GetDocumentIdentifier returns null and FillReplacements throws on
        /// .Value.
        /// </summary>
        public int? IdPartialShipment;

        #endregion

        #region Methods Public

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPartialShipment.HasValue == false) return null;
            return new DocumentIdentifier { IdPartialShipment = IdPartialShipment.Value };
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            PartialShipmentBLL partialBLL = new PartialShipmentBLL(li);
            // One lookup supplies both placeholders below.
            PartialShipment partial = partialBLL.Select(IdPartialShipment.Value);

            replacements.Set("#DocumentNumber#", partial.ShipmentNumber);
            // The link uses the record's own id and company.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewPartialShipment(partial.IdPartialShipment, partial.IdCompania));
        }

        #endregion
    }
}
