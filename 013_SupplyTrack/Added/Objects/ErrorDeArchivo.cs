// Written for the build: no first-commit file holds ErrorDeArchivo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ErrorDeArchivo
    {
        public string NoDePedimento { get; set; }
        public int NoErrCin { get; set; }
        public int NoLinea { get; set; }
        public string tipo { get; set; }
        public string Value { get; set; }
    }
}
