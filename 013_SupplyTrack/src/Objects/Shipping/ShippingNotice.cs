/*
 * Data record for a shipping notice that extends Generic and wraps private fields in pass-through
 * properties. Field initializers set the starting state: integer ids at -1, most strings empty,
 * Closed false, Valid true, and the close and confirmation dates and users null. No property
 * checks, derives or links any value.
 */
using System;

namespace SupplyTrack.Objects
{
    public class ShippingNotice : Generic
    {
        /// <summary>
        /// Integer ids start at -1 rather than the int default of 0.
        /// </summary>
        private int _idShippingNotice = -1;
        /// <summary>
        /// ShippingDate has no initializer and is not nullable, so it reads DateTime.MinValue until
        /// set.
        /// </summary>
        private DateTime _shippingDate;
        private int _idCompany = -1;
        private string _folio = string.Empty;
        private int _idDestinationLocation = -1;
        private string _entryNumber = string.Empty;
        private string _sealNumber = string.Empty;
        private string _driverName = string.Empty;
        private string _trailerNumber = string.Empty;
        /// <summary>
        /// Closed starts false; DateClosed and UserClose are separate fields, and setting Closed
        /// does not fill them.
        /// </summary>
        private bool _closed = false;
        private DateTime? _DateClosed = null;
        private string _UserClose = null;
        /// <summary>
        /// Each confirmation is a nullable date paired with a user string, both null until
        /// assigned.
        /// </summary>
        private DateTime? _ManagerConfirmDate = null;
        private string _UserPManagerConfirm = null;
        private DateTime? _ShipmentDepConfirmDate = null;
        private string _UserShipmentDepConfirm = null;
        /// <summary>
        /// _valido backs the Valid property and starts true.
        /// </summary>
        private bool _valido = true;
        /// <summary>
        /// _DateFrom and _DateTo are strings with no initializer, so unlike the other text fields
        /// they start null rather than empty.
        /// </summary>
        private string _DateFrom;
        private string _DateTo;
        private string _comment = string.Empty;
        private int _idOrdenCompra = -1;
        /// <summary>
        /// IdTransportType is nullable and starts null, while IdCustomer starts at -1 like the
        /// other ids.
        /// </summary>
        private int? idTransportType = null;
        private int idCustomer = -1;
        private string identificadorTransporte = string.Empty;

        public int? IdTransportType
        {
            get { return idTransportType; }
            set { idTransportType = value; }
        }

        public bool Valid
        {
            get { return _valido; }
            set { _valido = value; }
        }

        public int IdShippingNotice
        {
            get { return _idShippingNotice; }
            set { _idShippingNotice = value; }
        }

        public DateTime ShippingDate
        {
            get { return _shippingDate; }
            set { _shippingDate = value; }
        }

        public int IdCompany
        {
            get { return _idCompany; }
            set { _idCompany = value; }
        }

        public String Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public int IdDestinationLocation
        {
            get { return _idDestinationLocation; }
            set { _idDestinationLocation = value; }
        }

        public String EntryNumber
        {
            get { return _entryNumber; }
            set { _entryNumber = value; }
        }
        public String SealNumber
        {
            get { return _sealNumber; }
            set { _sealNumber = value; }
        }
        public String DriverName
        {
            get { return _driverName; }
            set { _driverName = value; }
        }
        public String TrailerNumber
        {
            get { return _trailerNumber; }
            set { _trailerNumber = value; }
        }
        public Boolean Closed
        {
            get { return _closed; }
            set { _closed = value; }
        }
        public DateTime? DateClosed
        {
            get { return _DateClosed; }
            set { _DateClosed = value; }
        }
        public String UserClose
        {
            get { return _UserClose; }
            set { _UserClose = value; }
        }
        public DateTime? ManagerConfirmDate
        {
            get { return _ManagerConfirmDate; }
            set { _ManagerConfirmDate = value; }
        }
        public String UserPManagerConfirm
        {
            get { return _UserPManagerConfirm; }
            set { _UserPManagerConfirm = value; }
        }
        public DateTime? ShipmentDepConfirmDate
        {
            get { return _ShipmentDepConfirmDate; }
            set { _ShipmentDepConfirmDate = value; }
        }
        public String UserShipmentDepConfirm
        {
            get { return _UserShipmentDepConfirm; }
            set { _UserShipmentDepConfirm = value; }
        }
        public String DateFrom
        {
            get { return _DateFrom; }
            set { _DateFrom = value; }
        }
        public String DateTo
        {
            get { return _DateTo; }
            set { _DateTo = value; }
        }
        /// <summary>
        /// The lowercase comment property wraps _comment, which starts empty.
        /// </summary>
        public String comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        public int IdOrdenCompra
        {
            get { return _idOrdenCompra; }
            set { _idOrdenCompra = value; }
        }
        public int IdCustomer
        {
            get { return idCustomer; }
            set { idCustomer = value; }
        }

        /// <summary>
        /// IdentificadorTransporte starts as an empty string and is stored exactly as given.
        /// </summary>
        public string IdentificadorTransporte
        {
            get { return identificadorTransporte; }
            set { identificadorTransporte = value; }
        }
    }
}
