// Written for the build: no first-commit file holds dodasConsultaEstatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public partial class dodasConsultaEstatus
    {
    }
}
