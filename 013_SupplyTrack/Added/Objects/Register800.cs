// Written for the build: no first-commit file holds Register800; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register800
    {
        public string Aduana { get; set; }
        public string FIEL { get; set; }
        public string NoCertificado { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string Patente { get; set; }
        public string RFC { get; set; }
        public string Tipo { get; set; }
    }
}
