// Written for the build: no first-commit file holds Insurance; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Derives from Generic. For binary serialization to work, Generic must also be marked
    /// [Serializable], and so must each IncotermXInsurance held in LstIncoterm.
    /// </summary>
    [Serializable]
    public class Insurance : Generic
    {
        /// <summary>
        /// EndValidityDate and StartValidityDate are nullable, so either end of the range can stay
        /// open. Nothing here checks that the start precedes the end.
        /// </summary>
        public DateTime? EndValidityDate { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int IdInsurance { get; set; } = -1;
        public int IdInsuranceSupplier { get; set; } = -1;
        public int IdServiceInvoice { get; set; } = -1;
        public bool IncludeServices { get; set; }
        public string InsuranceType { get; set; }
        /// <summary>
        /// LstIncoterm has no initializer, so it is null until assigned and callers must check it
        /// before iterating.
        /// </summary>
        public List<SupplyTrack.Objects.IncotermXInsurance> LstIncoterm { get; set; }
        public string MaterialsInvoiceNationality { get; set; }
        public string MaterialsInvoiceType { get; set; }
        public decimal Minimum { get; set; }
        public decimal Percentage { get; set; }
        public decimal Quantity { get; set; }
        public DateTime? StartValidityDate { get; set; }
        public string Description { get; set; }
        public string InsuranceNumber { get; set; }
        public string SupplierName { get; set; }
    }
}
