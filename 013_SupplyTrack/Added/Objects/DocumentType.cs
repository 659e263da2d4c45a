// Written for the build: no first-commit file holds DocumentType; its members are the ones its callers use.
// Each member is its document's DocumentGeneralType code, the name ExceptionTrackBLL.InsertException stores
// (Enum.GetName(typeof(DocumentGeneralType), docType)); the coverage reports have none (Unknown).
using System;
using System.Collections.Generic;
using Brimelor.Shared.Enums;

namespace SupplyTrack.Objects
{
    public enum DocumentType
    {
        Coverage = (int)DocumentGeneralType.Unknown,
        MaxMinEvent = (int)DocumentGeneralType.MMI,
        PurchaseInvoiceDetail = (int)DocumentGeneralType.PID,
        PurchaseInvoiceService = (int)DocumentGeneralType.LBD,
        Release = (int)DocumentGeneralType.PRE,
        ReleaseEvent = (int)DocumentGeneralType.PRD,
        TransportDocument = (int)DocumentGeneralType.TDO,
        WMSReception = (int)DocumentGeneralType.WRE,
        PurchaseOrder = (int)DocumentGeneralType.POR,
        PurchaseOrderService = (int)DocumentGeneralType.LPO
    }
}
