// Written for the build: no first-commit file holds MaterialVariances; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaterialVariances
    {
        public int IdCompany { get; set; } = -1;
        public int? IdConsumptionOrder { get; set; }
        public int IdMaterialVariance { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public string ObjectGUID { get; set; }
        public char Origin { get; set; }
        public int UOM { get; set; }
        public bool Used { get; set; }
        public decimal VarianceQty { get; set; }
        public string WorkOrder { get; set; }
    }
}
