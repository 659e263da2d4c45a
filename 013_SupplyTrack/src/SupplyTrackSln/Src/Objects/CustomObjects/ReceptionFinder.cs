/*
 * Holds a set of optional criteria values (ids, reference numbers, dates and flags), each exposed
 * as a plain get/set property over a protected field. Unset values are marked by their defaults:
 * -1 for ids, empty strings for text, and null for the nullable flags and dates. This lets code
 * reading the object tell which values a caller filled in. InitialDate and EndDate translate
 * between null and DateTime.MinValue in both directions, while InvoiceDate and FinalDate keep
 * whatever is assigned. The class applies no validation and does not relate one value to another.
 */
using System;
using TalmeRo.eHub.Adapter;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for ReceptionFinder.
	/// </summary>
	public class ReceptionFinder
	{
        private string locationNumber;
        public string LocationNumber
        {
            get { return locationNumber; }
            set { locationNumber = value; }
        }
        private int locationEntity;
        public int LocationEntity
        {
            get { return locationEntity; }
            set { locationEntity = value; }
        }

		protected int idLocation = -1;
		protected string culture = string.Empty;
		/// <summary>
		/// Both dates start null, but the public InitialDate and EndDate getters report null as
		/// DateTime.MinValue.
		/// </summary>
		protected DateTime? initialDate = null;
		protected DateTime? endDate = null;
		protected int idCompany = -1;
		protected int idReception = -1;
		protected int idReceptionDetalle = -1;
		protected int idSupplier = -1;
		protected int idCustomer = -1;
		protected int idPackingNumber = -1;
		protected string equipmentNumber = string.Empty;
		protected string invoiceNumber = string.Empty;
		protected string orderNumber = string.Empty;
		protected string releaseNumber = string.Empty;
		protected bool locationManager = false;
		protected string login = string.Empty;
		protected string packingNumber = string.Empty;
		protected string receptionNumber = string.Empty;
		protected int idTransportDocument = -1;
		protected int idServiceInvoiceDetail = -1;
		/// <summary>
		/// The only flag that defaults to true; it stays true unless a caller sets it false.
		/// </summary>
		protected bool getDetails = true;
		/// <summary>
		/// Modelo de parte
		/// </summary>
		protected int idPartModel = -1;
		/// <summary>
		/// Three-state: null leaves this condition unset, which is distinct from false.
		/// withMaxMinEvent follows the same pattern.
		/// </summary>
		protected bool? lastDelivery = null;
		protected string lstIdPLS = string.Empty;
		protected string statusValue = string.Empty;
		protected bool? withMaxMinEvent = null;
		protected string companyNumber = string.Empty;
		/// <summary>
		/// Captures DateTime.Today when the object is constructed, not when the value is read. It
		/// has no null state, unlike initialDate and endDate.
		/// </summary>
		protected DateTime finalDate = DateTime.Today;
		protected int idRejection = -1;
		protected int idInvoice = -1;
		protected string serieInvoice = string.Empty;
		protected DateTime? invoiceDate = null;
        /// <summary>
        /// These four fields use capitalized names, while their public properties below use
        /// lower-case names (trackingNumber, controlNumber, countryOfOrigin, packageType). Derived
        /// classes see the fields under the capitalized names.
        /// </summary>
        protected string TrackingNumber = string.Empty;
        protected string ControlNumber = string.Empty;
        /// <summary>
        /// Pais de origen
        /// </summary>
        protected int CountryOfOrigin = -1;
        protected int PackageType = -1;
        /// <summary>
        /// LocationNumber and LocationEntity get their defaults (empty string and -1) here, through
        /// the properties, rather than from field initializers.
        /// </summary>
        public ReceptionFinder()
		{
            LocationNumber = string.Empty;
            LocationEntity = -1;
		}

		public DateTime FinalDate
		{
			get { return this.finalDate; }
			set { this.finalDate = value; }
		}
		public string CompanyNumber
		{
			get { return this.companyNumber; }
			set { this.companyNumber = value; }
		}
		public bool? WithMaxMinEvent
		{
			get { return this.withMaxMinEvent; }
			set { this.withMaxMinEvent = value; }
		}
		public string StatusValue
		{
			get { return this.statusValue; }
			set { this.statusValue = value; }
		}
		public string LstIdPLS
		{
			get { return this.lstIdPLS; }
			set { this.lstIdPLS = value; }
		}
		public int IdPartModel
		{
			get { return this.idPartModel; }
			set { this.idPartModel = value; }
		}
		public bool? LastDelivery
		{
			get { return this.lastDelivery; }
			set { this.lastDelivery = value; }
		}
		public bool GetDetails
		{
			get { return this.getDetails; }
			set { this.getDetails = value; }
		}
		public int IdServiceInvoiceDetail
		{
			get { return this.idServiceInvoiceDetail; }
			set { this.idServiceInvoiceDetail = value; }
		}

		public string ReleaseNumber
		{
			get { return this.releaseNumber; }
			set { this.releaseNumber = value; }
		}

		public int IdTransportDocument
		{
			get { return this.idTransportDocument; }
			set { this.idTransportDocument = value; }
		}

		public int IdLocation
		{
			get { return this.idLocation; }
			set { this.idLocation = value; }
		}
		public string Culture
		{
			get { return this.culture; }
			set { this.culture = value; }
		}
		public DateTime? InitialDate
		{
			// Never returns null. An unset date comes back as DateTime.MinValue, so callers must
			// compare against MinValue rather than test for null.
			get 
			{ 
				if(this.initialDate==null)
					return DateTime.MinValue ;
				else
					return this.initialDate; 
			}
			set 
			{ 
				// Assigning either DateTime.MinValue or null stores null. For example, setting
				// MinValue and reading back gives MinValue again through the getter above.
				if(value == DateTime.MinValue)
					this.initialDate = null;
				else
					this.initialDate = value; 
			}
		}
		public DateTime? EndDate
		{
			get 
			{ 
				if(this.endDate==null)
					return DateTime.MinValue ;
				else
					return this.endDate; 
			}
			set 
			{ 
				if(value == DateTime.MinValue)
					this.endDate = null;
				else
					this.endDate = value; 
			}
		}
		public int IdCompany
		{
			get { return this.idCompany; }
			set { this.idCompany = value; }
		}
		public int IdReception 		
		{
			get { return this.idReception; }
			set { this.idReception = value; }
		}
		/// <summary>
		/// The property is spelled IdRecepcionDetalle while its field is idReceptionDetalle. Both
		/// refer to the same value.
		/// </summary>
		public int IdRecepcionDetalle
		{
			get { return this.idReceptionDetalle; }
			set { this.idReceptionDetalle = value; }
		}
		public int IdSupplier
		{
			get { return this.idSupplier; }
			set { this.idSupplier = value; }
		}
		public int IdCustomer
		{
			get { return this.idCustomer; }
			set { this.idCustomer = value; }
		}
		public int IdPackingNumber
		{
			get { return this.idPackingNumber; }
			set { this.idPackingNumber = value; }
		}
		public string EquipmentNumber
		{
			get { return this.equipmentNumber; }
			set { this.equipmentNumber = value; }
		}
		public string InvoiceNumber
		{
			get { return this.invoiceNumber; }
			set { this.invoiceNumber = value; }
		}
		public string OrderNumber
		{
			get { return this.orderNumber; }
			set { this.orderNumber = value; }
		}

		public bool LocationManager
		{
			get { return this.locationManager; }
			set { this.locationManager = value; }
		}
		public string Login
		{
			get { return this.login; }
			set { this.login = value; }
		}
		public string PackingNumber
		{
			get { return this.packingNumber; }
			set { this.packingNumber = value; }
		}
		public string ReceptionNumber
		{
			get { return this.receptionNumber; }
			set { this.receptionNumber = value; }
		}

		public int IdRejection
		{
			get { return idRejection; }
			set { idRejection = value; }
		}
		public int IdInvoice
		{
			get { return idInvoice; }
			set { idInvoice = value; }
		}
		public string SerieInvoice
		{
			get { return serieInvoice; }
			set { serieInvoice = value; }
		}
		/// <summary>
		/// Unlike InitialDate and EndDate, there is no MinValue mapping: null stays null on read,
		/// and MinValue is kept as a real value.
		/// </summary>
		public DateTime? InvoiceDate
		{
			get { return invoiceDate; }
			set { invoiceDate = value; }
		}
        public string trackingNumber
        {
            get { return this.TrackingNumber; }
            set { TrackingNumber = value; }
        }
        public string controlNumber
        {
            get { return this.ControlNumber; }
            set { ControlNumber = value; }
        }
        public int countryOfOrigin
        {
            get { return this.CountryOfOrigin; }
            set { this.CountryOfOrigin = value; }
        }
        public int packageType
        {
            get { return this.PackageType; }
            set { this.PackageType = value; }
        }
        
	}
}
