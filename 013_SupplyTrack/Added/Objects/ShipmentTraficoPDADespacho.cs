// Written for the build: no first-commit file holds ShipmentTraficoPDADespacho; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The class holds only value types, so serializing it needs no other serializable type.
    /// </summary>
    [Serializable]
    public class ShipmentTraficoPDADespacho
    {
        /// <summary>
        /// Every DateTime? property from here to TransportRequirement reads null until set. Only
        /// CreationDate and ModifiedDate are non-nullable, and they read DateTime.MinValue when
        /// unset.
        /// </summary>
        public DateTime? ApplicationDateAdvance { get; set; }
        public DateTime? ApplicationDatePrevio { get; set; }
        public DateTime? BLDate { get; set; }
        public DateTime? PrevioDate { get; set; }
        public DateTime? WarehouseDate { get; set; }
        public DateTime? DeconsolidationDate { get; set; }
        public DateTime? DispatchAppointment { get; set; }
        public DateTime? FileGLOSA { get; set; }
        /// <summary>
        /// These two ids start at 0, not at -1 as the ids in several neighbouring classes do.
        /// </summary>
        public int IdShipmentTrafico { get; set; }
        public int IdShipmentTraficoPDADespacho { get; set; }
        public DateTime? TransportRequirement { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
