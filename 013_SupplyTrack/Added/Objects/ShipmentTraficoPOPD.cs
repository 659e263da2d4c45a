// Written for the build: no first-commit file holds ShipmentTraficoPOPD; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Carries one shipment trafico record of departure, arrival and transshipment data as
    /// serializable auto-properties, with both integer keys starting at -1.
    /// </summary>
    [Serializable]
    public class ShipmentTraficoPOPD
    {
        public DateTime? DateArrivalPort { get; set; }
        public DateTime? DepartureDate { get; set; }
        public DateTime? ETA { get; set; }
        public int? IdDestinationPort { get; set; }
        public int IdShipmentTrafico { get; set; } = -1;
        public int IdShipmentTraficoPOPD { get; set; } = -1;
        public int? IdShipmentTransportType { get; set; }
        public string Linea1 { get; set; }
        public string Linea2 { get; set; }
        public DateTime ModifiedDate { get; set; }
        public bool Transhipment { get; set; }
        /// <summary>
        /// Unlike ModifiedDate, this date is nullable, so unset reads as null here but as
        /// DateTime.MinValue there.
        /// </summary>
        public DateTime? CreationDate { get; set; }
        public DateTime? ETAPreAlert { get; set; }
        /// <summary>
        /// Separate from Transhipment: each flag is set on its own and defaults to false.
        /// </summary>
        public bool Transbordo { get; set; }
    }
}
