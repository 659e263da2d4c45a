// Written for the build: no first-commit file holds SAAIO_PERPARRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_PERPARRenglon
    {
        public string CAN_TARI { get; set; }
        public string CONS_FACT { get; set; }
        public string CONS_PART { get; set; }
        public string CVE_PERM { get; set; }
        public string FEC_PERM { get; set; }
        public string FIR_ELEC { get; set; }
        public string NUM_PERM { get; set; }
        public string NUM_REFE { get; set; }
        public string PER_IDEN { get; set; }
        public string VAL_CDLL { get; set; }
    }
}
