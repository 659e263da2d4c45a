// Written for the build: no first-commit file holds SAAIO_IDEPARRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_IDEPARRenglon
    {
        public decimal CONS_FACT { get; set; }
        public string CONS_PART { get; set; }
        public string CVE_PERM { get; set; }
        public string FEC_PERM { get; set; }
        public string NUM_IDE { get; set; }
        public string NUM_PERM { get; set; }
        public string NUM_PERM2 { get; set; }
        public string NUM_PERM3 { get; set; }
        public string NUM_REFE { get; set; }
    }
}
