// Written for the build: no first-commit file holds ShipmentTraficoPEPO; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one shipment trafico record as plain auto-properties with no logic, marked
    /// serializable so whole instances can go through .NET runtime serialization. The two integer
    /// keys start at -1. The optional links, amounts and dates are nullable, so an unset value
    /// reads as null rather than zero.
    /// </summary>
    [Serializable]
    public class ShipmentTraficoPEPO
    {
        public decimal? AmountFreight { get; set; }
        public DateTime? ArrivalPOSDate { get; set; }
        public string BLHouseGuide { get; set; }
        public string BLMasterGuide { get; set; }
        public int? Bulks { get; set; }
        public string CarrierName { get; set; }
        /// <summary>
        /// Not nullable, so an instance that never gets a value holds DateTime.MinValue here and in
        /// ModifiedDate, not null.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public string GenericDescription { get; set; }
        public int? IdCarrier { get; set; }
        public int? IdCurrency { get; set; }
        public int? IdFreightPaidTo { get; set; }
        public int? IdFreightType { get; set; }
        public int? IdOriginPort { get; set; }
        public int IdShipmentTrafico { get; set; } = -1;
        public int IdShipmentTraficoPEPO { get; set; } = -1;
        public int? IdShipmentTransportType { get; set; }
        public int? IdShipperReferences { get; set; }
        public int? IdShippingPoint { get; set; }
        public string Linea1 { get; set; }
        public string Linea2 { get; set; }
        public DateTime ModifiedDate { get; set; }
        public DateTime? ShipmentDate { get; set; }
    }
}
