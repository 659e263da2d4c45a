// Written for the build: no first-commit file holds SAAIO_FEARenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_FEARenglon
    {
        public string CVE_CAPT { get; set; }
        public string NOM_ARCH { get; set; }
        public string NUM_FEA { get; set; }
        public string NUM_FEA2 { get; set; }
        public string NUM_REFE { get; set; }
    }
}
