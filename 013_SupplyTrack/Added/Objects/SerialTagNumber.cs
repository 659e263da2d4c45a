// Written for the build: no first-commit file holds SerialTagNumber; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SerialTagNumber
    {
        public int IdDetalleFactura { get; set; } = -1;
        public string SerialNumber { get; set; }
    }
}
