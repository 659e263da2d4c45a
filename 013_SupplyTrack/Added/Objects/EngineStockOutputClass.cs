// Written for the build: no first-commit file holds EngineStockOutputClass; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EngineStockOutputClass
    {
        public DateTime ArrivingDateStart { get; set; }
        public string AvailableQuantity { get; set; }
        public bool BlockRowsManualRollbacked { get; set; }
        public string DischargeMode { get; set; }
        public int IdCompany { get; set; } = -1;
        public int? IdInvoiceDetail { get; set; }
        public int IdRow { get; set; } = -1;
        public string InitialQuantity { get; set; }
        public string OutputType { get; set; }
        public char resultType { get; set; }
        public string SearchOutputsCTMBy { get; set; }
        public string SearchOutputsIEFBy { get; set; }
        public string TaxID { get; set; }
    }
}
