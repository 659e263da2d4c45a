// Written for the build: no first-commit file holds PrePackingListDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PrePackingListDetail
    {
        public decimal CantidadsinEmpaque { get; set; }
        public decimal CantidadUMP { get; set; }
        public int IdDetalleOrden { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdPrePackingList { get; set; } = -1;
        public int IdPrePackingListDetail { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public decimal Quantity { get; set; }
    }
}
