// Written for the build: no first-commit file holds CriterioEvaluacion; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CriterioEvaluacion
    {
        // the fields Pag_AddCauses binds its criteria list to (DataValueField, DataTextField)
        public int IdCriterioEvaluacion { get; set; }
        public string Description { get; set; }
    }
}
