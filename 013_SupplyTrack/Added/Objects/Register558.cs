// Written for the build: no first-commit file holds Register558; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register558
    {
        public string Aduana { get; set; }
        public string Fraccion { get; set; }
        public int IdPartida { get; set; } = -1;
        public string NumeroPartida { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string Observaciones { get; set; }
        public string Secuencia { get; set; }
    }
}
