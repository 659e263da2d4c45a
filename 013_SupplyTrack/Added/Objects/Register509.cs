// Written for the build: no first-commit file holds Register509; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register509
    {
        public string Aduana { get; set; }
        public string CodigoAduana { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public decimal Tasa { get; set; }
        public string TipoTasa { get; set; }
    }
}
