// Written for the build: no first-commit file holds SsPKYKProcessFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SsPKYKProcessFinder
    {
        public string Culture { get; set; }
        public int IDCase { get; set; }
        public int IDCaseProcess { get; set; }
        public int IDException { get; set; }
    }
}
