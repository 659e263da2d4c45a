// Written for the build: no first-commit file holds ShipmentTraficoPDADF; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The class holds only value types and strings, so serializing it needs no other serializable
    /// type.
    /// </summary>
    [Serializable]
    public class ShipmentTraficoPDADF
    {
        public string CargoOrder { get; set; }
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// EIRDate and ReceiptDate are nullable and read null when unset, unlike CreationDate and
        /// ModifiedDate, which read DateTime.MinValue.
        /// </summary>
        public DateTime? EIRDate { get; set; }
        public string EIRNumber { get; set; }
        /// <summary>
        /// These four ids and IdShipmentTrafico start at -1, while IdShipmentTraficoPDADF starts at
        /// 0.
        /// </summary>
        public int IdCargoOrder { get; set; } = -1;
        public int IdCargoOrderDetail { get; set; } = -1;
        public int IdPortEntry { get; set; } = -1;
        public int IdPortEntryDetail { get; set; } = -1;
        public int IdShipmentTrafico { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public string PortEntry { get; set; }
        public DateTime? ReceiptDate { get; set; }
        public string ReceivedBy { get; set; }
        public string SpecialInstructions { get; set; }
        public int Bulks { get; set; }
        public int IdShipmentTraficoPDADF { get; set; }
        /// <summary>
        /// Being nullable, a null count stays distinct from zero bundles scanned.
        /// </summary>
        public int? QuantityBundlesScanned { get; set; }
    }
}
