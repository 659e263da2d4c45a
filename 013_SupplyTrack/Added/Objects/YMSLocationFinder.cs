// Written for the build: no first-commit file holds YMSLocationFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class YMSLocationFinder
    {
        public bool? CanReceive { get; set; }
        public string ERPCode { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdYMSLocationP { get; set; } = -1;
        public string STCode { get; set; }
        public bool WithGoods { get; set; }
        public int IdYMSLocation { get; set; }
    }
}
