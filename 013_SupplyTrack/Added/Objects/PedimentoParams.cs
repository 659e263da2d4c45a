// Written for the build: no first-commit file holds PedimentoParams; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PedimentoParams
    {
        public bool GroupPartidas { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdPaisOperacion { get; set; } = -1;
        public int? IdPrepedimento { get; set; }
        public bool IncludeIdentifiers { get; set; }
        public bool IncludeNotes { get; set; }
        public bool IncludePermissions { get; set; }
        public float TipoCambio { get; set; }
    }
}
