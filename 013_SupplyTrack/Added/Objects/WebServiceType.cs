// Written for the build: no first-commit file holds WebServiceType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// No member has an explicit value, so each value is its position counted from 0:
    /// AttachedDocuments is 0, BOM is 1, and WMSReceptions is 43.
    /// </summary>
    public enum WebServiceType
    {
        /// <summary>
        /// Inserting, removing or reordering members shifts the number of every later member, so
        /// any stored numeric value would then point to a different one.
        /// </summary>
        AttachedDocuments,
        BOM,
        BOM_Actual,
        Consumptions,
        ConsumptionsContryOrigin,
        Containers,
        Currencies,
        EEI,
        ElectronicPaymentsResponse,
        Entities,
        EventReleaseConfirmations,
        ExchangeRates,
        GenericOutbound,
        Inbox,
        Inventory_Adjustments,
        InventoryReports,
        InvoiceDelivery,
        Locations,
        LogisticInvoices,
        LogisticRoutes,
        MaterialVariances,
        Milestones,
        modelMasterHeader,
        MovementNotice,
        OperationDataList,
        orderResponse,
        PackageSettings,
        PartConversions,
        PartsModels,
        /// <summary>
        /// ToString and Enum.Parse use the exact member name, such as "Payment_Terms", and
        /// Enum.Parse is case-sensitive unless asked otherwise, which matters for names like
        /// modelMasterHeader.
        /// </summary>
        Payment_Terms,
        PedimentoByInboundControlNumber,
        Pedimentos,
        PrePackingLists,
        PurchaseInvoice,
        PurchaseOrders,
        Quotations,
        ReleaseOrders,
        SAAIValues,
        SalesOrders,
        Services,
        ShippingNotices,
        TransportDocuments,
        Update,
        WMSReceptions
    }
}
