// Written for the build: no first-commit file holds GALDARIOStatusSATDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GALDARIOStatusSATDetail
    {
        public decimal Cantidad { get; set; }
        public string Factura { get; set; }
        public int IdGALDARIOEstatusSAT { get; set; } = -1;
        public int IdRemesa { get; set; } = -1;
        public int IdStatus { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public int Secuencia { get; set; }
        public decimal Valor { get; set; }
    }
}
