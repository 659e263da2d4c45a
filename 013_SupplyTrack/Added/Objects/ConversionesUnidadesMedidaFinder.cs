// Written for the build: no first-commit file holds ConversionesUnidadesMedidaFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConversionesUnidadesMedidaFinder
    {
        public int IdCompania { get; set; } = -1;
        public int? IdCustomsBroker { get; set; } = -1;
        public int? IdPart { get; set; }
        public int IdParteProveedor { get; set; } = -1;
        public int IdSourceUnit { get; set; } = -1;
        public int IdTargetUnit { get; set; } = -1;
        public string UMC { get; set; }
        public string UMP { get; set; }
        public string Cultura { get; set; }
        public string Login { get; set; }
        public bool Active { get; set; }
    }
}
