// Written for the build: no first-commit file holds SAAIO_IDEPEDRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_IDEPEDRenglon
    {
        public string COM_IDEN { get; set; }
        public string COM_IDEN2 { get; set; }
        public string COM_IDEN3 { get; set; }
        public string CVE_IDEN { get; set; }
        public string CVE_REPR { get; set; }
        public string FEC_ENV { get; set; }
        public string FIG_FIRM { get; set; }
        public string FOL_TRAMI { get; set; }
        public string NOM_ARCH { get; set; }
        public string NUM_IDE { get; set; }
        public string NUM_OPER { get; set; }
        public string NUM_REFE { get; set; }
        public string TIP_ARCH { get; set; }
    }
}
