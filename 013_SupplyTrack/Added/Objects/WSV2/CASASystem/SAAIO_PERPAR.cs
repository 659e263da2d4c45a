// Written for the build: no first-commit file holds SAAIO_PERPAR; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_PERPAR
    {
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_PERPARRenglon[] renglon { get; set; }
    }
}
