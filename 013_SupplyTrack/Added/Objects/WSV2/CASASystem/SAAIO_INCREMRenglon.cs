// Written for the build: no first-commit file holds SAAIO_INCREMRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_INCREMRenglon
    {
        public string CVE_INCR { get; set; }
        public string IMP_INCR { get; set; }
        public string MON_INCR { get; set; }
        public string NUM_REFE { get; set; }
    }
}
