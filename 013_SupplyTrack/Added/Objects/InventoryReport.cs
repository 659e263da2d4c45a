// Written for the build: no first-commit file holds InventoryReport; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The int Ids IdCompany, IdMaterialType, IdUbicacion and IdUnitOfMeasurement start at -1. The
    /// nullable IdPart, IdPartModelParent and IdProcessingFile start at null, so the two groups
    /// mark an unset value differently.
    /// </summary>
    [Serializable]
    public class InventoryReport
    {
        public decimal Amount { get; set; }
        /// <summary>
        /// Six fields here are typed object, so any value can be stored in them and readers must
        /// cast. Binary serialization fails at run time if a stored value's type is not
        /// serializable.
        /// </summary>
        public object Consignment { get; set; }
        public string Currency { get; set; }
        public object Description { get; set; }
        public object ExistsInML { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdMaterialType { get; set; } = -1;
        public int? IdPart { get; set; }
        public int? IdPartModelParent { get; set; }
        public int? IdProcessingFile { get; set; }
        public int IdUbicacion { get; set; } = -1;
        public int IdUnitOfMeasurement { get; set; } = -1;
        public bool IsExploded { get; set; }
        public bool IsFromSAP { get; set; }
        public bool IsTargetInventoryRecord { get; set; }
        public string MaterialNumber { get; set; }
        public object MaterialType { get; set; }
        /// <summary>
        /// Month and Year are plain ints with no range check, so a new instance holds 0 for both.
        /// </summary>
        public int Month { get; set; }
        public object NumeroParteCompania { get; set; }
        public decimal Quantity { get; set; }
        public string StorageLocation { get; set; }
        public object UnitOfMeasurement { get; set; }
        public int Year { get; set; }
    }
}
