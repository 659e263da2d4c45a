// Written for the build: no first-commit file holds SAGARO_TRANSP; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAGARO_TRANSP
    {
    }
}
