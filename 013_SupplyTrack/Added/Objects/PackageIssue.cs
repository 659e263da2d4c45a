// Written for the build: no first-commit file holds PackageIssue; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PackageIssue
    {
        public int IdPackageIssue { get; set; } = -1;
    }
}
