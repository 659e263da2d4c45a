// Written for the build: no first-commit file holds ErroresCentrales; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ErroresCentrales
    {
        public List<SupplyTrack.Objects.ErrorCentral> ErrorCentral { get; set; }
        public List<SupplyTrack.Objects.ErrorDeArchivo> ErrorDeArchivo { get; set; }
        public List<string> ErrorFatal { get; set; }
    }
}
