// Written for the build: no first-commit file holds NumberERPFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NumberERPFinder
    {
        public int IdCompany { get; set; } = -1;
        public string NumberCompany { get; set; }
        public string NumberInERP { get; set; }
        public string NumberLocation { get; set; }
    }
}
