// Written for the build: no first-commit file holds YMSReceptionGood; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class YMSReceptionGood
    {
        public DateTime Date { get; set; }
        public int IdPackageIdentifier { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdYMSLocation { get; set; } = -1;
        public int IdYMSReception { get; set; } = -1;
        public int IdYMSReceptionGood { get; set; } = -1;
        public bool InEquipment { get; set; }
        public string Login { get; set; }
    }
}
