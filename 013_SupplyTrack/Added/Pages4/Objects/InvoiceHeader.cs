// Written for the build: the sales-invoice header the page sends from the browser to
// Pag_AddSaleInvoice.HasHeaderModifications (src/SupplyTrack.WEB/Forms/Pag_AddSaleInvoice.aspx.cs), which compares it with
// the header saved (FacturaVenta). Each member has the type of the FacturaVenta member it is compared with; the dates
// come as the user typed them (dd/MM/yyyy in es-MX, MM/dd/yyyy otherwise), the carrier as the id's text.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InvoiceHeader
    {
        public int IdInvoice { get; set; }
        public string InvoiceNumber { get; set; }
        public string InvoiceDate { get; set; }
        public string EstimatedPaymentDate { get; set; }
        public int IdCustomer { get; set; }
        public int IdCustomerLoc { get; set; }
        public int IdSupplier { get; set; }
        public int IdSupplierLoc { get; set; }
        public int IdDestinationLoc { get; set; }
        public string Buyer { get; set; }
        public int IdTermPayment { get; set; }
        public int Incoterm { get; set; }
        public int IdCurrency { get; set; }
        public decimal CurrencyConversion { get; set; }
        public decimal ExchangeRate { get; set; }
        public bool Active { get; set; }
        public decimal Advances { get; set; }
        public string IdCarrier { get; set; }
        public string eDoc { get; set; }
        public string ControlNumber { get; set; }
    }
}
