// Written for the build: no first-commit file holds FactorMonedaMisavo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FactorMonedaMisavo
    {
        public string dSerieDolares { get; set; }
        public DateTime? FechaInicial { get; set; }
        public int idCurrency { get; set; }
        public decimal TipoCambio { get; set; }
    }
}
