// Written for the build: no first-commit file holds EspejoCASAConsecutive; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EspejoCASAConsecutive
    {
        public bool Active { get; set; }
        public int ConsecutiveNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
