// Written for the build: no first-commit file holds YMSReceptionDetailFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class YMSReceptionDetailFinder
    {
        public bool Active { get; set; }
        public bool ActivEmpty { get; set; }
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        public bool Empty { get; set; }
        public string EquipmentNumber { get; set; }
        public int IdBLMaster { get; set; } = -1;
        public int IdYMSReception { get; set; } = -1;
        public int IdYMSReceptionDetail { get; set; } = -1;
        public bool IncludePackingListIds { get; set; }
        public string PackingListIds { get; set; }
        public int IdPackingList { get; set; }
        public bool OnlyPackingLists { get; set; }
    }
}
