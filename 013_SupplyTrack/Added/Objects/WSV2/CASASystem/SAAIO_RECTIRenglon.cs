// Written for the build: no first-commit file holds SAAIO_RECTIRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_RECTIRenglon
    {
        public string FAC_RCON { get; set; }
        public string FAC_RECT { get; set; }
        public string NUM_REFE { get; set; }
        public string TOT_EFEC { get; set; }
        public string TOT_OTRO { get; set; }
    }
}
