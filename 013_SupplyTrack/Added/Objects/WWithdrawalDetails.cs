// Written for the build: no first-commit file holds WWithdrawalDetails; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Each Id member starts at -1 until it is set, so code that checks for a missing id must
    /// compare with -1, not 0; both lists start null, not empty.
    /// </summary>
    [Serializable]
    public class WWithdrawalDetails
    {
        public string Description { get; set; }
        public int IdCUM { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdWWithdrawal { get; set; } = -1;
        public int IdWWithdrawalDetail { get; set; } = -1;
        /// <summary>
        /// Unlike the Id members, Item has no -1 default and starts at 0.
        /// </summary>
        public int Item { get; set; }
        public IList<SupplyTrack.Objects.BLPackage> LstBLPackage { get; set; }
        public IList<SupplyTrack.Objects.ReceptionDetail> LstReceptionDetail { get; set; }
        /// <summary>
        /// All four quantities are plain decimals that start at 0; nothing in this class keeps them
        /// consistent with one another.
        /// </summary>
        public decimal MissingQuantity { get; set; }
        public decimal PendingQuantity { get; set; }
        public string Remarks { get; set; }
        public decimal RequiredQuantity { get; set; }
        public decimal ShippedQuantity { get; set; }
        /// <summary>
        /// CUM is text here, while IdCUM holds the numeric id; both exist side by side and neither
        /// is filled from the other.
        /// </summary>
        public string CUM { get; set; }
        public string PartModelDescription { get; set; }
        public string PartModelNumber { get; set; }
        public string SupplierCustomer { get; set; }
        public string SupplierCustomerNumber { get; set; }
    }
}
