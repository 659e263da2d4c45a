// Written for the build: no first-commit file holds Register506; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register506
    {
        public string Aduana { get; set; }
        public string Fecha { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string TipoFecha { get; set; }
    }
}
