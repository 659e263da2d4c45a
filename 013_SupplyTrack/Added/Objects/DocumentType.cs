// Written for the build: no first-commit file holds DocumentType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum DocumentType
    {
        Coverage,
        MaxMinEvent,
        PurchaseInvoiceDetail,
        PurchaseInvoiceService,
        Release,
        ReleaseEvent,
        TransportDocument,
        WMSReception,
        PurchaseOrder,
        PurchaseOrderService
    }
}
