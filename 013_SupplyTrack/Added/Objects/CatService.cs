// Written for the build: no first-commit file holds CatService; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatService : Catalog
    {
        public string AnnexType { get; set; }
        public IList<SupplyTrack.Objects.CatDocument> Documents { get; set; }
        public int IdAnnex { get; set; } = -1;
        public string ServiceNumber { get; set; }
        public bool Active { get; set; }
        public int Classification { get; set; }
        public int IdCompany { get; set; }
        public int IdTransportMode { get; set; }
    }
}
