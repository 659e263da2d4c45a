// Written for the build: no first-commit file holds MVPrecioPorPagar; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVPrecioPorPagar
    {
        public string Especifique { get; set; }
        public DateTime FechaPago { get; set; }
        public int IdTipoMoneda { get; set; } = -1;
        public int IdTipoPago { get; set; } = -1;
        public string SituacionNoFechaPago { get; set; }
        public decimal TipoCambio { get; set; }
        public decimal? Total { get; set; }
        public int IdMVInformacionCove { get; set; }
    }
}
