// Written for the build: no first-commit file holds SupplyTrack.Objects.PackageType; its members are the ones its callers
// use (PackageTypeDAL/BLL, CargoReleaseBLL, the packing-list and package-setting loads).
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PackageType
    {
        public int IdPackageType { get; set; } = -1;
        public int IdCatalogo { get; set; } = -1;
        public string Code { get; set; }
        public string Description { get; set; }
        public string Culture { get; set; }
        public bool Active { get; set; }
    }
}
