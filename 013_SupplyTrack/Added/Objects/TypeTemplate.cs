// Written for the build: no first-commit file holds TypeTemplate; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum TypeTemplate
    {
        Base,
        Copy,
        Custom,
        CustomBaseCustomized,
        Original
    }
}
