// Written for the build: the release (a schedule of quantities a customer releases against an order) and its lines.
// No first-commit file holds them; members are the ones ReleaseBLL/ReleaseDAL, the pages and the maps use.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class Release : Generic
    {
        /// <summary>
        /// Each Id field of Release starts at -1 rather than 0, so a check against 0 will not catch
        /// an id that was never set. LstFirmDetails starts as an empty list, so details can be
        /// added without a null check. The XmlIgnore attribute keeps it out of XML serialization of
        /// the release.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<ReleaseDetail> LstFirmDetails { get; set; } = new System.Collections.Generic.List<ReleaseDetail>();
        /// <summary>
        /// IdRelease carries KeyProperty, which marks it as the key among the release's fields.
        /// </summary>
        [KeyProperty] public int IdRelease { get; set; } = -1;
        /// <summary>
        /// LstForeCastDetails is handled like LstFirmDetails: it starts as an empty list and is
        /// ignored by XML serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<ReleaseDetail> LstForeCastDetails { get; set; } = new System.Collections.Generic.List<ReleaseDetail>();
        public string Number { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public string Status { get; set; }
        public decimal FinalAccumulated { get; set; }
        /// <summary>
        /// Type is a char and holds '\0' until it is assigned.
        /// </summary>
        public char Type { get; set; }
        public int IdDestinationLocation { get; set; } = -1;
        public DateTime? Date { get; set; }
        public int IdSupplierLocation { get; set; } = -1;
        public int IdPreviousRelease { get; set; } = -1;
        public int IdCustomerLocation { get; set; } = -1;
        public decimal Accumulated { get; set; }
        public int IdOriginLocation { get; set; } = -1;
        public string CreatedBy { get; set; }
        public DateTime? DateAccepted { get; set; }
        /// <summary>
        /// Closed is a nullable bool, so null (never set) stays distinct from false.
        /// </summary>
        public bool? Closed { get; set; }
        public string AcceptedBy { get; set; }
        public DateTime? DateAcceptedFinal { get; set; }
        public int IdSupplier { get; set; } = -1;
        public DateTime? DateMax { get; set; }
        /// <summary>
        /// LstPreviuosFirmDetails and LstPreviousForeCastDetails have no initializer, unlike the
        /// other two lists, so they start null. Code must assign or null-check them before it
        /// iterates.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<ReleaseDetail> LstPreviuosFirmDetails { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<ReleaseDetail> LstPreviousForeCastDetails { get; set; }
        public DateTime? DateAuthorizedFinal { get; set; }
        public DateTime? DateCreated { get; set; }
        public string CreationMode { get; set; }
        public string FinalAuthorizedBy { get; set; }
        public int IdReleaseConfiguration { get; set; } = -1;
        public DateTime? DateFilter { get; set; }
        public string OrderNumber { get; set; }
        public string FinalAcceptedBy { get; set; }
        public decimal OrderQuantity { get; set; }
        public DateTime? DateAuthorized { get; set; }
        /// <summary>
        /// IdCarrier is declared int? but initialized to -1, so it starts non-null with -1 and is
        /// null only when null is assigned explicitly.
        /// </summary>
        public int? IdCarrier { get; set; } = -1;
        public string Actor { get; set; }
        public string AuthorizedBy { get; set; }
        public DateTime? ERPTransferDate { get; set; }
        public string ERPTransferNumber { get; set; }
        public int IdIncoterm { get; set; } = -1;
        public string PartModelNumber { get; set; }
        public DateTime? LastTransference { get; set; }
        public int IdNextRelease { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public bool Confirmed { get; set; }
        public string PreviousReleaseNumber { get; set; }
    }

    [Serializable]
    public partial class ReleaseDetail
    {
        /// <summary>
        /// LstConfirmedDetails has no initializer and no XmlIgnore, so it starts null, unlike
        /// Release's LstFirmDetails.
        /// </summary>
        public System.Collections.Generic.IList<ReleaseDetail> LstConfirmedDetails { get; set; }
        public DateTime? Date { get; set; }
        public decimal Quantity { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// IdReleaseDetail is the detail's KeyProperty and starts at -1. IdRelease below also
        /// starts at -1 until the detail is tied to a release.
        /// </summary>
        [KeyProperty] public int IdReleaseDetail { get; set; } = -1;
        public DateTime? ConfirmedDate { get; set; }
        public int IdRelease { get; set; } = -1;
        public DateTime? FinalAuthorizationDate { get; set; }
        public decimal ConfirmedQuantity { get; set; }
        public DateTime? FinalConfirmedDate { get; set; }
        public decimal FinalConfirmedQuantity { get; set; }
        public DateTime? FinalConfirmationDate { get; set; }
        /// <summary>
        /// Firm and Selected are plain bools and default to false, with no null state.
        /// </summary>
        public bool Firm { get; set; }
        public bool Selected { get; set; }
        public decimal ReceivedQuantity { get; set; }
        public decimal Accumulated { get; set; }
        public decimal Variation { get; set; }
        public DateTime? DockCloseTime { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public DateTime? AuthorizationDate { get; set; }
        public int IdReleaseDetailP { get; set; } = -1;
        public string FinalConfirmedBy { get; set; }
        public string FinalAuthorizedBy { get; set; }
        public DateTime? SelectedDate { get; set; }
        /// <summary>
        /// InsertedBy is an int, whereas Release.CreatedBy is a string.
        /// </summary>
        public int InsertedBy { get; set; }
        public int IdEvent { get; set; } = -1;
        public DateTime? CancelationDate { get; set; }
        public int Item { get; set; }
        /// <summary>
        /// IdCarrier here is a plain int starting at -1, while Release.IdCarrier is nullable.
        /// </summary>
        public int IdCarrier { get; set; } = -1;
        public string ReleaseNumber { get; set; }
        /// <summary>
        /// availableReleaseQty is a string, not a decimal like Quantity, so it must be parsed
        /// before any arithmetic with the other quantities.
        /// </summary>
        public string availableReleaseQty { get; set; }
    }

}
