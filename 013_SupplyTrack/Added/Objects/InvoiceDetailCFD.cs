// Written for the build: no first-commit file holds InvoiceDetailCFD; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Six Id properties start at -1, but IdInvoiceDetail has no initializer and starts at 0, so
    /// the two kinds of unset value differ.
    /// </summary>
    [Serializable]
    public class InvoiceDetailCFD
    {
        public string Description { get; set; }
        public int IdDetalleFactura { get; set; } = -1;
        public int IdInvoiceCFD { get; set; } = -1;
        public int IdInvoiceDetailCFD { get; set; } = -1;
        public int IdInvoiceDetailService { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public decimal Importe { get; set; }
        public int Item { get; set; }
        public bool LinkedToPOItem { get; set; }
        public string NoIdentificacion { get; set; }
        public string NoOrden { get; set; }
        /// <summary>
        /// Quantity, UnitValue, Importe and Tax are separate decimals. For example, Quantity 3 and
        /// UnitValue 2.50 do not set Importe to 7.50; a caller must store that value.
        /// </summary>
        public decimal Quantity { get; set; }
        public bool RelatedToPart { get; set; }
        public bool Service { get; set; }
        public decimal Tax { get; set; }
        public string TempPOItem { get; set; }
        public string UMC { get; set; }
        public string Unidad { get; set; }
        public decimal UnitValue { get; set; }
        public int IdInvoiceDetail { get; set; }
        public string Part { get; set; }
        /// <summary>
        /// lstOrders is the only list here and is created on construction, so a new instance never
        /// holds null and callers can add to it directly. A caller may still assign null later.
        /// </summary>
        public List<InvoiceXPurchaseOrder> lstOrders { get; set; } = new List<InvoiceXPurchaseOrder>();
    }
}
