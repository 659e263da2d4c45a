// Written for the build: no first-commit file holds CargoOrder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CargoOrder
    {
        public string CargoOrderNumber { get; set; }
        public string Culture { get; set; }
        public int IdCargoOrder { get; set; } = -1;
        public int? IdCompany { get; set; }
        public int IdOfficeLocation { get; set; } = -1;
        public string IDsCompania { get; set; }
        public string OperationType { get; set; }
        public string Value { get; set; }
    }
}
