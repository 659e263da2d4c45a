/*
 * Holds one wide record as protected fields, each read and written through a public get/set pair
 * with no checks, so any value a caller assigns is stored as given, including null, negative or
 * out-of-range ones. Unassigned value-type fields read back as their defaults (0, decimal 0,
 * DateTime.MinValue, '\0'), while the few nullable members read null and can tell "never set"
 * apart from zero. LstProperties can hold further GLOSA instances, so one record can carry a list
 * of records of the same shape. GLOSAFinder derives from this class and reaches these fields
 * directly because they are protected.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// There is no constructor, so a new instance holds only the field initializers below; callers
    /// fill it one property at a time, in any order, since no property depends on another.
    /// </summary>
    public class GLOSA
    {

		#region Private Members
		/// <summary>
		/// Like every int field here without an initializer, this starts at 0, so a 0 read through
		/// IdField cannot be told apart from an id that was never assigned.
		/// </summary>
		protected int idField;
		protected string patente;
		protected string pedimento;
		protected string customSection;
		protected Char operationType;
		protected string keyDocument;
		protected string inputCustomSection;
		protected string curpContributor;
		protected string rfc;
		protected string curpCustomBroker;
		protected decimal exchangeType;
		/// <summary>
		/// These totals are stored, not computed: nothing in this class sums item values into them,
		/// so they stay 0 until a caller assigns them and do not change when item fields change.
		/// </summary>
		protected decimal totalFreight;
		protected decimal totalInsurances;
		protected decimal totalPackages;
		protected decimal totalIncrementables;
		protected decimal totalDeductible;
		protected decimal grossWeight;
		/// <summary>
		/// Transport and destination codes are plain ints defaulting to 0, so a 0 read back may
		/// mean either a real code 0 or no assignment at all.
		/// </summary>
		protected int outputTransport;
		protected int arriveTransport;
		protected int inpuOutputTransport;
		protected int destinyMerchandise;
		protected string contributorName;
		protected string contributorStreet;
		protected string contributorNumInt;
		protected string contributorNumExt;
		protected string contributorCP;
		protected string contributorCity;
		protected string contributorState;
		protected string contributorCountry;
		protected int typePedimento;
		protected DateTime receptionDate;
		protected DateTime realPaymentDate;
		protected string containerNumber;
		protected int containerType;
		protected string keyCase;
		protected string caseIdentifier;
		protected string caseComplement;
		/// <summary>
		/// Starts at -1 instead of 0, so an unassigned KeyContributions reads -1 and can be told
		/// apart from an assigned 0; code that tests for "unset" here has to compare with -1, not
		/// 0.
		/// </summary>
		protected int keyContributions = -1;
		protected int methodPayment;
		protected decimal ammount;
		protected string guideNumber;
		/// <summary>
		/// Starts as an empty string rather than null, so string calls on GuideType of a fresh
		/// instance do not throw; assigning null through the setter removes that guarantee.
		/// </summary>
		protected string guideType = string.Empty;
		protected int typeDate;
		protected DateTime operationDate;
		protected int originalPatenteCustoms;
		protected int originalPedimento;
		protected string originalSectionCustom;
		protected string keyOriginalDocument;
		protected DateTime dateOriginalOperation;
		protected string originalFraction;
		protected string originalUM;
		protected decimal merchandiseQty;
		protected string vin;
		protected int kilometers;
		protected int issuingInstitutionPartida;
		protected string folioAccountPartida;
		protected decimal quantityUMP;
		protected int selectionNumberAutomated;
		protected DateTime startDateRecognition;
		protected string startHourRecognition;
		protected DateTime endDateRecognition;
		protected string endHourRecognition;
		protected string impactDegree;
		protected DateTime selectionAutomatedDate;
		protected string recipientRFC;
		protected string recipient;
		protected string recipientStreet;
		protected string recipientNumInt;
		protected string recipientNumExt;
		protected string recipientCP;
		protected string recipientState;
		protected string recipientCountry;
		protected string fraction;
		protected int fractionSecuency;
		protected string keyPermission;
		protected string sign;
		protected string permissionNumber;
		protected Nullable<decimal> quantityUMT = null;
		protected decimal dollarValue;
		protected decimal rateContribution;
		protected int typeRate;
		protected string fractionTariff;
		protected DateTime paymentDate;
		/// <summary>
		/// The previous* values are kept apart from the original* values further up; nothing here
		/// copies one group into the other, so each must be filled on its own.
		/// </summary>
		protected string previousPedimento;
		protected string previousPatenteCustom;
		protected string previousKeyDocument;
		protected DateTime previousOperationDate;
		protected string originalCustomSection;
		protected string previousCustomSection;
		protected int consecutiveConsignment;
		protected int selectionNumber;
		protected DateTime selectionDate;
		protected string selectionHour;
		protected int taxSemaphore;
		protected string carrierRFC;
		protected string carrierCurp;
		protected string carrierName;
		protected string carrierCountry;
		protected string transportIdentifier;
		protected DateTime? invoiceDate;
		protected string invoiceNumber;
		protected string keyInvoice;
		protected string currency;
		protected decimal foreignCurrencyValue;
		protected string invoiceCountry;
		protected string invoiceState;
		protected string supplierRFC;
		protected string supplier;
		protected string supplierStreet;
		protected string supplierNumInt;
		protected string supplierNumExt;
		protected string supplierCP;
		protected string supplierCity;
		protected int issuingInstitutionCustom;
		protected int accountNumber;
		protected string folio;
		protected DateTime accountDate;
		protected int accountType;
		protected int warrantKey;
		protected decimal unitValue;
		protected decimal total;
		protected decimal quantity;
		protected decimal titlesAssigned;
		protected int observationSecuency;
		protected string observations;
		protected Nullable<int> fractionSubdivision = null;
		protected string merchandiseDescription;
		protected decimal unitPrice;
		protected decimal customValue;
		protected decimal comercialValue;
		protected decimal quantityUMC;
		protected int keyUMC;
		protected int keyUMT;
		protected decimal valueAdded;
		protected int keyEntailment;
		protected int keyValorization;
		protected string codeMerchandise;
		protected string brandMerchandise;
		protected string modelMerchandise;
		protected string originDestinyCountry;
		protected string buyerSellerCountry;
		protected string originState;
		protected string destinyState;
		protected string buyerState;
		protected string sellerState;
		/// <summary>
		/// Starts as an empty string and is exposed under the name Table, not under its own name.
		/// </summary>
		protected string ldm = string.Empty;
		protected string url = string.Empty;
        protected String customskey;
        protected decimal valuecustoms;
        protected Nullable<decimal> ivacustoms;
        protected string seccion;
		protected string companyNumber = string.Empty;
		protected Nullable<int> idEntidadOperacion = null;
		protected Nullable<int> idUbicacionPedimento = null;
		/// <summary>
		/// Starts null rather than as an empty list, so callers must test for null before
		/// enumerating or adding to LstProperties.
		/// </summary>
		protected IList<GLOSA> lstProperties = null;

		#endregion

		#region Public Members
		public int IdField
		{
			get { return idField; }
			set { idField = value; }
		}
		public string Patente
		{
			get { return patente; }
			set { patente = value; }
		}
		public string Pedimento
		{
			get { return pedimento; }
			set { pedimento = value; }
		}
		public string CustomSection
		{
			get { return customSection; }
			set { customSection = value; }
		}
		/// <summary>
		/// Until assigned this returns '\0', not a space or a letter, so a check for a missing
		/// operation type has to compare with '\0'.
		/// </summary>
		public Char OperationType
		{
			get { return operationType; }
			set { operationType = value; }
		}
		public string KeyDocument
		{
			get { return keyDocument; }
			set { keyDocument = value; }
		}
		public string InputCustomSection
		{
			get { return inputCustomSection; }
			set { inputCustomSection = value; }
		}
		public string CurpContributor
		{
			get { return curpContributor; }
			set { curpContributor = value; }
		}
		public string RFC
		{
			get { return rfc; }
			set { rfc = value; }
		}
		public string CurpCustomBroker
		{
			get { return curpCustomBroker; }
			set { curpCustomBroker = value; }
		}
		/// <summary>
		/// Stored as a plain decimal with no rounding or scale applied here, so whatever precision
		/// the caller assigns is kept exactly.
		/// </summary>
		public decimal ExchangeType
		{
			get { return exchangeType; }
			set { exchangeType = value; }
		}
		public decimal TotalFreight
		{
			get { return totalFreight; }
			set { totalFreight = value; }
		}
		public decimal TotalInsurances
		{
			get { return totalInsurances; }
			set { totalInsurances = value; }
		}
		public decimal TotalPackages
		{
			get { return totalPackages; }
			set { totalPackages = value; }
		}
		public decimal TotalIncrementables
		{
			get { return totalIncrementables; }
			set { totalIncrementables = value; }
		}
		public decimal TotalDeductible
		{
			get { return totalDeductible; }
			set { totalDeductible = value; }
		}
		public decimal GrossWeight
		{
			get { return grossWeight; }
			set { grossWeight = value; }
		}
		public int OutputTransport
		{
			get { return outputTransport; }
			set { outputTransport = value; }
		}
		public int ArriveTransport
		{
			get { return arriveTransport; }
			set { arriveTransport = value; }
		}
		public int InpuOutputTransport
		{
			get { return inpuOutputTransport; }
			set { inpuOutputTransport = value; }
		}
		public int DestinyMerchandise
		{
			get { return destinyMerchandise; }
			set { destinyMerchandise = value; }
		}
		public string ContributorName
		{
			get { return contributorName; }
			set { contributorName = value; }
		}
		public string ContributorStreet
		{
			get { return contributorStreet; }
			set { contributorStreet = value; }
		}
		public string ContributorNumInt
		{
			get { return contributorNumInt; }
			set { contributorNumInt = value; }
		}
		public string ContributorNumExt
		{
			get { return contributorNumExt; }
			set { contributorNumExt = value; }
		}
		public string ContributorCP
		{
			get { return contributorCP; }
			set { contributorCP = value; }
		}
		public string ContributorCity
		{
			get { return contributorCity; }
			set { contributorCity = value; }
		}
		public string ContributorState
		{
			get { return contributorState; }
			set { contributorState = value; }
		}
		public string ContributorCountry
		{
			get { return contributorCountry; }
			set { contributorCountry = value; }
		}
		public int TypePedimento
		{
			get { return typePedimento; }
			set { typePedimento = value; }
		}
		/// <summary>
		/// Like the other non-nullable DateTime properties, this returns DateTime.MinValue until
		/// assigned, so an unset date has to be detected by comparing with DateTime.MinValue rather
		/// than with null.
		/// </summary>
		public DateTime ReceptionDate
		{
			get { return receptionDate; }
			set { receptionDate = value; }
		}
		public DateTime RealPaymentDate
		{
			get { return realPaymentDate; }
			set { realPaymentDate = value; }
		}
		public string ContainerNumber
		{
			get { return containerNumber; }
			set { containerNumber = value; }
		}
		public int ContainerType
		{
			get { return containerType; }
			set { containerType = value; }
		}
		public string KeyCase
		{
			get { return keyCase; }
			set { keyCase = value; }
		}
		public string CaseIdentifier
		{
			get { return caseIdentifier; }
			set { caseIdentifier = value; }
		}
		public string CaseComplement
		{
			get { return caseComplement; }
			set { caseComplement = value; }
		}
		/// <summary>
		/// Returns the -1 starting value until a caller assigns a key.
		/// </summary>
		public int KeyContributions
		{
			get { return keyContributions; }
			set { keyContributions = value; }
		}
		public int MethodPayment
		{
			get { return methodPayment; }
			set { methodPayment = value; }
		}
		public decimal Ammount
		{
			get { return ammount; }
			set { ammount = value; }
		}
		public string GuideNumber
		{
			get { return guideNumber; }
			set { guideNumber = value; }
		}
		public string GuideType
		{
			get { return guideType; }
			set { guideType = value; }
		}
		public int TypeDate
		{
			get { return typeDate; }
			set { typeDate = value; }
		}
		public DateTime OperationDate
		{
			get { return operationDate; }
			set { operationDate = value; }
		}
		public string RecipientRFC
		{
			get { return recipientRFC; }
			set { recipientRFC = value; }
		}
		public string Recipient
		{
			get { return recipient; }
			set { recipient = value; }
		}
		public string RecipientStreet
		{
			get { return recipientStreet; }
			set { recipientStreet = value; }
		}
		public string RecipientNumInt
		{
			get { return recipientNumInt; }
			set { recipientNumInt = value; }
		}
		public string RecipientNumExt
		{
			get { return recipientNumExt; }
			set { recipientNumExt = value; }
		}
		public string RecipientCP
		{
			get { return recipientCP; }
			set { recipientCP = value; }
		}
		public string RecipientState
		{
			get { return recipientState; }
			set { recipientState = value; }
		}
		public string RecipientCountry
		{
			get { return recipientCountry; }
			set { recipientCountry = value; }
		}
		public string Fraction
		{
			get { return fraction; }
			set { fraction = value; }
		}
		public int FractionSecuency
		{
			get { return fractionSecuency; }
			set { fractionSecuency = value; }
		}
		public string KeyPermission
		{
			get { return keyPermission; }
			set { keyPermission = value; }
		}
		public string Sign
		{
			get { return sign; }
			set { sign = value; }
		}
		public string PermissionNumber
		{
			get { return permissionNumber; }
			set { permissionNumber = value; }
		}
		/// <summary>
		/// Nullable, unlike QuantityUMC and QuantityUMP, which are plain decimals: a missing
		/// quantity here reads null, while those read 0.
		/// </summary>
		public Nullable<decimal> QuantityUMT
		{
			get { return quantityUMT; }
			set { quantityUMT = value; }
		}
		public decimal RateContribution
		{
			get { return rateContribution; }
			set { rateContribution = value; }
		}
		public int TypeRate
		{
			get { return typeRate; }
			set { typeRate = value; }
		}
		/// <summary>
		/// PaymentDate and RealPaymentDate are separate fields; neither is derived from the other,
		/// so setting one leaves the other unchanged.
		/// </summary>
		public DateTime PaymentDate
		{
			get { return paymentDate; }
			set { paymentDate = value; }
		}
		public string PreviousPedimento
		{
			get { return previousPedimento; }
			set { previousPedimento = value; }
		}
		public string PreviousPatenteCustom
		{
			get { return previousPatenteCustom; }
			set { previousPatenteCustom = value; }
		}
		public string PreviousKeyDocument
		{
			get { return previousKeyDocument; }
			set { previousKeyDocument = value; }
		}
		public DateTime PreviousOperationDate
		{
			get { return previousOperationDate; }
			set { previousOperationDate = value; }
		}
		public string OriginalCustomSection
		{
			get { return originalCustomSection; }
			set { originalCustomSection = value; }
		}
		public int ConsecutiveConsignment
		{
			get { return consecutiveConsignment; }
			set { consecutiveConsignment = value; }
		}
		public int SelectionNumber
		{
			get { return selectionNumber; }
			set { selectionNumber = value; }
		}
		/// <summary>
		/// The selection moment is split into a DateTime here and a string hour in SelectionHour;
		/// nothing in this class combines or parses them, so the hour text is kept exactly as the
		/// caller gives it.
		/// </summary>
		public DateTime SelectionDate
		{
			get { return selectionDate; }
			set { selectionDate = value; }
		}
		public string SelectionHour
		{
			get { return selectionHour; }
			set { selectionHour = value; }
		}
		public int TaxSemaphore
		{
			get { return taxSemaphore; }
			set { taxSemaphore = value; }
		}

        public decimal DollarValue
        {
        	get { return dollarValue; }
            set { dollarValue = value; }
        }
		public string CarrierRFC
		{
			get { return carrierRFC; }
			set { carrierRFC = value; }
		}
		public string CarrierCURP
		{
			get { return carrierCurp; }
			set { carrierCurp = value; }
		}
		public string CarrierName
		{
			get { return carrierName; }
			set { carrierName = value; }
		}
		public string CarrierCountry
		{
			get { return carrierCountry; }
			set { carrierCountry = value; }
		}
		public string TransportIdentifier
		{
			get { return transportIdentifier; }
			set { transportIdentifier = value; }
		}
		/// <summary>
		/// The only nullable DateTime in the class: an unset invoice date reads null, while every
		/// other date property reads DateTime.MinValue.
		/// </summary>
		public DateTime? InvoiceDate
		{
			get { return invoiceDate; }
			set { invoiceDate = value; }
		}
		public string InvoiceNumber
		{
			get { return invoiceNumber; }
			set { invoiceNumber = value; }
		}
		public string KeyInvoice
		{
			get { return keyInvoice; }
			set { keyInvoice = value; }
		}
        public string Currency
        {
        	get { return currency; }
            set { currency = value; }
        }
		/// <summary>
		/// ForeignCurrencyValue and Currency are stored independently; nothing here converts the
		/// value with ExchangeType or checks that a currency was set.
		/// </summary>
		public decimal ForeignCurrencyValue
		{
			get { return foreignCurrencyValue; }
			set { foreignCurrencyValue = value; }
		}
		public string InvoiceCountry
		{
			get { return invoiceCountry; }
			set { invoiceCountry = value; }
		}
		public string InvoiceState
		{
			get { return invoiceState; }
			set { invoiceState = value; }
		}
		public string SupplierRFC
		{
			get { return supplierRFC; }
			set { supplierRFC = value; }
		}
		public string Supplier
		{
			get { return supplier; }
			set { supplier = value; }
		}
		public string SupplierStreet
		{
			get { return supplierStreet; }
			set { supplierStreet = value; }
		}
		public string SupplierNumInt
		{
			get { return supplierNumInt; }
			set { supplierNumInt = value; }
		}
		public string SupplierNumExt
		{
			get { return supplierNumExt; }
			set { supplierNumExt = value; }
		}
		public string SupplierCP
		{
			get { return supplierCP; }
			set { supplierCP = value; }
		}
        public string SupplierCity
        {
        	get { return supplierCity; }
            set { supplierCity = value; }
        }
		public int IssuingInstitutionCustom
		{
			get { return issuingInstitutionCustom; }
			set { issuingInstitutionCustom = value; }
		}
		public int AccountNumber
		{
			get { return accountNumber; }
			set { accountNumber = value; }
		}
		public string Folio
		{
			get { return folio; }
			set { folio = value; }
		}
		public DateTime AccountDate
		{
			get { return accountDate; }
			set { accountDate = value; }
		}
		public int AccountType
		{
			get { return accountType; }
			set { accountType = value; }
		}
		public int WarrantKey
		{
			get { return warrantKey; }
			set { warrantKey = value; }
		}
		public decimal UnitValue
		{
			get { return unitValue; }
			set { unitValue = value; }
		}
		/// <summary>
		/// Total is stored on its own and is not recomputed from UnitValue and Quantity, so
		/// changing either of those leaves Total as it was.
		/// </summary>
		public decimal Total
		{
			get { return total; }
			set { total = value; }
		}
		public decimal Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}
		public decimal TitlesAssigned
		{
			get { return titlesAssigned; }
			set { titlesAssigned = value; }
		}
		public int ObservationSecuency
		{
			get { return observationSecuency; }
			set { observationSecuency = value; }
		}
		public string Observations
        {
        	get { return observations; }
            set { observations = value; }
        }
		/// <summary>
		/// Nullable int that starts null, so a record without a subdivision reads null rather than
		/// 0.
		/// </summary>
		public Nullable<int> FractionSubdivision
		{
			get { return fractionSubdivision; }
			set { fractionSubdivision = value; }
		}
		public string MerchandiseDescription
		{
			get { return merchandiseDescription; }
			set { merchandiseDescription = value; }
		}
		public decimal UnitPrice
		{
			get { return unitPrice; }
			set { unitPrice = value; }
		}
		/// <summary>
		/// CustomValue, ComercialValue and UnitPrice are independent stored decimals; none is
		/// derived from another in this class.
		/// </summary>
		public decimal CustomValue
		{
			get { return customValue; }
			set { customValue = value; }
		}
		public decimal ComercialValue
		{
			get { return comercialValue; }
			set { comercialValue = value; }
		}
		public decimal QuantityUMC
		{
			get { return quantityUMC; }
			set { quantityUMC = value; }
		}
		public int KeyUMC
		{
			get { return keyUMC; }
			set { keyUMC = value; }
		}
		public int KeyUMT
		{
			get { return keyUMT; }
			set { keyUMT = value; }
		}
		public decimal ValueAdded
		{
			get { return valueAdded; }
			set { valueAdded = value; }
		}
		public int KeyEntailment
		{
			get { return keyEntailment; }
			set { keyEntailment = value; }
		}

        public int KeyValorization
        {
        	get { return keyValorization; }
            set { keyValorization = value; }
        }
		public string CodeMerchandise
		{
			get { return codeMerchandise; }
			set { codeMerchandise = value; }
		}
		public string BrandMerchandise
		{
			get { return brandMerchandise; }
			set { brandMerchandise = value; }
		}
		public string ModelMerchandise
		{
			get { return modelMerchandise; }
			set { modelMerchandise = value; }
		}
		public string OriginDestinyCountry
		{
			get { return originDestinyCountry; }
			set { originDestinyCountry = value; }
		}
		public string BuyerSellerCountry
		{
			get { return buyerSellerCountry; }
			set { buyerSellerCountry = value; }
		}
        public string OriginState
        {
        	get { return originState; }
            set { originState = value; }
        }
        public string DestinyState
        {
        	get { return destinyState; }
            set { destinyState = value; }
        }
        public string BuyerState
        {
        	get { return buyerState; }
            set { buyerState = value; }
        }
        public string SellerState
        {
        	get { return sellerState; }
            set { sellerState = value; }
        }

		
		/// <summary>
		/// OriginalPedimento and OriginalPatenteCustoms are ints, while Pedimento, Patente,
		/// PreviousPedimento and PreviousPatenteCustom are strings; moving a value between the two
		/// kinds needs an explicit conversion, and the int side cannot keep leading zeros.
		/// </summary>
		public int OriginalPedimento
		{
			get { return originalPedimento; }
			set { originalPedimento = value; }
		}
		public int OriginalPatenteCustoms
		{
			get { return originalPatenteCustoms; }
			set { originalPatenteCustoms = value; }
		}
		public string OriginalSectionCustom
		{
			get { return originalSectionCustom; }
			set { originalSectionCustom = value; }
		}
		public string KeyOriginalDocument
		{
			get { return keyOriginalDocument; }
			set { keyOriginalDocument = value; }
		}
		public DateTime DateOriginalOperation
		{
			get { return dateOriginalOperation; }
			set { dateOriginalOperation = value; }
		}
		public string OriginalFraction
		{
			get { return originalFraction; }
			set { originalFraction = value; }
		}
		public string OriginalUM
		{
			get { return originalUM; }
			set { originalUM = value; }
		}
		public decimal MerchandiseQty
		{
			get { return merchandiseQty; }
			set { merchandiseQty = value; }
		}
		public string PreviousCustomSection
		{
			get { return previousCustomSection; }
			set { previousCustomSection = value; }
		}
		public string VIN
		{
			get { return vin; }
			set { vin = value; }
		}
		public int Kilometers
		{
			get { return kilometers; }
			set { kilometers = value; }
		}
		public int IssuingInstitutionPartida
		{
			get { return issuingInstitutionPartida; }
			set { issuingInstitutionPartida = value; }
		}
		public string FolioAccountPartida
		{
			get { return folioAccountPartida; }
			set { folioAccountPartida = value; }
		}
		public decimal QuantityUMP
		{
			get { return quantityUMP; }
			set { quantityUMP = value; }
		}
		public int SelectionNumberAutomated
		{
			get { return selectionNumberAutomated; }
			set { selectionNumberAutomated = value; }
		}
		/// <summary>
		/// Recognition start and end are each split into a DateTime and a separate string hour; the
		/// hour strings are not parsed or validated here, so their format is whatever the caller
		/// stores.
		/// </summary>
		public DateTime StartDateRecognition
		{
			get { return startDateRecognition; }
			set { startDateRecognition = value; }
		}
		public string StartHourRecognition
		{
			get { return startHourRecognition; }
			set { startHourRecognition = value; }
		}
		public DateTime EndDateRecognition
		{
			get { return endDateRecognition; }
			set { endDateRecognition = value; }
		}
		public string EndHourRecognition
		{
			get { return endHourRecognition; }
			set { endHourRecognition = value; }
		}
		public string ImpactDegree
		{
			get { return impactDegree; }
			set { impactDegree = value; }
		}
		public DateTime SelectionAutomatedDate
		{
			get { return selectionAutomatedDate; }
			set { selectionAutomatedDate = value; }
		}

        public string FractionTariff
        {
        	get { return fractionTariff; }
            set { fractionTariff = value; }
        }

        public String CustomsKey
        {
            get { return customskey; }
            set { customskey = value; }
        }   

        public decimal ValueCustoms
        {
            get { return valuecustoms; }
            set { valuecustoms = value; }
        }

        /// <summary>
        /// Nullable, unlike ValueCustoms, so a missing amount here reads null while a missing
        /// ValueCustoms reads 0.
        /// </summary>
        public Nullable<decimal> IVACustoms
        {
            get { return ivacustoms; }
            set { ivacustoms = value; }
        }

		/// <summary>
		/// Reads and writes the ldm field. GLOSAFinder declares its own Table over a different
		/// field, so for a GLOSAFinder instance this property is used only when the reference is
		/// typed as GLOSA, and the two can hold different values.
		/// </summary>
		public string Table
		{
			get { return ldm; }
			set { ldm = value; }
		}
		public string URL
		{
			get { return url; }
			set { url = value; }
		}

        public String Seccion
        {
            get { return seccion; }
            set { seccion = value; }
        }

		public string CompanyNumber
		{
			get { return companyNumber; }
			set { companyNumber = value; }
		}
		/// <summary>
		/// Returns the stored list reference itself, so items added to or removed from the returned
		/// list change this instance's list too; assigning a new list replaces it outright.
		/// </summary>
		public IList<GLOSA> LstProperties
		{
			get { return lstProperties; }
			set { lstProperties = value; }
		}
        
		/// <summary>
		/// IdEntidadOperacion and IdUbicacionPedimento are nullable and start null, so an absent id
		/// reads null instead of 0.
		/// </summary>
		public Nullable<int> IdEntidadOperacion
        {
            get { return idEntidadOperacion; }
            set { idEntidadOperacion = value; }
        }

		public Nullable<int> IdUbicacionPedimento
        {
            get { return idUbicacionPedimento; }
            set { idUbicacionPedimento = value; }
        }

		#endregion
    }
}
