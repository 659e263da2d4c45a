/*
 * Carries one record that joins release, cargo release, invoice, purchase order, part, customer,
 * carrier and pickup confirmation data, along with packing quantities and a culture name. It is a
 * plain holder with no logic: every property reads and writes its own backing field, and no member
 * derives or checks another. Keeping related values consistent, such as IdRelease with
 * ReleaseNumber, is up to whoever fills it. Defaults are not uniform, which matters when a caller
 * tests for an unset value, and the field comments below note where they differ.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Item para consultar los trans
    /// </summary>
    public class SaleCarrierSelection
    {
        /// <summary>
        /// These two ids have no initializer, so they start at 0 rather than the -1 used by the
        /// later id fields. A test for -1 will not detect an unset IdRelease or IdReleaseDetail.
        /// </summary>
        protected int idReleaseDetail;
        protected int idRelease;

        /// <summary>
        /// culture and carrierName start as null, while most other strings start empty. String
        /// checks on these two must allow for null.
        /// </summary>
        protected string culture;
        protected string carrierName;
        /// <summary>
        /// These three DateTime fields, together with date below, are not nullable. Unset means
        /// DateTime.MinValue rather than null, unlike the DateTime? fields further down.
        /// </summary>
        protected DateTime expirationCarrier;
        protected DateTime authorizationDate;
        /// <summary>
        /// This is an int rather than a bool and starts at 0. The class puts no limit on which
        /// values it holds.
        /// </summary>
        protected int onlyAuthorized;
        protected DateTime date;

        /// <summary>
        /// Starts at 0, and the class attaches no unit to this number.
        /// </summary>
        protected double eventCancellationTime = 0d;
        protected string bLWayBill = string.Empty;
        /// <summary>
        /// From here on every integer id defaults to -1, so a value of 0 is a set id and not the
        /// default.
        /// </summary>
        protected int idCompany = -1;
        protected int idDestinationLocation = -1;
        protected int idDocumentoTransporte = -1;
        /// <summary>
        /// This and the other nullable dates start null, so a missing date differs from
        /// DateTime.MinValue, which is the unset value of the plain DateTime fields.
        /// </summary>
        protected DateTime? pickupConfirmationDate = null;
        protected string login = string.Empty;
        protected int idPickupConfirmation = -1;
        /// <summary>
        /// Both quantities, PackQty and ConfirmedQty, start at -1, so a stored count of 0 is
        /// distinct from the default. Nothing here compares the two counts or their pack types.
        /// </summary>
        protected int packQty = -1;
        protected string packType = string.Empty;
        protected int idPackType = -1;
        protected int confirmedQty = -1;
        protected string packTypeConfirmed = string.Empty;
        protected int idPreBLPackage = -1;
        protected int idPackTypeConfirmed = -1;
        /// <summary>
        /// ToConfirm starts false and is not tied to PickupConfirmationDate or
        /// IdPickupConfirmation, so setting one leaves the others unchanged.
        /// </summary>
        protected bool toConfirm = false;

        public int IdDocumentoTransporte
        {
            get { return idDocumentoTransporte; }
            set { idDocumentoTransporte = value; }
        }

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        public string BLWayBill
        {
            get { return bLWayBill; }
            set { bLWayBill = value; }
        }

        public double EventCancellationTime
        {
            get { return eventCancellationTime; }
            set { eventCancellationTime = value; }
        }

        public int OnlyAuthorized
        {
            get { return onlyAuthorized; }
            set { onlyAuthorized = value; }
        }

        public DateTime AuthorizationDate
        {
            get { return authorizationDate; }
            set { authorizationDate = value; }
        }
        public DateTime ExpirationCarrier
        {
            get { return expirationCarrier; }
            set { expirationCarrier = value; }
        }
        public string CarrierName
        {
            get { return carrierName; }
            set { carrierName = value; }
        }

        public int IdReleaseDetail
        {
            get { return idReleaseDetail; }
            set { idReleaseDetail = value; }
        }
        public int IdRelease
        {
            get { return idRelease; }
            set { idRelease = value; }
        }

        protected string releaseNumber = string.Empty;
        public string ReleaseNumber
        {
            get { return releaseNumber; }
            set { releaseNumber = value; }
        }
        protected DateTime? releaseDate = null;
        public DateTime? ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }
        
        protected string numeroParteCompania = string.Empty;
        public string NumeroParteCompania
        {
            get { return numeroParteCompania; }
            set { numeroParteCompania = value; }
        }
        protected string descParte = string.Empty;
        public string DescParte
        {
            get { return descParte; }
            set { descParte = value; }
        }
        protected string proveedor = string.Empty;
        public string Proveedor
        {
            get { return proveedor; }
            set { proveedor = value; }
        }
        protected string companiaDestino = string.Empty;
        public string CompaniaDestino
        {
            get { return companiaDestino; }
            set { companiaDestino = value; }
        }

        protected DateTime? confirmedDate = null;
        public DateTime? ConfirmedDate
        {
            get { return confirmedDate; }
            set { confirmedDate = value; }
        }

        protected int idCarrier = -1;
        public int IdCarrier
        {
            get { return idCarrier; }
            set { idCarrier = value; }
        }
        /// <summary>
        /// Returns null until set, because nothing here takes a default from the thread's culture.
        /// </summary>
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public int IdDestinationLocation
        {
            get { return idDestinationLocation; }
            set { idDestinationLocation = value; }
        }
        public DateTime? PickupConfirmationDate
        {
            get { return pickupConfirmationDate; }
            set { pickupConfirmationDate = value; }
        }
        /// <summary>
        /// Returns DateTime.MinValue until set, because date has no initializer and is not
        /// nullable.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public string Login
        {
            get { return login; }
            set { login = value; }
        }
        public int IdPickupConfirmation
        {
            get { return idPickupConfirmation; }
            set { idPickupConfirmation = value; }
        }
        public int PackQty
        {
            get { return packQty; }
            set { packQty = value; }
        }

        public int IdPackType
        {
            get { return idPackType; }
            set { idPackType = value; }
        }

        public int ConfirmedQty
        {
            get { return confirmedQty; }
            set { confirmedQty = value; }
        }
        public string PackType
        {
            get { return packType; }
            set { packType = value; }
        }
        public string PackTypeConfirmed
        {
            get { return packTypeConfirmed; }
            set { packTypeConfirmed = value; }
        }
        public int IdPreBLPackage
        {
            get { return idPreBLPackage; }
            set { idPreBLPackage = value; }
        }
        public int IdPackTypeConfirmed
        {
            get { return idPackTypeConfirmed; }
            set { idPackTypeConfirmed = value; }
        }
        public bool ToConfirm
        {
            get { return toConfirm; }
            set { toConfirm = value; }
        }

        /// <summary>
        /// The invoice, pickup request and purchase order ids repeat the -1 default.
        /// IdPurchaseOrder and PurchaseOrder are separate fields and are not kept in step.
        /// </summary>
        protected int idInvoiceDetail = -1;
        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { idInvoiceDetail = value; }
        }

        protected int idInvoice = -1;
        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }

        protected int idPickupRequest = -1;
        public int IdPickupRequest
        {
            get { return idPickupRequest; }
            set { idPickupRequest = value; }
        }
        
        protected int idPurchaseOrder = -1;
        public int IdPurchaseOrder
        {
            get { return idPurchaseOrder; }
            set { idPurchaseOrder = value; }
        }
        protected string purchaseOrder = string.Empty;
        public string PurchaseOrder
        {
            get { return purchaseOrder; }
            set { purchaseOrder = value; }
        }

        protected string invoiceNumber = string.Empty;
        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }
        protected DateTime? invoiceDate = null;
        public DateTime? InvoiceDate
        {
            get { return invoiceDate; }
            set { invoiceDate = value; }
        }
        protected DateTime? deliveryDate = null;
        public DateTime? DeliveryDate
        {
            get { return deliveryDate; }
            set { deliveryDate = value; }
        }
        /// <summary>
        /// The cargo release id, detail id, number and date are independent, so setting the id does
        /// not fill the number or the date.
        /// </summary>
        protected int idCargoReleaseDetail = -1;
        public int IdCargoReleaseDetail
        {
            get { return idCargoReleaseDetail; }
            set { idCargoReleaseDetail = value; }
        }

        protected int idCargoRelease = -1;
        public int IdCargoRelease
        {
            get { return idCargoRelease; }
            set { idCargoRelease = value; }
        }

        /// <summary>
        /// Unlike the other strings in this part of the class, this one starts as null, so
        /// CargoReleaseNumber can return null on a fresh instance.
        /// </summary>
        protected string cargoReleaseNumber = null;
        public string CargoReleaseNumber
        {
            get { return cargoReleaseNumber; }
            set { cargoReleaseNumber = value; }
        }
        protected DateTime? cargoReleaseDate = null;
        public DateTime? CargoReleaseDate
        {
            get { return cargoReleaseDate; }
            set { cargoReleaseDate = value; }
        }

        protected string customer = string.Empty;
        public string Customer
        {
            get { return customer; }
            set { customer = value; }
        }
        protected int idModel = -1;
        public int IdModel
        {
            get { return idModel; }
            set { idModel = value; }
        }


        /// <summary>
        /// This is separate from AuthorizationDate above: it is nullable and starts null, and
        /// neither value is set from the other.
        /// </summary>
        protected DateTime? authorizationcargoReleaseDate = null;
        public DateTime? AuthorizationcargoReleaseDate
        {
            get { return authorizationcargoReleaseDate; }
            set { authorizationcargoReleaseDate = value; }
        }
    }
}
