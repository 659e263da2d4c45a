/*
 * Holds a flat set of search criteria for transport documents as independent read/write
 * properties, each backed by a protected field whose initializer sets the value a fresh instance
 * reports. No property depends on another and no call order is required: callers set what they
 * need and leave the rest at their defaults. Integer identifiers start at -1, nullable booleans
 * and dates at null, strings at empty, and plain booleans at false, except Activo, which starts
 * true. Only the Culture setter transforms its input; every other setter stores the value as
 * given.
 */
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
	public class DocumentoTransporteFinder
	{
		/// <summary>
		/// The constructor does nothing; all starting values come from the field initializers, so
		/// an unset integer criterion reads -1 rather than 0.
		/// </summary>
		public DocumentoTransporteFinder() {}
		
		/// <summary>
		/// Null by default, so an unset date can be told apart from any real date.
		/// </summary>
		public System.Nullable<System.DateTime> EstimatedPickupDate
		{
			get { return estimatedPickupDate; }
			set { estimatedPickupDate = value; }
		}

		public int IdRelease
		{
			get { return idRelease; }
			set { idRelease = value; }
		}

		public int IdMaxMin
		{
			get { return idMaxMin; }
			set { idMaxMin = value; }
		}

		public int IdSCMInvoiceException
		{
			get { return idSCMInvoiceException; }
			set { idSCMInvoiceException = value; }
		}

		/// <summary>
		/// Three states: null until assigned, otherwise true or false. The same holds for every
		/// Nullable&lt;bool&gt; criterion here.
		/// </summary>
		public System.Nullable<bool> AvailableToRelateToSCM
		{
			get { return availableToRelateToSCM; }
			set { availableToRelateToSCM = value; }
		}
		public int IdSupplierCustomer
		{
			get { return idSupplierCustomer; }
			set { idSupplierCustomer = value; }
		}
		/// <summary>
		/// Stored as one string that starts empty; the setter does no parsing or validation of its
		/// content.
		/// </summary>
		public string LstOrders
		{
			get { return lstOrders; }
			set { lstOrders = value; }
		}
		public System.Nullable<bool> WithMaxMinEvent
		{
			get { return withMaxMinEvent; }
			set { withMaxMinEvent = value; }
		}
		public System.Nullable<bool> LastDelivery
		{
			get { return lastDelivery; }
			set { lastDelivery = value; }
		}
		public int IdLocation
		{
			get { return idLocation; }
			set { idLocation = value; }
		}
		public int IdPartModel
		{
			get { return idPartModel; }
			set { idPartModel = value; }
		}
		public System.Nullable<bool> NotRelatedToInvoiceSCM
		{
			get { return notRelatedToInvoiceSCM; }
			set { notRelatedToInvoiceSCM = value; }
		}
		public System.Nullable<bool> NotRelatedToInsurance
		{
			get { return notRelatedToInsurance; }
			set { notRelatedToInsurance = value; }
		}
		public int IdInsurance
		{
			get { return idInsurance; }
			set { idInsurance = value; }
		}
		public int IdCargoRelease
		{
			get { return idCargoRelease; }
			set { idCargoRelease = value; }
		}
		public int IdBLMaster
		{
			get { return idBLMaster; }
			set { idBLMaster = value; }
		}
		public int IdInvoiceSCM
		{
			get { return idInvoiceSCM; }
			set { idInvoiceSCM = value; }
		}
		/// <summary>
		/// A plain bool, so unlike the nullable flags it cannot express "unset"; false is both the
		/// default and an explicit false.
		/// </summary>
		public bool ExactBLNumber
		{
			get { return exactBLNumber; }
			set { exactBLNumber = value; }
		}
		public bool Surcharges
		{
			get { return surcharges; }
			set { surcharges = value; }
		}
		public int IdTransportista
		{
			get { return idTransportista; }
			set { idTransportista = value; }
		}
		public System.Nullable<bool> EventManagment
		{
			get { return eventManagment; }
			set { eventManagment = value; }
		}
		public int IdPackingList
		{
			get { return idPackingList; }
			set { idPackingList = value; }
		}
		
    public int IdDocumentoTransporte
		{
			get { return idDocumentoTransporte; }
			set { idDocumentoTransporte = value; }
		}

		public int IdCompania
		{
			get { return idCompania; }
			set { idCompania = value; }
		}

		/// <summary>
		/// The only boolean criterion that defaults to true, so a new instance reports Activo as
		/// true until it is set otherwise.
		/// </summary>
		public bool Activo
		{
			get { return activo; }
			set { activo = value; }
		}

		public string NumeroGuia
		{
			get { return numeroGuia; }
			set { numeroGuia = value; }
		}

		public int IdTipoTransporte
		{
			get { return idTipoTransporte; }
			set { idTipoTransporte = value; }
		}

		/// <summary>
		/// The setter keeps only the first two characters: "en-US" becomes "en", "es" stays "es",
		/// and a one-character or empty value becomes empty. Assigning null throws
		/// NullReferenceException because Length is read before any check.
		/// </summary>
		public string Culture
		{
			get { return culture; }
			set { culture = value.Length > 1 ? value.Substring(0, 2) : String.Empty; }
		}
		public bool NoRelacionados
		{
			get { return noRelacionados; }
			set { noRelacionados = value; }
		}
    public bool NoRelacionadosFull
		{
			get { return noRelacionadosFull; }
			set { noRelacionadosFull = value; }
		}
    public bool PackingList
    {
      get { return packingList; }
      set { packingList = value; }
    }

		public int IdFactura
		{
			get { return idFactura; }
			set { idFactura = value; }
		}

		public int IdDestinationLocation
		{
			get { return idDestinationLocation; }
			set { idDestinationLocation = value; }
		}

		public bool PendingForWMS
		{
			get { return pendingForWMS; }
			set { pendingForWMS = value; }
		}

		public bool YMSPendingForWMS
		{
			get { return yMSPendingForWMS; }
			set { yMSPendingForWMS = value; }
		}

		public bool WMSReception
		{
			get { return wmsReception; }
			set { wmsReception = value; }
		}

		public int IdReception
		{
			get { return idReception; }
			set { idReception = value; }
		}

		public int IdRecepcionDetalle
		{
			get { return idRecepcionDetalle; }
			set { idRecepcionDetalle = value; }
		}

		public int IdYMSReception
		{
			get { return idYMSReception; }
			set { idYMSReception = value; }
		}

		public string PaymentType
		{
			get { return paymentType; }
			set { paymentType = value; }
		}

		public int IdLogisticRoute
		{
			get { return idLogisticRoute; }
			set { idLogisticRoute = value; }
		}

		public bool NotAlreadySelectedAsBLMaster
		{
			get { return notAlreadySelectedAsBLMaster; }
			set { notAlreadySelectedAsBLMaster = value; }
		}
    public int IdCargoReleaseDetail
    {
      get { return idCargoReleaseDetail; }
      set { idCargoReleaseDetail = value; }
    }
    /// <summary>
    /// FechaSalidaInit and FechaSalidaEnd are stored independently; nothing here checks that Init
    /// precedes End or that both are set together.
    /// </summary>
    public System.Nullable<System.DateTime> FechaSalidaInit
    {
      get { return fechaSalidaInit; }
      set { fechaSalidaInit = value; }
    }
    public System.Nullable<System.DateTime> FechaSalidaEnd
    {
      get { return fechaSalidaEnd; }
      set { fechaSalidaEnd = value; }
    }
    /// <summary>
    /// A nullable int, unlike the other integer criteria, so it starts null instead of -1.
    /// </summary>
    public System.Nullable<int> Transaction
    {
      get { return transaction; }
      set { transaction = value; }
    }
    public int IdEEI
  {
    get { return idEEI; }
    set { idEEI = value; }
  }
		/// <summary>
		/// The fields are protected, so a derived class can assign them directly and bypass the
		/// setters, including the two-character truncation in Culture.
		/// </summary>
		protected   System.Nullable<System.DateTime> estimatedPickupDate =default(System.Nullable<System.DateTime>);
		/// <summary>
		/// -1 is the starting value of every int identifier below, so an untouched identifier reads
		/// differently from one explicitly set to zero.
		/// </summary>
		protected   int idDocumentoTransporte = -1;
		protected   int idRelease = -1;
		protected   int idMaxMin = -1;
		protected   int idCompania = -1;
		protected   bool activo = true;
		/// <summary>
		/// Strings start as String.Empty, not null, so reading NumeroGuia, Culture, LstOrders or
		/// PaymentType on a fresh instance never yields null.
		/// </summary>
		protected   string numeroGuia = String.Empty;
		protected   int idTipoTransporte = -1;
		protected   string culture = String.Empty;
		protected   bool noRelacionados = false;
    protected   bool noRelacionadosFull = false;
    protected   bool packingList = false;
		protected   int idFactura = -1;
		protected   int idTransportista = -1;
		protected   bool surcharges = false;
		protected   int idDestinationLocation = -1;
		protected   bool pendingForWMS = false;
		protected   bool yMSPendingForWMS = false;
		protected   bool wmsReception = false;
		protected   int idReception = -1;
		protected   int idYMSReception = -1;
		protected   int idPackingList = -1; 
		protected   System.Nullable<bool> eventManagment = default(System.Nullable<bool>);
		protected   int idRecepcionDetalle = -1;
		protected   int idBLMaster = -1;
		protected   int idInvoiceSCM = -1;
		protected   bool exactBLNumber = false;
		protected   int idCargoRelease = -1;
		protected   int idCargoReleaseDetail = -1;
		protected   int idInsurance = -1;
		protected   System.Nullable<bool> notRelatedToInsurance = default(System.Nullable<bool>);
		protected   System.Nullable<bool> notRelatedToInvoiceSCM = default(System.Nullable<bool>);
		protected   int idPartModel = -1;
		protected   int idLocation = -1;
		protected   System.Nullable<bool> lastDelivery = default(System.Nullable<bool>);
		protected   System.Nullable<bool> withMaxMinEvent = default(System.Nullable<bool>);
		protected   string lstOrders = String.Empty;
		protected   int idSupplierCustomer = -1;
		protected   string paymentType = String.Empty;
		protected   System.Nullable<bool> availableToRelateToSCM = default(System.Nullable<bool>);
		protected   int idSCMInvoiceException = -1;
		protected   int idLogisticRoute = -1;		
		protected   System.Nullable<System.DateTime> fechaSalidaInit = default(System.Nullable<System.DateTime>);
		protected   System.Nullable<System.DateTime> fechaSalidaEnd = default(System.Nullable<System.DateTime>);
		protected   bool notAlreadySelectedAsBLMaster = false;
    protected int idEEI = -1;
    protected System.Nullable<int> transaction = default(System.Nullable<int>);
	}
	
	
}
