// Written for the build: the members of DocumentReferenceFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class DocumentReferenceFinder
    {
        /// <summary>
        /// Every id in this part of the class starts at -1, not 0, so a finder built with new
        /// carries -1 in each field a caller leaves alone. Only the ids a caller assigns differ
        /// from that value. Because the class is partial, these properties join its other
        /// declarations into one type, so no name here may repeat a member declared there.
        /// </summary>
        public int IdAffidavit { get; set; } = -1;
        public int IdAffidavitDetail { get; set; } = -1;
        public int IdAVC { get; set; } = -1;
        public int IdCargoOrder { get; set; } = -1;
        public int IdCargoRelease { get; set; } = -1;
        public int IdCargoReleaseDetail { get; set; } = -1;
        public int IdConsumption { get; set; } = -1;
        public int IdConsumptionDetail { get; set; } = -1;
        public int IdCustomForm { get; set; } = -1;
        public int IdCustomFormDetail { get; set; } = -1;
        public int IdDepositWithdrawal { get; set; } = -1;
        /// <summary>
        /// IdDocumentReference has the same name and the same -1 start as the property
        /// DocumentReference declares, so a value can be copied across by name.
        /// </summary>
        public int IdDocumentReference { get; set; } = -1;
        public int IdDODA { get; set; } = -1;
        public int IdIncrementable { get; set; } = -1;
        public int IdLogisticInvoice { get; set; } = -1;
        /// <summary>
        /// C# names are case-sensitive, so IdLogistInvoiceDetail, IdMaxMIn and IdYmSReceptionDetail
        /// must be written exactly as they stand here; a spelling such as IdYMSReceptionDetail
        /// would not refer to this property.
        /// </summary>
        public int IdLogistInvoiceDetail { get; set; } = -1;
        public int IdMaxMIn { get; set; } = -1;
        public int IdMovementNotice { get; set; } = -1;
        public int IdOriginCertificate { get; set; } = -1;
        public int IdOriginCertificateDetail { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdPedimento { get; set; } = -1;
        public int IdPedimentoDetail { get; set; } = -1;
        public int IdPedimentoItem { get; set; } = -1;
        public int IdPickupConfirmation { get; set; } = -1;
        public int IdPickupRequest { get; set; } = -1;
        public int IdPortEntry { get; set; } = -1;
        public int IdPrePackingList { get; set; } = -1;
        public int IdPurchaseInvoice { get; set; } = -1;
        public int IdPurchaseInvoiceDetail { get; set; } = -1;
        /// <summary>
        /// Header and detail ids are separate fields, for example IdPurchaseOrder and
        /// IdPurchaseOrderDetail, or IdWMS and IdWMSReceptionDetail, so setting a detail id leaves
        /// its header id at -1.
        /// </summary>
        public int IdPurchaseOrder { get; set; } = -1;
        public int IdPurchaseOrderDetail { get; set; } = -1;
        public int IdPurchaseRelease { get; set; } = -1;
        public int IdQuote { get; set; } = -1;
        public int IdQuoteDetail { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdRemesa { get; set; } = -1;
        public int IdSalesInvoice { get; set; } = -1;
        public int IdSalesInvoiceDetail { get; set; } = -1;
        public int IdSalesOrder { get; set; } = -1;
        public int IdSalesOrderDetail { get; set; } = -1;
        public int IdSalesRelease { get; set; } = -1;
        public int IdSalesReleaseDetail { get; set; } = -1;
        public int IdServiceInvoice { get; set; } = -1;
        public int IdServiceInvoiceDetail { get; set; } = -1;
        public int IdServicePurchaseOrder { get; set; } = -1;
        public int IdServicePurchaseOrderDetail { get; set; } = -1;
        public int IdShipmentTrafico { get; set; } = -1;
        public int IdShippingNotice { get; set; } = -1;
        public int IdTagNumberXSerialNumberActivosFijos { get; set; } = -1;
        public int IdTransportDocument { get; set; } = -1;
        public int IdTransportDocumentEquipment { get; set; } = -1;
        public int IdTransportDocumentPacking { get; set; } = -1;
        public int IdWMS { get; set; } = -1;
        public int IdWMSReceptionDetail { get; set; } = -1;
        public int IdYMS { get; set; } = -1;
        public int IdYmSReceptionDetail { get; set; } = -1;
    }
}
