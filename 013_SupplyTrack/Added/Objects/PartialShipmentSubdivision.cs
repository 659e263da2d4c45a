// Written for the build: no first-commit file holds PartialShipmentSubdivision; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartialShipmentSubdivision
    {
        public System.DateTime FechaCreacion { get; set; }
        public int? IdDetallePrepedimento { get; set; }
        public int IdPartialShipment { get; set; }
        public int? IdRemesa { get; set; }
        public char Origen { get; set; }
    }
}
