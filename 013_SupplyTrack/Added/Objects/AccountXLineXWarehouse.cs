// Written for the build: no first-commit file holds AccountXLineXWarehouse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AccountXLineXWarehouse
    {
        public int IdLine { get; set; } = -1;
        public int IdSubAccount { get; set; } = -1;
        public int IdWarehouse { get; set; } = -1;
    }
}
