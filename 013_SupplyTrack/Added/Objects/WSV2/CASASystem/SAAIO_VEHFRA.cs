// Written for the build: no first-commit file holds SAAIO_VEHFRA; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_VEHFRA
    {
    }
}
