// Written for the build: no first-commit file holds MovementNoticeLocation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MovementNoticeLocation
    {
        public string Acknowledgement { get; set; }
        public string FirmaElectronica { get; set; }
        public int IdMovementNoticeLocation { get; set; } = -1;
        public string NumeroSerie { get; set; }
    }
}
