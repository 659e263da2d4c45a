// Written for the build: no first-commit file holds TransferProofSettlingView; its members are the ones its callers use,
// and those the detail page's settlings grid shows (as CustomerInventorySettlingView, its sibling, gives them).
using System;
using System.Collections.Generic;
namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferProofSettlingView
    {
        public int IdCompany { get; set; }
        public int IdTransferProofSettling { get; set; }
        public int IdSalesInvoice { get; set; }
        public string InvoiceNumber { get; set; }
        public int InvoiceItem { get; set; }
        public decimal SettledQuantity { get; set; }
        public string InvoiceURL
        {
            get { return Tools.Urls.SalesInvoice_View(IdSalesInvoice); }
        }
    }
}
