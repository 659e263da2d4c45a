// Written for the build: no first-commit file holds Register553; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register553
    {
        public string Aduana { get; set; }
        public decimal CantidadUMTUMC { get; set; }
        public string Clave { get; set; }
        public string FirmaDescargo { get; set; }
        public string Fraccion { get; set; }
        public int IdPartida { get; set; } = -1;
        public string NumeroPartida { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string NumeroPermiso { get; set; }
        public decimal ValorComercialDolares { get; set; }
    }
}
