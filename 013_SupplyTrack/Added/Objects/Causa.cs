// Written for the build: no first-commit file holds Causa; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Causa
    {
        public string Culture { get; set; }
        public string CultureCausa { get; set; }
        public string Description { get; set; }
        public int IdCausa { get; set; } = -1;
        public int IdCausaLng { get; set; } = -1;
        public int IdCriterioEvaluacion { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public bool IsDefault { get; set; }
        public string Name { get; set; }
        public string IdModule { get; set; }
        public bool Activo { get; set; }
    }
}
