// Written for the build: no first-commit file holds CargoReleaseDetails; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Binary serialization walks every field, including LstBLPackage and LstReceptionDetail, so
    /// the elements of both lists are serialized with each detail.
    /// </summary>
    [Serializable]
    public class CargoReleaseDetails
    {
        public string Description { get; set; }
        public string EquipmentNumber { get; set; }
        /// <summary>
        /// The Id* properties from here through IdSupplier start at -1. Further down, IdBLPackage,
        /// IdCarrierDefault, IdPackType, IdPackTypeConfirmed, IdPickupConfirmation and
        /// IdPickupRequest start at 0, and IdCarrier starts null, so an unset id reads differently
        /// depending on the property.
        /// </summary>
        public int IdCargoRelease { get; set; } = -1;
        public int IdCargoReleaseDetail { get; set; } = -1;
        public int IdCUM { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdDestinationLocation { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdReceptionDetail { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int Item { get; set; }
        /// <summary>
        /// Both lists are null until assigned.
        /// </summary>
        public IList<SupplyTrack.Objects.BLPackage> LstBLPackage { get; set; }
        public IList<SupplyTrack.Objects.ReceptionDetail> LstReceptionDetail { get; set; }
        /// <summary>
        /// MissingQuantity, PendingQuantity, RequiredQuantity and ShippedQuantity are independent
        /// setters. The class derives none of them from the others, so whoever sets one must keep
        /// the rest consistent.
        /// </summary>
        public decimal MissingQuantity { get; set; }
        public string PartNumber { get; set; }
        public string PaymentType { get; set; }
        public decimal PendingQuantity { get; set; }
        public string Remarks { get; set; }
        public decimal RequiredQuantity { get; set; }
        public decimal ShippedQuantity { get; set; }
        /// <summary>
        /// If never set, Status holds '\0'.
        /// </summary>
        public char Status { get; set; }
        /// <summary>
        /// ConfirmedQty and PackQty are ints while the other quantities are decimals, so these two
        /// cannot hold fractional amounts.
        /// </summary>
        public int ConfirmedQty { get; set; }
        public string CUM { get; set; }
        /// <summary>
        /// DateAuthorized is not nullable, so an unset value reads DateTime.MinValue.
        /// ExpirationCarrierDate and PickConfirmationDate read null instead.
        /// </summary>
        public System.DateTime DateAuthorized { get; set; }
        public System.DateTime? ExpirationCarrierDate { get; set; }
        public int IdBLPackage { get; set; }
        public int? IdCarrier { get; set; }
        public int IdCarrierDefault { get; set; }
        public int IdPackType { get; set; }
        public int IdPackTypeConfirmed { get; set; }
        public int IdPickupConfirmation { get; set; }
        public int IdPickupRequest { get; set; }
        public int PackQty { get; set; }
        public string PackTypeConfirmed { get; set; }
        public string PartModelDescription { get; set; }
        public string PartModelNumber { get; set; }
        public System.DateTime? PickConfirmationDate { get; set; }
        public string SupplierCustomer { get; set; }
        public string SupplierCustomerNumber { get; set; }
        public bool ToConfirm { get; set; }
        public string Authorized { get; set; }
        public bool HasMaxMinConfig { get; set; }
        // shown by Pag_CarrierRelease's cargo release lines: the release's number and the destination location's description
        public string CargoReleaseNumber { get; set; }
        /// <summary>
        /// This text is carried beside IdDestinationLocation, and setting one does not update the
        /// other.
        /// </summary>
        public string DestinationLocation { get; set; }
    }
}
