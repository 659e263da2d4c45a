// Written for the build: no first-commit file holds CargoOrderCreated; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CargoOrderCreated
    {
        public int idCargoOrder { get; set; }
    }
}
