// Written for the build: no first-commit file holds SendTripFile; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SendTripFile
    {
        public string Contents { get; set; }
        public string Token { get; set; }
    }
}
