// Written for the build: no first-commit file holds ResultDischarge; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Most Id fields of ResultDischarge default to -1. IdMaterialStructure, IdOutputDestruction
    /// and IdOutputDestructionDetail are int? and start null instead.
    /// </summary>
    [Serializable]
    public class ResultDischarge
    {
        public decimal CurrentQuantity { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdInputCustomsForm { get; set; } = -1;
        public int IdInputCustomsFormDetail { get; set; } = -1;
        public int IdInputInvoiceDetail { get; set; } = -1;
        public int IdInputSupplier { get; set; } = -1;
        public int IdMaterial { get; set; } = -1;
        public int? IdMaterialStructure { get; set; }
        public int IdOriginalUnit { get; set; } = -1;
        public int IdOutputCustomer { get; set; } = -1;
        public int IdOutputCustomsForm { get; set; } = -1;
        public int IdOutputCustomsFormDetail { get; set; } = -1;
        public int? IdOutputDestruction { get; set; }
        public int? IdOutputDestructionDetail { get; set; }
        public int IdOutputInvoiceDetail { get; set; } = -1;
        public int IdRow { get; set; } = -1;
        public int IdSyncWindow { get; set; } = -1;
        public int IdUnit { get; set; } = -1;
        /// <summary>
        /// ModifiedDate is a non-nullable DateTime and reads DateTime.MinValue until set.
        /// </summary>
        public DateTime ModifiedDate { get; set; }
        public decimal OriginalQuantity { get; set; }
        public decimal PreviousQuantity { get; set; }
        public decimal RequiredQty { get; set; }
        /// <summary>
        /// Rollbacked defaults to false.
        /// </summary>
        public bool Rollbacked { get; set; }
        public decimal ScrapQty { get; set; }
        /// <summary>
        /// TotalQty is a double while every other quantity here is a decimal, so combining them
        /// needs an explicit cast. For example, decimal RequiredQty + TotalQty does not compile
        /// without converting one side.
        /// </summary>
        public double TotalQty { get; set; }
        public string Type { get; set; }
        public decimal WasteQty { get; set; }
        public string NumeroParteCompania { get; set; }
    }
}
