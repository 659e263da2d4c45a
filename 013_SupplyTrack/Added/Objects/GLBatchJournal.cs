// Written for the build: no first-commit file holds GLBatchJournal; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marked [Serializable], so binary serializers copy every auto-property's backing field; all
    /// of them here are strings, dates, an int and a decimal, which the runtime can serialize.
    /// </summary>
    [Serializable]
    public class GLBatchJournal
    {
        public string Aduana { get; set; }
        public string Company { get; set; }
        public string CostCenter { get; set; }
        public string CurrencyCode { get; set; }
        public string DebitCredit1 { get; set; }
        public string DebitCredit2 { get; set; }
        public string DebitCredit3 { get; set; }
        public string DocumentType { get; set; }
        public string DTA { get; set; }
        /// <summary>
        /// FechaPago is a plain DateTime, so a new row holds DateTime.MinValue here. PostingDate
        /// and the two report dates are nullable and start as null, so an unset value can be told
        /// apart from a real one.
        /// </summary>
        public DateTime FechaPago { get; set; }
        public string GLAccount1 { get; set; }
        public string GLAccount2 { get; set; }
        /// <summary>
        /// IdRow starts at -1 rather than 0, so a newly built row carries -1 until a caller assigns
        /// a value.
        /// </summary>
        public int IdRow { get; set; } = -1;
        public string IGI { get; set; }
        public string ItemText { get; set; }
        public string IVA { get; set; }
        public string Patente { get; set; }
        public string PayingCompany { get; set; }
        public string Pedimento { get; set; }
        public DateTime? PostingDate { get; set; }
        public string PRV { get; set; }
        public DateTime? ReportDateEnd { get; set; }
        public DateTime? ReportDateStart { get; set; }
        public string ReportSource { get; set; }
        public string ReportUser { get; set; }
        public string SalesTaxCode { get; set; }
        public string Seccion { get; set; }
        public string TaxCode { get; set; }
        public string TipoOperacion { get; set; }
        public decimal Total { get; set; }
        public string VatTaxCode { get; set; }
        public string Vendor { get; set; }
    }
}
