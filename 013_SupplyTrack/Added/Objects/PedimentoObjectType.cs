// Written for the build: no first-commit file holds PedimentoObjectType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum PedimentoObjectType
    {
        Number = 'N',
        Reference = 'R',
        Unknown
    }
}
