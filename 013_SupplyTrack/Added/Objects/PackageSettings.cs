// Written for the build: no first-commit file holds PackageSettings; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// As in the other objects here, Id members default to -1 while sizes, weights and Total
    /// default to 0; unlike those objects, Active starts true.
    /// </summary>
    [Serializable]
    public class PackageSettings
    {
        public bool Active { get; set; } = true; // a level the packing settings page adds is active (WSTransfer sets its own)
        /// <summary>
        /// AirWeight, MaritimeWeight, RailWayWeight and TerrestrialWeight are four separate
        /// decimals, so setting one leaves the other three at 0.
        /// </summary>
        public decimal AirWeight { get; set; }
        public decimal Capacity { get; set; }
        /// <summary>
        /// EndDate is nullable and stays null unless set, whereas InitialDate and LastTransference
        /// are plain DateTime values that default to DateTime.MinValue when left unset.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public decimal GrossWeight { get; set; }
        public decimal Height { get; set; }
        public int IdCustomer { get; set; } = -1;
        public int IdMaterialType { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPackagePartModel { get; set; } = -1;
        public int IdPackageSetting { get; set; } = -1;
        public int IdPackageType { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdUMC { get; set; } = -1;
        public int IdUMPackage { get; set; } = -1;
        public int IdUseType { get; set; } = -1;
        public DateTime InitialDate { get; set; }
        public decimal Large { get; set; }
        public DateTime LastTransference { get; set; }
        /// <summary>
        /// Level, SettingNumber and StartsIn are ints starting at 0, and PackageSettingsFinder
        /// filters on a Level of the same type.
        /// </summary>
        public int Level { get; set; }
        public decimal MaritimeWeight { get; set; }
        public decimal NetWeight { get; set; }
        public decimal PackageWeight { get; set; }
        public string Prefix { get; set; }
        public decimal RailWayWeight { get; set; }
        public int SettingNumber { get; set; }
        public string SKU { get; set; }
        public int StartsIn { get; set; }
        public decimal TerrestrialWeight { get; set; }
        public decimal Total { get; set; }
        public decimal UnitWeight { get; set; }
        public decimal Width { get; set; }
        /// <summary>
        /// Authorized, Inches, Pounds and SerialNumber are independent flags that start false, and
        /// nothing in the class ties Inches to Height, Width and Large or Pounds to the weight
        /// members.
        /// </summary>
        public bool Authorized { get; set; }
        public string CUM { get; set; }
        public bool Inches { get; set; }
        public string Motivo { get; set; }
        public string PackageType { get; set; }
        public bool Pounds { get; set; }
        public bool SerialNumber { get; set; }
        public string UMPackage { get; set; }
        public string FullDescription { get; set; }
    }
}
