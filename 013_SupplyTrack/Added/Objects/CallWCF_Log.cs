// Written for the build: no first-commit file holds CallWCF_Log; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CallWCF_Log
    {
        public string Data { get; set; }
        public DateTime Date { get; set; }
        public string Domain { get; set; }
        public int IdCallWCF_Log { get; set; } = -1;
        public bool Transferred { get; set; }
    }
}
