// Written for the build: no first-commit file holds SAAIO_GUIASRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_GUIASRenglon
    {
        public string CONS_GUIA { get; set; }
        public string GUIA { get; set; }
        public string IDE_MH { get; set; }
        public string NUM_REFE { get; set; }
    }
}
