// Written for the build: no first-commit file holds FacturaDetalleOrdenDetalle; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaDetalleOrdenDetalle
    {
        public decimal Cantidad { get; set; }
        public decimal CantidadEmbarcadaUMP { get; set; }
        public DateTime FechaAplicacion { get; set; }
        public int IdDetalleFactura { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public int IdOrdenCompra { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
    }
}
