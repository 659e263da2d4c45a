// Written for the build: no first-commit file holds Envelope; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Envelope
    {
        public SupplyTrack.Objects.contentBody Body { get; set; }
        public SupplyTrack.Objects.contentHeader Header { get; set; }
    }
}
