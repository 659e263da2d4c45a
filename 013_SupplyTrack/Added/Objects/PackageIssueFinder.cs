// Written for the build: no first-commit file holds PackageIssueFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PackageIssueFinder
    {
        public int IdInvoice { get; set; }
    }
}
