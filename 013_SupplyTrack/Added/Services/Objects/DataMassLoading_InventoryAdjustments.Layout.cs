// Written for the build: the columns of the inventory adjustments mass-loading layout (the grid of Pag_DataMassLoading
// shows them: MaterialNumber, Quantity, PUM, AUM, ConversionFactor, ConversionSupplier, Reference, Explanation, Class,
// ModifiedDate, AdjustmentType) with the row's key and processing file; InventoryAdjustmentProcessFile reads them.
using System;

namespace SupplyTrack.Objects
{
    public partial class DataMassLoading_InventoryAdjustments
    {
        public int IdDataMassLoading_InventoryAdjustment { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public decimal? Quantity { get; set; }
        public string PUM { get; set; }
        public string AUM { get; set; }
        public decimal? ConversionFactor { get; set; }
        public string ConversionSupplier { get; set; }
        public string Reference { get; set; }
        public string Explanation { get; set; }
        public string Class { get; set; }
        public string ModifiedDate { get; set; }
        public string AdjustmentType { get; set; }
    }
}
