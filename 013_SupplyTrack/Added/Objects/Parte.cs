// Written for the build: no first-commit file holds Parte; its members are the ones its callers use.
// A Parte is a ParteModelo (MaterialGroupTarifaBLL: ParteModelo o = new Parte()); it adds the members ParteModelo lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Parte : ParteModelo
    {
        public string FraccionMX { get; set; }
        public string NumeroProveedor { get; set; }
        public string ServiceNumber { get; set; }
        public string NumeroParteProveedor { get; set; }
    }
}
