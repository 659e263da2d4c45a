// Written for the build: no first-commit file holds SAAIO_PREVAL; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_PREVAL
    {
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_PREVALRenglon[] renglon { get; set; }
    }
}
