// Written for the build: no first-commit file holds MLDPrePackingList; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MLDPrePackingList : Generic
    {
        public bool Closed { get; set; }
        public DateTime CreationDate { get; set; }
        public int IdCompany { get; set; } = -1;
        [KeyProperty] public int IdPrePackingList { get; set; } = -1;
        public DateTime LastTransference { get; set; }
        public string PrePackingListNumber { get; set; }
    }
}
