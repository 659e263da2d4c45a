// Written for the build: no first-commit file holds SAAIO_FEA; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_FEA
    {
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_FEARenglon[] renglon { get; set; }
    }
}
