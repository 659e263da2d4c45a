// Written for the build: no first-commit file holds CostCenterXParteXProveedorFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CostCenterXParteXProveedorFinder
    {
        public int IdCostCenter { get; set; } = -1;
        public int IdParteProveedor { get; set; } = -1;
    }
}
