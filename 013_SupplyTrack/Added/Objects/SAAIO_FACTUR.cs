// Written for the build: no first-commit file holds SAAIO_FACTUR; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.EspejoCASA
{
    [Serializable]
    public partial class SAAIO_FACTUR
    {
    }
}
