// Written for the build: no first-commit file holds BLPackage; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Id fields that have an initializer start at -1. Dimensions and weights are decimals starting
    /// at 0, and the counts are ints starting at 0.
    /// </summary>
    [Serializable]
    public class BLPackage
    {
        public int BulkQuantity { get; set; }
        public int BulkQuantityWMS { get; set; }
        public decimal GrossWeight { get; set; }
        public decimal Height { get; set; }
        public int IdBLPackage { get; set; } = -1;
        public int IdBLPackageO { get; set; } = -1;
        public int IdCargoRelease { get; set; } = -1;
        public int IdDestinationLocation { get; set; } = -1;
        public string Identifier { get; set; }
        public int IdFinalLocation { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdPackageIdentifier { get; set; } = -1;
        public int IdPackageSetting { get; set; } = -1;
        public int IdPackageType { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdReception { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdStorehouse { get; set; } = -1;
        public int IdWMSLocation { get; set; } = -1;
        public int IdYMSLocation { get; set; } = -1;
        public bool InEquipment { get; set; }
        public decimal Large { get; set; }
        public int Level { get; set; }
        public bool LORMETOComplete { get; set; }
        /// <summary>
        /// Starts as an empty list, so content can be added to a new package without creating the
        /// list first.
        /// </summary>
        public IList<SupplyTrack.Objects.PackageContent> LstPackageContent { get; set; } = new List<SupplyTrack.Objects.PackageContent>();
        /// <summary>
        /// Has no initializer, so it is null until a caller assigns it, unlike the two lists around
        /// it.
        /// </summary>
        public IList<SupplyTrack.Objects.PackageIdentifier> LstPackageIdentifier { get; set; }
        /// <summary>
        /// Declared as a concrete List and not IList, and it also starts empty.
        /// </summary>
        public List<SupplyTrack.Objects.WMSLocation> LstWMSLocation { get; set; } = new List<SupplyTrack.Objects.WMSLocation>();
        public decimal NetWeight { get; set; }
        public int PackageQuantity { get; set; }
        public string PackageType { get; set; }
        public int QtyCUM { get; set; }
        public int Quantity { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// The summed weights are decimals, while SUMQuantity is a string that is not worked out
        /// from Quantity.
        /// </summary>
        public decimal SUMGrossWeightXQuantity { get; set; }
        public decimal SUMNetWeightXQuantity { get; set; }
        public string SUMQuantity { get; set; }
        public decimal Width { get; set; }
        /// <summary>The packages still in stock, which Pop_ServiceDetailStorage offers to relate.</summary>
        public int Stock { get; set; }
        /// <summary>The reception that took the package in, its date and the equipment it came in (Pag_WMSRelocation's package grids).</summary>
        public string ReceptionNumber { get; set; }
        /// <summary>
        /// Not nullable, so a package with no reception reads DateTime.MinValue here.
        /// </summary>
        public DateTime ReceptionDate { get; set; }
        public string EquipmentNumber { get; set; }
    }
}
