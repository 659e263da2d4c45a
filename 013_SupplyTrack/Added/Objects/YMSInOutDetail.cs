// Written for the build: no first-commit file holds YMSInOutDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class YMSInOutDetail
    {
        public string Culture { get; set; }
        public int IdTransportType { get; set; } = -1;
        public int IdYMSInOutDetail { get; set; } = -1;
    }
}
