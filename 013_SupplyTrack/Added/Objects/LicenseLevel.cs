// Written for the build: no first-commit file holds LicenseLevel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    // In rank order: BrimelorLicense keeps the greater of two levels (a > b).
    public enum LicenseLevel
    {
        None,
        Basic,
        Advanced,
        Premier,
        Elite
    }
}
