// Written for the build: no first-commit file holds MovementNoticeLng; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MovementNoticeLng
    {
        public bool Active { get; set; }
        public string Category { get; set; }
        public string Culture { get; set; }
        public int IdMovementNoticeLng { get; set; } = -1;
        public string Sequence { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
    }
}
