// Written for the build: no first-commit file holds PortEntryDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// One line of a port entry. IdPortEntry and IdPortEntryDetail start at -1, the other ints
    /// start at 0, and the nullable members start null.
    /// </summary>
    [Serializable]
    public class PortEntryDetail
    {
        public string DamagedMaterialComments { get; set; }
        public string HazMatComments { get; set; }
        public int IdPortEntry { get; set; } = -1;
        public int IdPortEntryDetail { get; set; } = -1;
        public int Item { get; set; }
        public string Brand { get; set; }
        /// <summary>
        /// Weight is kept in both kilograms and pounds, and nothing here converts between them.
        /// Changing one leaves the other as it was, and either may be null.
        /// </summary>
        public decimal? GrossWeightKg { get; set; }
        public decimal? GrossWeightLb { get; set; }
        public int IdPackingType { get; set; }
        /// <summary>
        /// Differs from IdPortEntryDetail only in case and is a separate property starting at 0, so
        /// setting one does not change the other.
        /// </summary>
        public int idPortEntryDetail { get; set; }
        public int IdStoreLocation { get; set; }
        public int Quantity { get; set; }
        public DateTime? CreationDate { get; set; }
        public bool DamagedMaterial { get; set; }
        public bool Divided { get; set; }
        public bool HazMat { get; set; }
        public int? IdInvoiceMerchandiseTrafico { get; set; }
        public int? IdShipmentEquipment { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int OriginalItem { get; set; }
        public int? ShipmentsNumber { get; set; }
        /// <summary>
        /// Three states: null when never set, otherwise true or false.
        /// </summary>
        public bool? Transfer { get; set; }
    }
}
