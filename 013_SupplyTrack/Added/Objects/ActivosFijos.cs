// Written for the build: no first-commit file holds ActivosFijos; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ActivosFijos
    {
        public string Culture { get; set; }
        public int IdCompania { get; set; } = -1;
        public string Value { get; set; }
        public int? IdFactura { get; set; }
        public int IdDetalleFactura { get; set; }
    }
}
