// Written for the build: no first-commit file holds FacturasLogRK; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturasLogRK
    {
        public int IdFactura { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public string Login { get; set; }
    }
}
