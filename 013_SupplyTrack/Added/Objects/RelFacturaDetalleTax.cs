// Written for the build: no first-commit file holds RelFacturaDetalleTax; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelFacturaDetalleTax
    {
        public int IdDetalleFactura { get; set; } = -1;
        public int IdTax { get; set; } = -1;
        public decimal Importe { get; set; }
        public bool TipoDetalle { get; set; }
    }
}
