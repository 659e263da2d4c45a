/*
 * Holds one carrier release line as a plain data record. It covers the release and part, supplier
 * and destination, carrier assignment, pickup confirmation and package counts, and links to
 * invoice, pickup request and purchase order. Every property is a direct get/set over a protected
 * field with no validation or derived logic, so the values are only as consistent as the code that
 * fills them. Most unset integer ids default to -1, unset non-nullable dates to DateTime.MaxValue,
 * and optional dates to null, so a caller can compare against these values to detect a field that
 * was never set.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for CarrierRelease.
    /// </summary>
    public class CarrierRelease
    {
        /// <summary>
        /// idReleaseDetail and idRelease have no initializer, so they start at 0 rather than -1,
        /// and a test for -1 will not detect that they are unset.
        /// </summary>
        protected int idReleaseDetail;
        protected int idRelease;
        /// <summary>
        /// String fields start empty rather than null, so their getters return "" until set. The
        /// exceptions are culture, carrierName and intNumeroFactura, which start null.
        /// </summary>
        protected string releaseNumber = String.Empty;
        /// <summary>
        /// releaseDate, confirmedDate and pickupConfirmationDate are nullable, so null means no
        /// date yet and any non-null value is a real timestamp.
        /// </summary>
        protected Nullable<DateTime> releaseDate = null;
        protected string numeroParteCompania = String.Empty;
        protected string descParte = String.Empty;
        protected string proveedor = String.Empty;
        protected string companiaDestino = String.Empty;
        protected Nullable<DateTime> confirmedDate = null;
        /// <summary>
        /// -1 means no linked record, and every int id field declared after this one starts the
        /// same way.
        /// </summary>
        protected int idCarrier = -1;
        /// <summary>
        /// On non-nullable dates, DateTime.MaxValue stands for unset; the same holds for
        /// authorizationDate and date. For example, a test such as expirationCarrier &lt;
        /// DateTime.Now stays false until a real value is stored.
        /// </summary>
        protected DateTime expirationCarrier = DateTime.MaxValue;
        protected DateTime authorizationDate = DateTime.MaxValue;
        /// <summary>
        /// Starts at 0, and because it is a double, fractional amounts are kept as given.
        /// </summary>
        protected double eventCancellationTime = 0;
        protected string bLWayBill = String.Empty;
        protected int idCompany = -1;
        protected int idDestinationLocation = -1;
        protected int idDocumentoTransporte = -1;
        protected string culture;
        protected string carrierName;
        protected Nullable<DateTime> pickupConfirmationDate = null;
        protected DateTime date = DateTime.MaxValue;
        protected string login = String.Empty;
        protected int idPickupConfirmation = -1;
        /// <summary>
        /// Quantities also start at -1, so 0 remains a valid count. packQty, packType and
        /// idPackType describe the package as given, while confirmedQty, packTypeConfirmed and
        /// idPackTypeConfirmed hold the confirmed values; nothing here keeps the two sets in step.
        /// </summary>
        protected int packQty = -1;
        protected string packType = String.Empty;
        protected int idPackType = -1;
        protected int confirmedQty = -1;
        protected string packTypeConfirmed = String.Empty;
        protected int idPreBLPackage = -1;
        protected int idPackTypeConfirmed = -1;
        /// <summary>
        /// Defaults to false, and no other field or property changes it.
        /// </summary>
        protected bool toConfirm = false;
        protected int idInvoiceDetail = -1;
        protected int idInvoice = -1;
        protected int idPickupRequest = -1;
        protected int idPurchaseOrder = -1;
        protected string purchaseOrder = string.Empty;
        /// <summary>
        /// Has no initializer, so it starts at 0. It is an int rather than a bool, so values other
        /// than 0 and 1 are stored unchanged.
        /// </summary>
        protected int onlyAuthorized;
        protected string intNumeroFactura;
        protected string partSupplier = string.Empty;

        /// <summary>
        /// Leaves every field at its declared default; callers fill the record through the setters,
        /// in any order.
        /// </summary>
        public CarrierRelease()
        {
        }
        public int IdDocumentoTransporte
        {
            set { idDocumentoTransporte = value; }
            get { return idDocumentoTransporte; }
        }
        public int IdCompany
        {
            set { idCompany = value; }
            get { return idCompany; }
        }
        public string BLWayBill
        {
            set { bLWayBill = value; }
            get { return bLWayBill; }
        }
        public double EventCancellationTime
        {
            set { eventCancellationTime = value; }
            get { return eventCancellationTime; }
        }
        public int OnlyAuthorized
        {
            set { onlyAuthorized = value; }
            get { return onlyAuthorized; }
        }
        /// <summary>
        /// Assigning DateTime.MaxValue puts this back into the unset state.
        /// </summary>
        public DateTime AuthorizationDate
        {
            set { authorizationDate = value; }
            get { return authorizationDate; }
        }
        public DateTime ExpirationCarrier
        {
            set { expirationCarrier = value; }
            get { return expirationCarrier; }
        }

        /// <summary>
        /// Independent of IdCarrier: setting one never updates the other, so a caller that changes
        /// the carrier must set both.
        /// </summary>
        public string CarrierName
        {
            set { carrierName = value; }
            get { return carrierName; }
        }

        public int IdReleaseDetail
        {
            set { idReleaseDetail = value; }
            get { return idReleaseDetail; }
        }
        public int IdRelease
        {
            set { idRelease = value; }
            get { return idRelease; }
        }


        public string ReleaseNumber
        {
            set { releaseNumber = value; }
            get { return releaseNumber; }
        }


        /// <summary>
        /// Accepts null, which is the unset state.
        /// </summary>
        public Nullable<DateTime> ReleaseDate
        {
            set { releaseDate = value; }
            get { return releaseDate; }
        }


        public string NumeroParteCompania
        {
            set { numeroParteCompania = value; }
            get { return numeroParteCompania; }
        }


        public string DescParte
        {
            set { descParte = value; }
            get { return descParte; }
        }

        public string Proveedor
        {
            set { proveedor = value; }
            get { return proveedor; }
        }
        public string CompaniaDestino
        {
            set { companiaDestino = value; }
            get { return companiaDestino; }
        }


        public Nullable<DateTime> ConfirmedDate
        {
            set { confirmedDate = value; }
            get { return confirmedDate; }
        }

        public int IdCarrier
        {

            set { idCarrier = value; }
            get { return idCarrier; }
        }
        public string Culture
        {
            set { culture = value; }
            get { return culture; }
        }
        public int IdDestinationLocation
        {
            set { idDestinationLocation = value; }
            get { return idDestinationLocation; }
        }


        /// <summary>
        /// Null until a pickup confirmation date is assigned, and never derived from Date or
        /// IdPickupConfirmation.
        /// </summary>
        public Nullable<DateTime> PickupConfirmationDate
        {

            set { pickupConfirmationDate = value; }
            get { return pickupConfirmationDate; }
        }


        public DateTime Date
        {
            set { date = value; }
            get { return date; }
        }


        public string Login
        {

            set { login = value; }
            get { return login; }
        }


        public int IdPickupConfirmation
        {
            set { idPickupConfirmation = value; }
            get { return idPickupConfirmation; }
        }


        public int PackQty
        {
            set { packQty = value; }
            get { return packQty; }
        }
        public int IdPackType
        {
            set { idPackType = value; }
            get { return idPackType; }
        }

        public int ConfirmedQty
        {
            set { confirmedQty = value; }
            get { return confirmedQty; }
        }

        public string PackType
        {
            set { packType = value; }
            get { return packType; }
        }

        public string PackTypeConfirmed
        {
            set { packTypeConfirmed = value; }
            get { return packTypeConfirmed; }
        }
        public int IdPreBLPackage
        {
            set { idPreBLPackage = value; }
            get { return idPreBLPackage; }
        }
        public int IdPackTypeConfirmed
        {
            set { idPackTypeConfirmed = value; }
            get { return idPackTypeConfirmed; }
        }


        /// <summary>
        /// A plain flag, not computed from ConfirmedQty or ConfirmedDate.
        /// </summary>
        public bool ToConfirm
        {

            set { toConfirm = value; }
            get { return toConfirm; }
        }
        public int IdInvoiceDetail
        {
            set { idInvoiceDetail = value; }
            get { return idInvoiceDetail; }
        }
        public int IdInvoice
        {
            set { idInvoice = value; }
            get { return idInvoice; }
        }
        public int IdPickupRequest
        {
            set { idPickupRequest = value; }
            get { return idPickupRequest; }
        }
        public int IdPurchaseOrder
        {
            set { idPurchaseOrder = value; }
            get { return idPurchaseOrder; }
        }
        public string PurchaseOrder
        {
            set { purchaseOrder = value; }
            get { return purchaseOrder; }
        }
        /// <summary>
        /// Stored as a string and starts null, unlike most string fields here.
        /// </summary>
        public string IntNumeroFactura
        {
            set { intNumeroFactura = value; }
            get { return intNumeroFactura; }
        }
        public string PartSupplier
        {
            set { partSupplier = value; }
            get { return partSupplier; }
        }
    }
}
