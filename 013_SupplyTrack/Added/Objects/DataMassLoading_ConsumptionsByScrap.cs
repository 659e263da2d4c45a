// Written for the build: no first-commit file holds DataMassLoading_ConsumptionsByScrap; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Every member is an auto-property of type string, int or bool, all serializable, so a whole
    /// instance can pass through .NET serialization.
    /// </summary>
    [Serializable]
    public class DataMassLoading_ConsumptionsByScrap
    {
        public string Company { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than 0 on a new instance.
        /// </summary>
        public int IdDataMassLoadingConsumptionsByScrap { get; set; } = -1;
        public string EndDate { get; set; }
        public string FlexField { get; set; }
        public string Identifier { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string Material { get; set; }
        public string MaterialType { get; set; }
        public string ModelNumber { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// RequiredQty and ScrapQty are strings here, unlike the decimal quantities of
        /// DataMassLoading_ActualBOMConsumptionsByInvoice, so each keeps whatever text it was given
        /// and this class converts nothing.
        /// </summary>
        public string RequiredQty { get; set; }
        public string RevisionDate { get; set; }
        public string SalesInvoiceItem { get; set; }
        public string SalesInvoiceNumber { get; set; }
        public string SalesOrderItem { get; set; }
        public string SalesOrderNumber { get; set; }
        public string ScrapQty { get; set; }
        public string StartDate { get; set; }
        public string UOM { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
