// Written for the build: no first-commit file holds Register503; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register503
    {
        public string Aduana { get; set; }
        public string Guia { get; set; }
        public string IdentificadorGuia { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
    }
}
