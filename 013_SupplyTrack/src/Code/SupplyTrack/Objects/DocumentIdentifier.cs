/*
 * Carries a set of optional integer keys, one per kind of business record, and reduces them to a
 * single winning key and its matching category. Callers set whichever keys apply. The two computed
 * properties then walk the keys in a fixed priority order and stop at the first one that holds a
 * value, so several keys may be set at once but only the highest-ranked one is reported. The
 * combined property builds on both and yields a paired descriptor, or null when no ranked key is
 * set. Nothing is cached, so each read re-runs the scans against the current key values.
 */
using System;
using Brimelor.Shared.Enums;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The derived members below are computed properties with no backing field. Field-based
    /// serialization enabled by this attribute therefore stores only the settable keys, and the
    /// identifier, type and descriptor are recomputed from them after loading.
    /// </summary>
    [Serializable]
    public class DocumentIdentifier
    {
        /// <summary>
        /// Each key is a nullable int where null means not set. The scans below test HasValue only,
        /// so a key holding 0 or a negative number still counts as set and can win. Nothing in this
        /// class limits how many keys are set at the same time.
        /// </summary>
        public int? IdPurchaseOrder { get; set; }
        public int? IdPurchaseInvoice { get; set; }
        public int? IdReleaseDetail { get; set; }
        public int? IdTransportDocument { get; set; }
        public int? IdWMS { get; set; }
        public int? IdYMS { get; set; }
        public int? IdAffidavit { get; set; }
        public int? IdAffidavitDetail { get; set; }
        public int? IdCustomForm { get; set; }
        public int? IdCustomFormDetail { get; set; }
        public int? IdOriginCertificate { get; set; }
        public int? IdOriginCertificateDetail { get; set; }
        public int? IdCargoRelease { get; set; }
        public int? IdCargoReleaseDetail { get; set; }
        public int? IdDepositWithdrawal { get; set; }
        public int? IdPedimento { get; set; }
        public int? IdPedimentoItem { get; set; }
        public int? IdPedimentoDetail { get; set; }
        public int? IdIncrementable { get; set; }
        public int? IdServiceInvoice { get; set; }
        public int? IdServiceInvoiceDetail { get; set; }
        public int? IdLogisticInvoice { get; set; }
        public int? IdLogistInvoiceDetail { get; set; }
        public int? IdServicePurchaseOrder { get; set; }
        public int? IdServicePurchaseOrderDetail { get; set; }
        public int? IdMaxMIn { get; set; }
        public int? IdPurchaseInvoiceDetail { get; set; }
        public int? IdPart { get; set; }
        public int? IdPurchaseOrderDetail { get; set; }
        public int? IdQuote { get; set; }
        public int? IdQuoteDetail { get; set; }
        public int? IdPurchaseRelease { get; set; }
        public int? IdSalesInvoice { get; set; }
        public int? IdSalesInvoiceDetail { get; set; }
        public int? IdSalesRelease { get; set; }
        public int? IdSalesReleaseDetail { get; set; }
        public int? IdSalesOrder { get; set; }
        public int? IdSalesOrderDetail { get; set; }
        public int? IdTransportDocumentEquipment { get; set; }
        public int? IdTransportDocumentPacking { get; set; }
        public int? IdConsumption { get; set; }
        public int? IdConsumptionDetail { get; set; }
        public int? IdWMSReceptionDetail { get; set; }
        public int? IdYmSReceptionDetail { get; set; }
        public int? IdShippingNotice { get; set; }
        public int? IdUnitMeasure { get; set; }
        public int? IdCurrency { get; set; }
        public int? IdTransferProof { get; set; }
        public int? IdMilestoneConfirmation { get; set; }
        public int? IdPickupConfirmation { get; set; }
        public int? IdPickupRequest { get; set; }
        public int? IdPrePackingList { get; set; }
        public int? IdMovementNotice { get; set; }
        public int? IdMovementNoticeLocation { get; set; }
        public int? IdPartialShipment { get; set; }
        public int? IdListDocument { get; set; }
        public int? IdDODA { get; set; }
        public int? IdRemesa { get; set; }
        public int? IdTagNumberXSerialNumberActivosFijos { get; set; }
        public int? IdPortEntry { get; set; }
        public int? IdCargoOrder { get; set; }
        public int? IdShipmentTrafico { get; set; }
        public int? IdAVC { get; set; }

        /// <summary>
        /// Returns the value of the first set key in the ranking below, or null when none of the
        /// ranked keys is set. Example: with IdPurchaseOrder = 5 and IdPart = 9, the purchase order
        /// check fires first and 5 is returned, and IdPart is never reached.
        /// </summary>
        public int? IdDocument
        {
            get
            {
                // Rank order matters here. Moving a line changes which key wins when several are
                // set, and DocumentInfo pairs this property's result with DocumentType's, so both
                // rankings together decide which type and number end up in the descriptor.
                if (IdPurchaseOrder.HasValue) return IdPurchaseOrder;
                // Reading .Value yields a plain int that converts back to int? on return, so the
                // result equals returning the key itself.
                if (IdReleaseDetail.HasValue) return (IdReleaseDetail.Value);
                if (IdPurchaseInvoice.HasValue) return IdPurchaseInvoice;
                if (IdTransportDocument.HasValue) return IdTransportDocument;
                if (IdYMS.HasValue) return IdYMS;
                if (IdWMS.HasValue) return IdWMS;
                if (IdAffidavit.HasValue) return IdAffidavit;
                if (IdAffidavitDetail.HasValue) return IdAffidavitDetail;
                if (IdCustomForm.HasValue) return IdCustomForm;
                if (IdCustomFormDetail.HasValue) return IdCustomFormDetail;
                if (IdOriginCertificate.HasValue) return IdOriginCertificate;
                if (IdOriginCertificateDetail.HasValue) return IdOriginCertificateDetail;
                if (IdCargoRelease.HasValue) return IdCargoRelease;
                if (IdCargoReleaseDetail.HasValue) return IdCargoReleaseDetail;
                if (IdDepositWithdrawal.HasValue) return IdDepositWithdrawal;
                // The pedimento key is tested before its item and detail keys, so a record
                // carrying all three reports the pedimento number.
                if (IdPedimento.HasValue) return IdPedimento;
                if (IdPedimentoItem.HasValue) return IdPedimentoItem;
                if (IdPedimentoDetail.HasValue) return IdPedimentoDetail;
                if (IdIncrementable.HasValue) return IdIncrementable;
                if (IdServiceInvoice.HasValue) return IdServiceInvoice;
                if (IdServiceInvoiceDetail.HasValue) return IdServiceInvoiceDetail;
                if (IdLogisticInvoice.HasValue) return IdLogisticInvoice;
                if (IdLogistInvoiceDetail.HasValue) return IdLogistInvoiceDetail;
                if (IdServicePurchaseOrder.HasValue) return IdServicePurchaseOrder;
                if (IdServicePurchaseOrderDetail.HasValue) return IdServicePurchaseOrderDetail;
                if (IdMaxMIn.HasValue) return IdMaxMIn;
                if (IdPurchaseInvoiceDetail.HasValue) return IdPurchaseInvoiceDetail;
                if (IdPart.HasValue) return IdPart;
                if (IdPurchaseOrderDetail.HasValue) return IdPurchaseOrderDetail;
                if (IdQuote.HasValue) return IdQuote;
                if (IdQuoteDetail.HasValue) return IdQuoteDetail;
                if (IdPurchaseRelease.HasValue) return IdPurchaseRelease;
                if (IdSalesInvoice.HasValue) return IdSalesInvoice;
                if (IdSalesInvoiceDetail.HasValue) return IdSalesInvoiceDetail;
                if (IdSalesRelease.HasValue) return IdSalesRelease;
                if (IdSalesReleaseDetail.HasValue) return IdSalesReleaseDetail;
                if (IdSalesOrder.HasValue) return IdSalesOrder;
                if (IdSalesOrderDetail.HasValue) return IdSalesOrderDetail;
                if (IdTransportDocumentEquipment.HasValue) return IdTransportDocumentEquipment;
                if (IdTransportDocumentPacking.HasValue) return IdTransportDocumentPacking;
                if (IdConsumption.HasValue) return IdConsumption;
                if (IdConsumptionDetail.HasValue) return IdConsumptionDetail;
                if (IdWMSReceptionDetail.HasValue) return IdWMSReceptionDetail;
                if (IdYmSReceptionDetail.HasValue) return IdYmSReceptionDetail;
                if (IdShippingNotice.HasValue) return IdShippingNotice;
                if (IdUnitMeasure.HasValue) return IdUnitMeasure;
                if (IdTransferProof.HasValue) return IdTransferProof;
                if (IdPickupConfirmation.HasValue) return IdPickupConfirmation;
                if (IdPickupRequest.HasValue) return IdPickupRequest;
                if (IdPrePackingList.HasValue) return IdPrePackingList;
                if (IdMovementNotice.HasValue) return IdMovementNotice;
                if (IdMovementNoticeLocation.HasValue) return IdMovementNoticeLocation;
                if (IdPartialShipment.HasValue) return IdPartialShipment;
                if (IdListDocument.HasValue) return IdListDocument;
                if (IdDODA.HasValue) return IdDODA;
                if (IdRemesa.HasValue) return IdRemesa;
                if (IdTagNumberXSerialNumberActivosFijos.HasValue) return IdTagNumberXSerialNumberActivosFijos;
                if (IdPortEntry.HasValue) return IdPortEntry;
                if (IdCargoOrder.HasValue) return IdCargoOrder;
                if (IdShipmentTrafico.HasValue) return IdShipmentTrafico;
                if (IdAVC.HasValue) return IdAVC;

                // Reached only when every key tested above is null, which is exactly the case in
                // which DocumentType falls through to BlankDocument.
                return null;
            }
        }

        /// <summary>
        /// Maps the first set key in its ranking to the matching enum member, falling back to
        /// BlankDocument when no ranked key is set. With IdPurchaseOrder = 5 and IdPart = 9 the
        /// result is PurchaseOrder, the category that goes with the 5 returned by IdDocument.
        /// </summary>
        public DocumentGeneralType DocumentType
        {
            get
            {
                if (IdPurchaseOrder.HasValue) return DocumentGeneralType.PurchaseOrder;
                if (IdReleaseDetail.HasValue) return (DocumentGeneralType.ReleaseDetail);
                // Key names and enum member names do not always line up. Here the purchase invoice
                // key maps to the Purchase member, and several later lines map to plural or
                // differently spelled members, so check the enum rather than assuming a name when
                // adding a key.
                if (IdPurchaseInvoice.HasValue) return DocumentGeneralType.Purchase;
                if (IdTransportDocument.HasValue) return DocumentGeneralType.TransportDocument;
                if (IdWMS.HasValue) return DocumentGeneralType.WMS;
                if (IdYMS.HasValue) return DocumentGeneralType.YMS;
                if (IdAffidavit.HasValue) return DocumentGeneralType.Affidavit;
                if (IdAffidavitDetail.HasValue) return DocumentGeneralType.AffidavitDetail;
                if (IdCustomForm.HasValue) return DocumentGeneralType.CustomForm;
                if (IdCustomFormDetail.HasValue) return DocumentGeneralType.CustomFormDetail;
                if (IdOriginCertificate.HasValue) return DocumentGeneralType.OriginCertificate;
                if (IdOriginCertificateDetail.HasValue) return DocumentGeneralType.OriginCertificateDetail;
                if (IdCargoRelease.HasValue) return DocumentGeneralType.CargoRelease;
                if (IdCargoReleaseDetail.HasValue) return DocumentGeneralType.CargoReleaseDetail;
                if (IdDepositWithdrawal.HasValue) return DocumentGeneralType.DepositWithdrawal;
                if (IdPedimento.HasValue) return DocumentGeneralType.Pedimento;
                if (IdPedimentoItem.HasValue) return DocumentGeneralType.PedimentoItem;
                if (IdPedimentoDetail.HasValue) return DocumentGeneralType.PedimentoDetail;
                if (IdIncrementable.HasValue) return DocumentGeneralType.Incrementable;
                if (IdServiceInvoice.HasValue) return DocumentGeneralType.ServiceInvoice;
                if (IdServiceInvoiceDetail.HasValue) return DocumentGeneralType.ServiceInvoiceDetail;
                if (IdLogisticInvoice.HasValue) return DocumentGeneralType.LogisticInvoice;
                if (IdLogistInvoiceDetail.HasValue) return DocumentGeneralType.LogisticInvoiceDetail;
                if (IdServicePurchaseOrder.HasValue) return DocumentGeneralType.ServicePurchaseOrder;
                if (IdServicePurchaseOrderDetail.HasValue) return DocumentGeneralType.ServicePurchaseOrderDetail;
                if (IdMaxMIn.HasValue) return DocumentGeneralType.MaxMin;
                if (IdPurchaseInvoiceDetail.HasValue) return DocumentGeneralType.PurchaseInvoiceDetail;
                if (IdPart.HasValue) return DocumentGeneralType.Part;
                if (IdPurchaseOrderDetail.HasValue) return DocumentGeneralType.PurchaseOrderDetail;
                if (IdQuote.HasValue) return DocumentGeneralType.Quote;
                if (IdQuoteDetail.HasValue) return DocumentGeneralType.QuoteDetail;
                if (IdPurchaseRelease.HasValue) return DocumentGeneralType.PurchaseRelease;
                if (IdSalesInvoice.HasValue) return DocumentGeneralType.SalesInvoice;
                if (IdSalesInvoiceDetail.HasValue) return DocumentGeneralType.SalesInvoiceDetail;
                if (IdSalesRelease.HasValue) return DocumentGeneralType.SalesRelease;
                if (IdSalesReleaseDetail.HasValue) return DocumentGeneralType.SalesReleaseDetail;
                if (IdSalesOrder.HasValue) return DocumentGeneralType.SalesOrder;
                if (IdSalesOrderDetail.HasValue) return DocumentGeneralType.SalesOrderDetail;
                // The equipment and packing keys map to plural member names, unlike their singular
                // key names.
                if (IdTransportDocumentEquipment.HasValue) return DocumentGeneralType.TransportDocumentEquipments;
                if (IdTransportDocumentPacking.HasValue) return DocumentGeneralType.TransportDocumentPackings;
                if (IdConsumption.HasValue) return DocumentGeneralType.Consumption;
                if (IdConsumptionDetail.HasValue) return DocumentGeneralType.ConsumptionDetail;
                if (IdWMSReceptionDetail.HasValue) return DocumentGeneralType.WMSReceptionDetail;
                if (IdYmSReceptionDetail.HasValue) return DocumentGeneralType.YmSReceptionDetail;
                if (IdShippingNotice.HasValue) return DocumentGeneralType.ShippingNotice;
                if (IdUnitMeasure.HasValue) return DocumentGeneralType.UnitMeasure;
                if (IdTransferProof.HasValue) return DocumentGeneralType.TransferProof;
                if (IdPickupConfirmation.HasValue) return DocumentGeneralType.PickupConfirmation;
                if (IdPickupRequest.HasValue) return DocumentGeneralType.PickupRequest;
                if (IdPrePackingList.HasValue) return DocumentGeneralType.PrePackingList;
                if (IdMovementNotice.HasValue) return DocumentGeneralType.MovementNotice;
                if (IdMovementNoticeLocation.HasValue) return DocumentGeneralType.MovementNoticeLocation;
                if (IdPartialShipment.HasValue) return DocumentGeneralType.PartialShipment;
                if (IdListDocument.HasValue) return DocumentGeneralType.ListDocument;
                if (IdDODA.HasValue) return DocumentGeneralType.DODA;
                if (IdRemesa.HasValue) return DocumentGeneralType.Remesa;
                // This key maps to the TagSeriales member, whose name differs from the key's.
                if (IdTagNumberXSerialNumberActivosFijos.HasValue) return DocumentGeneralType.TagSeriales;
                if (IdPortEntry.HasValue) return DocumentGeneralType.PortEntry;
                if (IdCargoOrder.HasValue) return DocumentGeneralType.CargoOrder;
                if (IdShipmentTrafico.HasValue) return DocumentGeneralType.ShipmentTrafico;
                if (IdAVC.HasValue) return DocumentGeneralType.AVC;

                // Sentinel that DocumentInfo tests for; any other result means at least one ranked
                // key is set.
                return DocumentGeneralType.BlankDocument;
            }
        }

        /// <summary>
        /// Builds a new DocumentInfo from the winning type and key on each read, or returns null
        /// when nothing is set, so callers must null-check the result before using it.
        /// </summary>
        public DocumentInfo DocumentInfo
        {
            get
            {
                // Starts as null so that the blank case falls straight through to the return.
                DocumentInfo dInfo = null;
                // DocumentType comes out non-blank only when a key that IdDocument also tests
                // holds a value, so IdDocument is non-null here and .Value does not throw. Each
                // read of this property runs the DocumentType scan twice and the IdDocument scan
                // once.
                if (DocumentType != DocumentGeneralType.BlankDocument)
                    dInfo = new DocumentInfo( DocumentType, IdDocument.Value);

                // Example: with only IdSalesOrder = 42 set, the result is a DocumentInfo built
                // from SalesOrder and 42; with every key null, the result is null.
                return dInfo;
            }
        }
    }
}
