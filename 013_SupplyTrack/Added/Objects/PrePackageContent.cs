// Written for the build: no first-commit file holds PrePackageContent; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Contents of a pre-package. All nine Id fields start at -1. The four level quantities are
    /// ints starting at 0, and QtyCUM is decimal, so a fractional amount fits only in QtyCUM.
    /// </summary>
    [Serializable]
    public class PrePackageContent
    {
        public string Description { get; set; }
        public int IdBLPackage { get; set; } = -1;
        public int IdCUM { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdPreBLPackage { get; set; } = -1;
        public int IdPrePackageContent { get; set; } = -1;
        public int IdPrePackingListDetail { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        /// <summary>
        /// The four level quantities are independent; nothing here totals them or ties them to
        /// QtyCUM.
        /// </summary>
        public int Level1Quantity { get; set; }
        public int Level2Quantity { get; set; }
        public int Level3Quantity { get; set; }
        public int Level4Quantity { get; set; }
        public decimal QtyCUM { get; set; }
    }
}
