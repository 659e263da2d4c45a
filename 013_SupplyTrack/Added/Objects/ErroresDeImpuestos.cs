// Written for the build: no first-commit file holds ErroresDeImpuestos; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ErroresDeImpuestos
    {
        public List<SupplyTrack.Objects.ErrorImpuestos> ErrorImpuestos { get; set; }
    }
}
