// Written for the build: no first-commit file holds NumeroPedimentoDML; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NumeroPedimentoDML
    {
        public int? IdCustoms { get; set; }
        public int IdPatente { get; set; } = -1;
        public string NumeroPedimento { get; set; }
        public bool Used { get; set; }
    }
}
