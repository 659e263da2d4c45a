// Written for the build: no first-commit file holds SAAIO_FRACCI; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_FRACCI
    {
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_FRACCIRenglon[] renglon { get; set; }
    }
}
