// Written for the build: no first-commit file holds TipoCambio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TipoCambio
    {
        public bool? Current { get; set; }
        public DateTime? FechaFinal { get; set; }
        public DateTime? FechaInicial { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdMonedaDestino { get; set; } = -1;
        public int IdMonedaOrigen { get; set; } = -1;
        public int IdTipoCambio { get; set; } = -1;
        public decimal TipoDeCambio { get; set; }
    }
}
