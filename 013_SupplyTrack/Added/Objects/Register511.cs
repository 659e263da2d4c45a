// Written for the build: no first-commit file holds Register511; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register511
    {
        public string Aduana { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string Observaciones { get; set; }
        public string Secuencia { get; set; }
    }
}
