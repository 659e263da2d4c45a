// Written for the build: no first-commit file holds Register557; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register557
    {
        public string Aduana { get; set; }
        public string CodigoAduana { get; set; }
        public string FormaPago { get; set; }
        public string Fraccion { get; set; }
        public int IdPartida { get; set; } = -1;
        public string Importe { get; set; }
        public string NumeroPartida { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string Secuencia { get; set; }
        public decimal Totalizada { get; set; }
    }
}
