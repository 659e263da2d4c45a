// Written for the build: no first-commit file holds DataMassLoading_InventarioFisico; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Serializable, and its members are only string, int and bool auto-properties, so the whole
    /// row serializes.
    /// </summary>
    [Serializable]
    public class DataMassLoading_InventarioFisico
    {
        /// <summary>
        /// Amount, Quantity, Month and Year are strings, so a row holds them exactly as given and
        /// this class validates none of them.
        /// </summary>
        public string Amount { get; set; }
        public string Company { get; set; }
        public string Consignment { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than 0.
        /// </summary>
        public int IdDataMassLoadingInventarioFisico { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public string MaterialType { get; set; }
        public string Month { get; set; }
        public string Quantity { get; set; }
        public string SpecialStock { get; set; }
        public string StorageLocation { get; set; }
        public string UnitOfMeasurement { get; set; }
        public string Year { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
