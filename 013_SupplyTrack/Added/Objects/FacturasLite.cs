// Written for the build: no first-commit file holds FacturasLite; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturasLite
    {
        public bool Compra { get; set; }
        public string Cultura { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdShipmentTrafico { get; set; } = -1;
        public string IndicadorEstado { get; set; }
        public string NumeroFactura { get; set; }
        public string Value { get; set; }
    }
}
