// Written for the build: no first-commit file holds SAAIO_GUIAS; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_GUIAS
    {
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_GUIASRenglon[] renglon { get; set; }
    }
}
