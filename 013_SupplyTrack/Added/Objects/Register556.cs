// Written for the build: no first-commit file holds Register556; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register556
    {
        public string Aduana { get; set; }
        public string ClaveContribucion { get; set; }
        public string Fraccion { get; set; }
        public int IdPartida { get; set; } = -1;
        public string NumeroPartida { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public decimal Tasa { get; set; }
        public string TipoTasa { get; set; }
    }
}
