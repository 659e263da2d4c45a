// Written for the build: no first-commit file holds ErrorImpuestos; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ErrorImpuestos
    {
        public int NoDeLinea { get; set; }
        public string NoDePedimento { get; set; }
        public int NoErrCin { get; set; }
        public string tipo { get; set; }
        public string Value { get; set; }
    }
}
