// Written for the build: no first-commit file holds FacturaOrdenServicio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds an invoice, its order, a part and a service together with amounts. No member computes
    /// anything, so Total, Tax and TotalServCurrency hold only what the caller stores and are not
    /// kept in step with Quantity, PrecioUnitario, ExchangeRate or CurrencyConversion.
    /// </summary>
    [Serializable]
    public class FacturaOrdenServicio
    {
        public decimal Amount { get; set; }
        public decimal CantidadUMC { get; set; }
        public string Culture { get; set; }
        public decimal CurrencyConversion { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// The ids from IdAnexo through IdTax start at -1. IdSupplier, declared further down, has
        /// no initializer and starts at 0, so a test against -1 does not catch an unset IdSupplier.
        /// </summary>
        public int IdAnexo { get; set; } = -1;
        public int IdContract { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdInvoiceDetailService { get; set; } = -1;
        public int IdOrder { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdService { get; set; } = -1;
        public int IdTax { get; set; } = -1;
        public int Item { get; set; }
        public string Observaciones { get; set; }
        public decimal PendingQuantity { get; set; }
        public decimal Quantity { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public decimal TotalServCurrency { get; set; }
        /// <summary>
        /// Date is a non-nullable DateTime, so an instance never given a date holds
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime Date { get; set; }
        public string Description { get; set; }
        public int IdSupplier { get; set; }
        public string NumeroParteCompania { get; set; }
        public string OrderNumber { get; set; }
        public decimal PrecioUnitario { get; set; }
    }
}
