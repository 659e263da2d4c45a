// Written for the build: no first-commit file holds ReceptionDetail; its members are the ones its callers use (ReceptionNumber
// and ReceptionDate: the reception's, which Pop_SearchMerchandizeCargoRelease's available merchandise shows, as its finder's).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one reception line: the ids linking it to invoice, order, part, supplier, storage and
    /// release records, its received, packed, shipped and justified quantities, flags for
    /// inspection and packaging, and display names shown beside it. It has no methods, so each
    /// quantity is stored as assigned and none is derived from another here.
    /// </summary>
    [Serializable]
    public class ReceptionDetail
    {
        public string Actor { get; set; }
        /// <summary>
        /// Difference is a plain stored decimal; nothing here computes it from ReceivedQuantity,
        /// ShippedQuantity or any other quantity.
        /// </summary>
        public decimal Difference { get; set; }
        /// <summary>
        /// ETA is nullable, so an absent date reads as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? ETA { get; set; }
        /// <summary>
        /// The ids from IdCargoReleaseDetail through IdYMSLocation start at -1, while
        /// IdDocumentoTransporte, IdException and IdRejection further down start at 0 and IdParte
        /// at null, so a test for an unset id has to use the right value for each member.
        /// </summary>
        public int IdCargoReleaseDetail { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public int IdOrder { get; set; } = -1;
        public int IdPackageType { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdReception { get; set; } = -1;
        public int IdReceptionDetail { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdStorageWMS { get; set; } = -1;
        public int IdStorehouse { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdWMSLocation { get; set; } = -1;
        public int IdYMSLocation { get; set; } = -1;
        public bool Inspection { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal JustifiedQuantity { get; set; }
        public bool LORMETOComplete { get; set; }
        /// <summary>
        /// LstLORMETO and LstPedimento start null, unlike LstRPISerialNumber, which starts as an
        /// empty list, so only the latter can be added to on a new object without first assigning a
        /// list.
        /// </summary>
        public IList<SupplyTrack.Objects.LORMETO> LstLORMETO { get; set; }
        public IList<SupplyTrack.Objects.Pedimento> LstPedimento { get; set; }
        public IList<SupplyTrack.Objects.RelPackageIdentifierSerialNumber> LstRPISerialNumber { get; set; } = new List<SupplyTrack.Objects.RelPackageIdentifierSerialNumber>();
        public int NumberOfPackages { get; set; }
        public string OrderNumber { get; set; }
        public decimal PackedQuantity { get; set; }
        public string PartModelNumber { get; set; }
        public int QtyImpoExpo { get; set; }
        public decimal QuantityCUM { get; set; }
        public decimal QuantityWithoutStorage { get; set; }
        public decimal ReceivedQuantity { get; set; }
        public string Rejection { get; set; }
        public string ReleaseNumber { get; set; }
        public string CargoReleaseNumber { get; set; }
        public string TrackingNumber { get; set; }
        /// <summary>
        /// WithoutInspection and Inspection are independent bools, so nothing here keeps them
        /// opposite; a caller sets each on its own.
        /// </summary>
        public bool WithoutInspection { get; set; }
        public bool WithoutPackage { get; set; }
        public bool Added { get; set; }
        public bool Critical { get; set; }
        public int IdDocumentoTransporte { get; set; }
        public int IdException { get; set; }
        /// <summary>
        /// IdParte is a nullable int kept apart from IdPart, which is non-null and starts at -1;
        /// nothing here keeps the two in step.
        /// </summary>
        public int? IdParte { get; set; }
        public int IdRejection { get; set; }
        public bool IsPriceEqual { get; set; }
        public bool IsUMCQuantityEqual { get; set; }
        public int ItemNumber { get; set; }
        public string PackageTypeName { get; set; }
        public string StorehouseName { get; set; }
        public string SupplierCustomer { get; set; }
        public string PartModelDescription { get; set; }
        public decimal ShippedQuantity { get; set; }
        public string UMC { get; set; }
        public string YMSLocation { get; set; }
        public string EquipmentNumber { get; set; }
        public string ReceptionNumber { get; set; }
        public DateTime? ReceptionDate { get; set; }
        public string StatusWMS { get; set; }
        /// <summary>The code (under its parents') of the storage place that holds the line's stock (Pag_WMSRelocation's current WMS location).</summary>
        public string STCode { get; set; }
        /// <summary>What of the line is still in stock (received less withdrawn), which Pop_ServiceDetailStorage offers to relate.</summary>
        public decimal Stock { get; set; }
    }
}
