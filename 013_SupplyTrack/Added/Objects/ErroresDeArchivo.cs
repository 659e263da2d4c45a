// Written for the build: no first-commit file holds ErroresDeArchivo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ErroresDeArchivo
    {
        public List<SupplyTrack.Objects.ErrorDeArchivo> ErrorDeArchivo { get; set; }
    }
}
