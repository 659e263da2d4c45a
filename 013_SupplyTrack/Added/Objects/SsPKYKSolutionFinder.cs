// Written for the build: no first-commit file holds SsPKYKSolutionFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SsPKYKSolutionFinder
    {
        public string Culture { get; set; }
        public int IDCaseProcess { get; set; }
        public int IDCaseProcessSolution { get; set; }
    }
}
