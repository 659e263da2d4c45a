// Written for the build: no first-commit file holds TrackingNumberXPedimento; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TrackingNumberXPedimento
    {
        public int IdPrepedimento { get; set; }
        public int IdTrackingNumberXPedimento { get; set; }
        public string TrackingNumber { get; set; }
        public char TrackingType { get; set; }
    }
}
