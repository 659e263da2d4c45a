// Written for the build: no first-commit file holds DataMassLoading_MaterialsSupplierCutomer; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one loaded row, mixing typed fields (decimals, ints, DateTimes) with strings. This is
    /// unlike the sibling load rows, which keep most values as text.
    /// </summary>
    [Serializable]
    public class DataMassLoading_MaterialsSupplierCutomer
    {
        public string Buyer { get; set; }
        public string Carrier { get; set; }
        public string Company { get; set; }
        public string CUM { get; set; }
        public string CustomBroker { get; set; }
        /// <summary>
        /// CustomBrokerExpiration and ExpirationCarrier are non-nullable DateTime. An unset one
        /// holds DateTime.MinValue rather than null, so a check for "not given" must compare
        /// against that value.
        /// </summary>
        public DateTime CustomBrokerExpiration { get; set; }
        /// <summary>
        /// DedicatedTime, HandlingTime, TransitTime, Percentage and the size and weight decimals
        /// all read 0m when never assigned.
        /// </summary>
        public decimal DedicatedTime { get; set; }
        public string EntityType { get; set; }
        public string Equipment { get; set; }
        public DateTime ExpirationCarrier { get; set; }
        /// <summary>
        /// Factor is an int starting at 0.
        /// </summary>
        public int Factor { get; set; }
        public decimal GrossWeight { get; set; }
        public decimal HandlingTime { get; set; }
        public decimal High { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public decimal Length { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public string MethodValuation { get; set; }
        public decimal NetWeight { get; set; }
        public string OriginCountry { get; set; }
        public decimal Percentage { get; set; }
        public string Planner { get; set; }
        public string REV { get; set; }
        public string SOLMEREN { get; set; }
        public string Status { get; set; }
        public string SupplierCustomer { get; set; }
        public string SupplierCustomerMaterialNumber { get; set; }
        public decimal TransitTime { get; set; }
        public string TransportType { get; set; }
        public decimal Width { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// IdDataMassLoading_MaterialsSupplierCustomer is declared last but starts at -1, like
        /// IdProcessingFile. Every other int and decimal in the class starts at 0.
        /// </summary>
        public int IdDataMassLoading_MaterialsSupplierCustomer { get; set; } = -1;
    }
}
