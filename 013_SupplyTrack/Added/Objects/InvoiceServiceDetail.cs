// Written for the build: no first-commit file holds InvoiceServiceDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// PurchaseInvoices, Receptions, Taxes and TPSInvoices have no initializer and are null on a
    /// new instance. Binary serialization requires FacturaCompra, Reception, Tax and TPSInvoice to
    /// be serializable as well.
    /// </summary>
    [Serializable]
    public class InvoiceServiceDetail
    {
        public decimal Amount { get; set; }
        public string Comments { get; set; }
        public bool Domestic { get; set; }
        public int IdAnnex { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int IdInsurance { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceServiceDetail { get; set; } = -1;
        public int IdService { get; set; } = -1;
        public int IdServiceInDocument { get; set; } = -1;
        public int IdServiceInPedimento { get; set; } = -1;
        public int Item { get; set; }
        public IList<SupplyTrack.Objects.FacturaCompra> PurchaseInvoices { get; set; }
        public decimal Quantity { get; set; }
        public List<SupplyTrack.Objects.Reception> Receptions { get; set; }
        /// <summary>
        /// Tax holds a single decimal beside the Taxes list, and nothing here keeps it equal to any
        /// sum over that list.
        /// </summary>
        public decimal Tax { get; set; }
        public IList<SupplyTrack.Objects.Tax> Taxes { get; set; }
        /// <summary>
        /// Amount, Quantity, UnitaryPrice, Total and TotalServiceCurrency are each stored as set.
        /// For example, Quantity 2 and UnitaryPrice 10 do not by themselves make Total 20.
        /// </summary>
        public decimal Total { get; set; }
        public decimal TotalServiceCurrency { get; set; }
        public List<SupplyTrack.Objects.TPSInvoice> TPSInvoices { get; set; }
        public decimal UnitaryPrice { get; set; }
        public string Buyer { get; set; }
        public string ContractDescription { get; set; }
        public decimal CurrencyConversion { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// IdContract starts at 0, while IdEntityByContract and the other Id fields start at -1, so
        /// an unset IdContract reads 0 rather than -1.
        /// </summary>
        public int IdContract { get; set; }
        public int IdEntityByContract { get; set; } = -1;
        public bool Own { get; set; }
    }
}
