// Written for the build: no first-commit file holds TransactionStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one transaction's order, invoice, release, transport, party and location values as
    /// plain auto-properties with no logic. Every property is a string, bool, int, DateTime or a
    /// nullable of those, so [Serializable] covers the whole object with no nested graph.
    /// </summary>
    [Serializable]
    public class TransactionStatus
    {
        /// <summary>
        /// These nullable flags have three states. An unassigned one reads null, which stays apart
        /// from false, so readers must compare to true or false explicitly.
        /// </summary>
        public bool? ActiveInvoice { get; set; }
        public bool? AuthorizedInvoice { get; set; }
        public string BLHouse { get; set; }
        public string BLMaster { get; set; }
        public string BuyerInvoice { get; set; }
        public string BuyerOrder { get; set; }
        public string CarrierName { get; set; }
        public string CarrierNumber { get; set; }
        public string City { get; set; }
        public string CityDestination { get; set; }
        public string CityOrigin { get; set; }
        public string Company { get; set; }
        public string CompanyNumber { get; set; }
        public string ContainerType { get; set; }
        public string Country { get; set; }
        public string CountryDestination { get; set; }
        public string CountryOrigin { get; set; }
        /// <summary>
        /// A non-nullable DateTime that is never assigned reads DateTime.MinValue, so that value is
        /// the only sign that it was left unset.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public string CustomerLocationName { get; set; }
        public string CustomerLocationNumber { get; set; }
        public string CustomerNumber { get; set; }
        /// <summary>
        /// The Ini/End date pairs can't be null, unlike DateOrder and ReleaseDate. An unassigned
        /// bound reads DateTime.MinValue, so both bounds of an untouched pair equal MinValue.
        /// </summary>
        public DateTime DateEnd { get; set; }
        public DateTime DateIni { get; set; }
        public DateTime? DateOrder { get; set; }
        public string Description { get; set; }
        public string DestinationLocationNumber { get; set; }
        public string DestinationNumber { get; set; }
        public string DocumentTypeMilestone { get; set; }
        public string Email { get; set; }
        public string ERPTransmisionNumber { get; set; }
        public DateTime EventDateEnd { get; set; }
        public DateTime EventDateIni { get; set; }
        /// <summary>
        /// Inside this class the simple name Exception binds to this property. Code here that needs
        /// the System.Exception type must spell out its full name.
        /// </summary>
        public bool Exception { get; set; }
        /// <summary>
        /// Coordinates are held as text. Any numeric use needs parsing first.
        /// </summary>
        public string GeoLocationLatitude { get; set; }
        public string GeoLocationLongitude { get; set; }
        public string GUIDItem { get; set; }
        /// <summary>
        /// The int Ids start at -1, not 0. For example, new TransactionStatus().IdCompany is -1, so
        /// an "unset" test must compare to -1.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int IdDocumentReference { get; set; } = -1;
        public int IdMilestoneConfig { get; set; } = -1;
        public int IdPurchaseInvoice { get; set; } = -1;
        public int IdPurchaseOrder { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        /// <summary>
        /// IdReleaseDetail is int? with no initializer. Unset reads null rather than the -1 the
        /// other Ids use.
        /// </summary>
        public int? IdReleaseDetail { get; set; }
        public int IdSupplier { get; set; } = -1;
        public int IdTransportDocument { get; set; } = -1;
        public string IncotermInvoice { get; set; }
        public string IncotermOrder { get; set; }
        public DateTime InvoiceDateEnd { get; set; }
        public DateTime InvoiceDateIni { get; set; }
        public string LocationType { get; set; }
        public string LOCODEDestination { get; set; }
        public string LOCODEOrigin { get; set; }
        public string Login { get; set; }
        public string MilestoneCode { get; set; }
        public string Number { get; set; }
        public bool? OrderAuthorization { get; set; }
        public bool? OrderConfirmation { get; set; }
        public DateTime OrderDateEnd { get; set; }
        public DateTime OrderDateIni { get; set; }
        public string PartDescription { get; set; }
        public string PartNumber { get; set; }
        public string PaymentTermInvoice { get; set; }
        public string PaymentTermOrder { get; set; }
        public string PurchaseInvoiceNumber { get; set; }
        public string PurchaseOrderNumber { get; set; }
        /// <summary>
        /// Nullable dates such as ReleaseDate and DateOrder read null when absent, not MinValue.
        /// </summary>
        public DateTime? ReleaseDate { get; set; }
        public string ReleaseNumber { get; set; }
        public string SerieNumber { get; set; }
        public bool? ShipmentAuthorization { get; set; }
        public bool? ShipmentConfirmation { get; set; }
        public string ShipperName { get; set; }
        public string ShipperNumber { get; set; }
        public string State { get; set; }
        public string Status { get; set; }
        public string SupplierName { get; set; }
        public string SupplierNumber { get; set; }
        public string SupplierPartNumber { get; set; }
        public string TAXID { get; set; }
        public string TOP { get; set; }
        public string TransportType { get; set; }
        public string TypeOperation { get; set; }
        public string TypeTransport { get; set; }
    }
}
