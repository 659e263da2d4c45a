// Written for the build: no first-commit file holds DataMassLoading_ActualBOMConsumptionsByInvoice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_ActualBOMConsumptionsByInvoice
    {
        public string CompanyNumber { get; set; }
        public string EndDate { get; set; }
        public string FlexField { get; set; }
        /// <summary>
        /// IdCompany, IdProcessingFile, IdSalesInvoice and IdUOM are plain ints that default to -1.
        /// The model, part, sales invoice item, sales order and sales order item ids are nullable
        /// and start as null, so 0 and null stay distinct.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public string Identifier { get; set; }
        public int? IdModel { get; set; }
        public int? IdPart { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public int IdSalesInvoice { get; set; } = -1;
        public int? IdSalesInvoiceItem { get; set; }
        public int? IdSalesOrder { get; set; }
        public int? IdSalesOrderItem { get; set; }
        public int IdUOM { get; set; } = -1;
        /// <summary>
        /// False until set, as with IsValid on the other DataMassLoading rows in this document;
        /// LogMessage and Status are likewise null until assigned.
        /// </summary>
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string ModelNumber { get; set; }
        public string PartNumber { get; set; }
        /// <summary>
        /// RequiredQty and ScrapQty are decimals starting at 0, while StartDate, EndDate and
        /// RevisionDate stay as strings, so this class does no date parsing.
        /// </summary>
        public decimal RequiredQty { get; set; }
        public string RevisionDate { get; set; }
        public string SalesInvoiceItem { get; set; }
        public string SalesInvoiceNumber { get; set; }
        public string SalesOrderItem { get; set; }
        public string SalesOrderNumber { get; set; }
        public decimal ScrapQty { get; set; }
        public string StartDate { get; set; }
        public string UOM { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
