// Written for the build: no first-commit file holds SAAIO_IDEFRARenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_IDEFRARenglon
    {
        public string CVE_PERM { get; set; }
        public string FEC_PERM { get; set; }
        public string NUM_IDE { get; set; }
        public decimal NUM_PART { get; set; }
        public string NUM_PERM { get; set; }
        public string NUM_PERM2 { get; set; }
        public string NUM_PERM3 { get; set; }
        public string NUM_REFE { get; set; }
    }
}
