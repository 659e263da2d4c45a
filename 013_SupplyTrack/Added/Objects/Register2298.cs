// Written for the build: no first-commit file holds Register2298; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register2298
    {
        public string CURP { get; set; }
        public string Patente { get; set; }
        public string RFC { get; set; }
    }
}
