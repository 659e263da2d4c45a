// Written for the build: no first-commit file holds ConsecutiveNumberXMovementNotice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConsecutiveNumberXMovementNotice
    {
        public int ConsecutiveNumber { get; set; }
        public int? ConsecutiveNumberEnding { get; set; }
        public int? ConsecutiveNumberStarting { get; set; }
        public int JulianoDay { get; set; }
        public int PatentNumber { get; set; }
        public int IdConsecutiveNumberXMovementNotice { get; set; }
        public int IdPatente { get; set; }
    }
}
