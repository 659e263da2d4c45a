// Written for the build: no first-commit file holds SAAIO_TRANSPRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_TRANSPRenglon
    {
        public string CAN_BULT { get; set; }
        public string CVE_TRANSP { get; set; }
        public string CVEIDE_TRA { get; set; }
        public string IDE_TRANSP { get; set; }
        public string NUM_REFE { get; set; }
    }
}
