// Written for the build: no first-commit file holds CarrierOrderClosed; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CarrierOrderClosed
    {
        public string Culture { get; set; }
        public int? IdCarrier { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public System.DateTime ExpirationCarrier { get; set; }
        public int IdInvoiceDetail { get; set; }
        public int IdTransportDocument { get; set; }
        public string TransportDocument { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int IdDestination { get; set; }
        public int IdOrder { get; set; }
        public int IdSupplier { get; set; }
        // shown by Pag_CarrierRelease's closed orders: the invoice's and the order's number, its supplier's and destination's names, an invoice line's part
        public string InvoiceNumber { get; set; }
        public string OrderNumber { get; set; }
        public string Supplier { get; set; }
        public string Destination { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
    }
}
