// Written for the build: no first-commit file holds SAAIO_IDEPAR; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_IDEPAR
    {
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_IDEPARRenglon[] renglon { get; set; }
    }
}
