// Written for the build: a consumption order (the model a work order produced and the parts it used), its search
// fields and the row of a consumption-order mass-loading file. No first-commit file holds them; members are the ones
// ConsumptionOrderDAL and the mass-loading process (Tools/ProcessFile.cs, ConsumptionsOrderProcessFile) use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class ConsumptionOrder
    {
        [KeyProperty] public int IdConsumptionOrder { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public string WorkOrderNumber { get; set; }
        public int IdSalesOrder { get; set; } = -1;
        public string SalesOrderNumber { get; set; }
        public int IdModel { get; set; } = -1;
        public string CompanyModelNumber { get; set; }
        public int IdModelUnitOfMeasure { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public string CompanyPartNumber { get; set; }
        public int IdPartUnitOfMeasure { get; set; } = -1;
        public decimal ProductQuantity { get; set; }
        public decimal Incorporated { get; set; }
        public decimal Scrap { get; set; }
        public decimal Wastage { get; set; }
        public decimal Variance { get; set; }
        public DateTime Date { get; set; }
        /// <summary>Where the order came from ('D': a mass-loading file).</summary>
        public char? Origin { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public IList<ConsumptionOrderDetail> lstPartsOriginal { get; set; }
        public DateTime? DateEnd { get; set; }
        public DateTime? DateInit { get; set; }
        public int? IdShippingNotice { get; set; }
    }

    [Serializable]
    public partial class ConsumptionOrderFinder
    {
        public int IdCompany { get; set; } = -1;
        public string WorkOrderNumber { get; set; } = string.Empty;
        public string CompanyModelNumber { get; set; } = string.Empty;
        public string CompanyPartNumber { get; set; } = string.Empty;
    }

    /// <summary>A row of a consumption-order file as loaded, before and after the process validates it.</summary>
    [Serializable]
    public class DataMassLoading_ConsumptionsOrder
    {
        public int IdDataMassLoading_ConsumptionOrders { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string WorkOrderNumber { get; set; }
        public string SalesOrderNumber { get; set; }
        public int? IdSalesOrder { get; set; }
        public string ModelNumber { get; set; }
        public int? IdModel { get; set; }
        public string ModelUnitOfMeasure { get; set; }
        public int? IdModelUnitOfMeasure { get; set; }
        public string PartNumber { get; set; }
        public int? IdPart { get; set; }
        public string PartUnitOfMeasure { get; set; }
        public int? IdPartUnitOfMeasure { get; set; }
        public decimal? ProductQuantity { get; set; }
        public decimal? Incorporated { get; set; }
        public decimal? Scrap { get; set; }
        public decimal? Wastage { get; set; }
        public decimal? Variance { get; set; }
        public string Date { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
