// Written for the build: no first-commit file holds CriterioEvaluacionFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CriterioEvaluacionFinder
    {
        public string Culture { get; set; }
    }
}
