// Written for the build: no first-commit file holds ResultNotDischarge; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Id fields of ResultNotDischarge default to -1. The nullable IdDestruction and
    /// IdDestructionDetail start null.
    /// </summary>
    [Serializable]
    public class ResultNotDischarge
    {
        public string CodProductLicencia { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdCustomsForm { get; set; } = -1;
        public int? IdDestruction { get; set; }
        public int? IdDestructionDetail { get; set; }
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdMaterial { get; set; } = -1;
        public int IdRow { get; set; } = -1;
        public int IdUnit { get; set; } = -1;
        /// <summary>
        /// ModifiedDate is non-nullable and reads DateTime.MinValue until assigned.
        /// </summary>
        public DateTime ModifiedDate { get; set; }
        public string Reason { get; set; }
        public decimal RequiredQty { get; set; }
        public bool Rollbacked { get; set; }
        public decimal ScrapQty { get; set; }
        public string Type { get; set; }
        public decimal WasteQty { get; set; }
        /// <summary>
        /// IdCustomsFormDetail has no initializer, so it starts at 0, unlike the -1 of the other Id
        /// fields.
        /// </summary>
        public int IdCustomsFormDetail { get; set; }
        public string NumeroParteCompania { get; set; }
    }
}
