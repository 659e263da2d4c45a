// Written for the build: no first-commit file holds ResultDischargeView; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// ResultDischargeView keeps CurrentQuantity and PreviousQuantity as strings but RequiredQty,
    /// ScrapQty and WasteQty as decimals. Only the decimal fields can be summed or compared
    /// numerically without parsing.
    /// </summary>
    [Serializable]
    public class ResultDischargeView
    {
        public string CurrentQuantity { get; set; }
        /// <summary>
        /// IdRow is the only integer field of the view and starts at -1. Every other reference here
        /// is carried as text, such as numbers, items and sections.
        /// </summary>
        public int IdRow { get; set; } = -1;
        public string InputCustomsFormCustomNumber { get; set; }
        public string InputCustomsFormCustomSection { get; set; }
        public string InputCustomsFormNumber { get; set; }
        public string InputCustomsFormPatent { get; set; }
        public string InputInvoiceDetailItem { get; set; }
        public string InputInvoiceNumber { get; set; }
        public string InputInvoicePartNumber { get; set; }
        public string InputSupplierNumber { get; set; }
        public string OutputCustomerNumber { get; set; }
        public string OutputCustomsFormCustomNumber { get; set; }
        public string OutputCustomsFormCustomSection { get; set; }
        public string OutputCustomsFormNumber { get; set; }
        public string OutputCustomsFormPatent { get; set; }
        public string OutputInvoiceDetailItem { get; set; }
        public string OutputInvoiceNumber { get; set; }
        public string OutputInvoicePartNumber { get; set; }
        public string PreviousQuantity { get; set; }
        public decimal RequiredQty { get; set; }
        /// <summary>
        /// RollbackedValue is a string, whereas ResultDischarge.Rollbacked is a bool; nothing in
        /// either class converts between them.
        /// </summary>
        public string RollbackedValue { get; set; }
        public decimal ScrapQty { get; set; }
        public decimal WasteQty { get; set; }
    }
}
