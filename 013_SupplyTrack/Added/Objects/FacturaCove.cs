// Written for the build: no first-commit file holds FacturaCove; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaCove
    {
        public int certificadoOrigen { get; set; }
        public string numeroExportadorAutorizado { get; set; }
        public int subdivision { get; set; }
    }
}
