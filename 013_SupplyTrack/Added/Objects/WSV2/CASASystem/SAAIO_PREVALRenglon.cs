// Written for the build: no first-commit file holds SAAIO_PREVALRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_PREVALRenglon
    {
        public string CVE_PREV { get; set; }
        public string NUM_REFE { get; set; }
    }
}
