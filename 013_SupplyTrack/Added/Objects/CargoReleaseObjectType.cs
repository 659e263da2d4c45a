// Written for the build: no first-commit file holds CargoReleaseObjectType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum CargoReleaseObjectType
    {
        Cargo_Release,
        Unknown
    }
}
