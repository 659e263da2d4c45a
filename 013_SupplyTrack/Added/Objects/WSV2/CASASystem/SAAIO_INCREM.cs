// Written for the build: no first-commit file holds SAAIO_INCREM; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_INCREM
    {
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_INCREMRenglon[] renglon { get; set; }
    }
}
