// Written for the build: no first-commit file holds EspejoCASALog; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EspejoCASALog
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int IdCompania { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string Pedimentos { get; set; }
    }
}
