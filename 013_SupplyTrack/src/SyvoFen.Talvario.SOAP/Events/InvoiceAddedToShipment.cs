/*
 * Fills the message placeholders for the event raised when an invoice is attached to a shipment.
 * GetDocumentIdentifier ties the event to the shipment. FillReplacements needs both ids. It loads
 * the shipment, then the invoice-to-shipment link record, and through that link the invoice
 * itself, so the message can show and link to both documents.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Events;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Descripción breve de InvoiceAddedToShipment
    /// </summary>
    public class InvoiceAddedToShipment : BusinessEventRuntime
    {
        #region Attributes

        /// <summary>
        /// Shipment the invoice was added to. When it is null, no document is identified, and
        /// FillReplacements throws on .Value.
        /// </summary>
        public int? IdShipmentTrafico;
        /// <summary>
        /// Id of the invoice-to-shipment link record, not of the invoice. The invoice id is read
        /// from that record.
        /// </summary>
        public int idInvoiceMerchandiseTrafico;

        #endregion

        #region Methods Public

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico.HasValue == false) return null;
            return new DocumentIdentifier {IdShipmentTrafico = IdShipmentTrafico.Value};
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            ShipmentTraficoBLL shipBLL = new ShipmentTraficoBLL(li);
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(li);
            InvoiceXShipmentTraficoBLL InvShipBLL = new InvoiceXShipmentTraficoBLL(li);
            InvoiceXShipmentTrafico invShip = new InvoiceXShipmentTrafico();
            UserBLL UserBLL = new UserBLL(li);

            User user = new User();
            user = UserBLL.Select(li.Login);

            ShipmentTrafico ship = shipBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            // Two-step lookup: the link record gives IdInvoice, and that id loads the purchase
            // invoice.
            invShip = InvShipBLL.SelectInvoiceXShipmentTraficoById(idInvoiceMerchandiseTrafico);
            FacturaCompra invoice = invoiceBLL.Select(invShip.IdInvoice);

            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", ship.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(ship.IdShipmentTrafico, ship.IdCompany));
            replacements.Set("#InvoiceNumber#", invoice.NumeroFactura);
            // The invoice link is built from the invoice's own id and company, not from the
            // shipment's.
            replacements.Set("#InvoiceURL#", Urls.Brimelor_ViewInvoice(invoice.IdFactura, invoice.IdCompania));
        }

        #endregion
    }
}
