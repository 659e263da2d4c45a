// Written for the build: no first-commit file holds Incrementable; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Incrementable
    {
        public string Descripcion { get; set; }
        public double FactorMoneda { get; set; }
        public string Factura { get; set; }
        public DateTime Fecha { get; set; }
        public int IdMoneda { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public int IdService { get; set; } = -1;
        public decimal Importe { get; set; }
        public char IncrementableType { get; set; }
    }
}
