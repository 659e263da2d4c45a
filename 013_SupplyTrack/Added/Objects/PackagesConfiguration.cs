// Written for the build: no first-commit file holds PackagesConfiguration; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Id members default to -1, except IdRelease, which starts at 0. Part holds a PartsXSupplier
    /// reference that stays null until it is assigned.
    /// </summary>
    [Serializable]
    public class PackagesConfiguration
    {
        public decimal CantidadsinEmpaque { get; set; }
        public decimal Capacity { get; set; }
        public bool Closed { get; set; }
        public string Culture { get; set; }
        /// <summary>
        /// CUM is a string here, whereas PackingListItem.CUM is a MeasureUnit, so moving a value
        /// between the two takes an explicit mapping.
        /// </summary>
        public string CUM { get; set; }
        public string Description { get; set; }
        public string Destiny { get; set; }
        /// <summary>
        /// FinalConfirmedReleaseDate is the class's only date member; it is nullable and starts
        /// null.
        /// </summary>
        public DateTime? FinalConfirmedReleaseDate { get; set; }
        public decimal GrossWeight { get; set; }
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdPackage { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdPreBLPackage { get; set; } = -1;
        public int IdPrePackage { get; set; } = -1;
        public int IdPrePackageDetail { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public string InvoiceNumber { get; set; }
        public int Item { get; set; }
        public int Level { get; set; }
        public decimal NetWeight { get; set; }
        /// <summary>
        /// PackageQty and Item are ints, while the quantity members around them are decimals, so a
        /// quantity per package of 12.5 fits but a package count of 12.5 does not.
        /// </summary>
        public int PackageQty { get; set; }
        public SupplyTrack.Objects.PartsXSupplier Part { get; set; }
        public string PartModel { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityPerPackage { get; set; }
        public decimal QuantityToPackage { get; set; }
        public string ReleaseNumber { get; set; }
        public decimal TotalQuantity { get; set; }
        public decimal Volume { get; set; }
        public int IdRelease { get; set; }
    }
}
