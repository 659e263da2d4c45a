// Written for the build: no first-commit file holds YMSLocation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class YMSLocation
    {
        public bool CanRecive { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string ERPCode { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdYMSLocation { get; set; } = -1;
        public int IdYMSLocationP { get; set; } = -1;
        public string STCode { get; set; }
        public bool WithGoods { get; set; }
        public string YMSLocationPCode { get; set; }
    }
}
