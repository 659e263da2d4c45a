// Written for the build: no first-commit file holds sellado; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.DPService
{
    [Serializable]
    public partial class sellado
    {
    }
}
