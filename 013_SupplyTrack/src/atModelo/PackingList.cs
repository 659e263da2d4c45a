/*
 * Holds one packing list with its equipment, transport, cargo release, amount and payment data. It
 * also carries child collections of details, reception entries, packages, customers or suppliers,
 * orders, invoices, customs entries, releases and tabulators. Most collections start as empty
 * lists so callers can add to them at once; Details is the exception and starts null. Most id
 * properties turn zero or negative values into -1, and ETA and CargoReleaseDate use
 * DateTime.MinValue in place of null. Difference is the only value computed on read rather than
 * stored.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Conexion.DataMapper;
using SupplyTrack.Interfaces;
namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_PackingList")]
    public class PackingList : Generic
    {
        #region Attributes
        protected int idBL = -1;
        protected int idPackingList = -1;
        protected int idEquipmentType = -1;
        protected string equipmentType = string.Empty;
        protected string equipmentNumber = string.Empty;
        protected string transportType = string.Empty;
        protected string transportSupplier = string.Empty;
        protected string trackingNumber = string.Empty;
        /// <summary>
        /// Unlike every other id, this field starts at 1 and is nullable. IdTransportDocument
        /// returns it with no positive check, so a new instance reports 1, and null or 0 read back
        /// unchanged.
        /// </summary>
        protected int? idTransportDocument = 1;
        protected DateTime? eTA = null;
        /// <summary>
        /// Unlike the other collections, details starts as null, so code that enumerates Details
        /// must check for null or assign a list first.
        /// </summary>
        protected IList<PackingListDetail> details = null;
        protected bool receptionYMS = false;
        protected bool receptionWMS = false;
        protected string fullDescription = string.Empty;
        protected DateTime? yMSReceptionDate = null;
        protected string serialNumber = string.Empty;
        protected string brand = string.Empty;
        protected string yMSLocation = string.Empty;
        protected string origin = string.Empty;
        protected string destination = string.Empty;
        /// <summary>
        /// Each instance gets its own list objects from these initializers. The collection setters
        /// replace the reference without a null check, so assigning null makes the property return
        /// null.
        /// </summary>
        protected IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();
        protected IList<BLPackage> lstBLPackage = new List<BLPackage>();
        protected int idPackingListO = -1;
        protected bool reShipped = false;     
        protected string cargoReleaseNumber = string.Empty;
        protected IList<Entidad> lstCustomerSupplier = new List<Entidad>();
        protected IList<Orden> lstOrders = new List<Orden>();
        protected IList<Factura> lstInvoices = new List<Factura>();
        protected int idCargoRelease = -1;
        /// <summary>
        /// The amount totals are double, while weight, volume and freight are decimal. Difference
        /// converts the double result to decimal.
        /// </summary>
        protected double totalAmountDeclared = 0;
        protected double totalAmountDeclaredUSD = 0;
        protected double totalAmount = 0;
        protected double totalAmountUSD = 0;
        protected int idCurrency = -1;
        protected int idTabulator = -1;
        protected string paymentType = string.Empty;
        protected string state = string.Empty;
        protected DateTime? cargoReleaseDate = null;
        protected string wWithdrawalNumber = string.Empty;
        protected int idWWithdrawal = -1;
        protected string driver = string.Empty;
        protected string plates = string.Empty;
        protected string packingListNumber = string.Empty;
        protected string newEquipmentNumber = string.Empty;
        /// <summary>
        /// These two fields are private rather than protected, so derived classes can reach them
        /// only through TotalWeight and TotalVolume.
        /// </summary>
        private decimal totalWeight = 0;
        private decimal totalVolume = 0;
        protected IList<Pedimento> lstPedimento = new List<Pedimento>();
        protected string pedimento = string.Empty;
        protected string blMaster = string.Empty;
        protected decimal freight = 0;

        /// <summary>
        /// Equipment Original
        /// </summary>
        protected int idEquipment = -1;
        protected int idBLMaster = -1;
        private IList<Release> lstRelease = new List<Release>();

        protected string entidadFederativa = string.Empty;
        protected string bultos = string.Empty;
        protected int idCargoType = -1;
        protected int idServiceType = -1;
        protected int idTabuladorNew = -1;
        protected IList<Tabulador> lstTabulador = new List<Tabulador>();
        #endregion

        #region Properties
        /// <summary>
        /// A new instance reads -1 here, and assigning 0 or any negative value also reads back as
        /// -1. IdEquipmentType, IdBL, IdPackingListO, IdCargoRelease, IdCurrency, IdTabulator,
        /// IdBLMaster, IdCargoType and IdServiceType use the same rule.
        /// </summary>
        [KeyProperty]
        public int IdPackingList
        {
            get {
                return idPackingList > 0 ? idPackingList : -1;
            }
            set { idPackingList = value; }
        }

        public int IdEquipmentType
        {
            get { return idEquipmentType>0 ? idEquipmentType : -1; }
            set { idEquipmentType = value; }
        }

        public string EquipmentType
        {
            get { return equipmentType; }
            set { equipmentType = value; }
        }

        public string EquipmentNumber
        {
            get { return equipmentNumber; }
            set { equipmentNumber = value; }
        }

        public string TransportType
        {
            get { return transportType; }
            set { transportType = value; }
        }

        public string TransportSupplier
        {
            get { return transportSupplier; }
            set { transportSupplier = value; }
        }

        public string TrackingNumber
        {
            get { return trackingNumber; }
            set { trackingNumber = value; }
        }

        public int? IdTransportDocument
        {
            get { return idTransportDocument; }
            set { idTransportDocument = value; }
        }

        /// <summary>
        /// Assigning DateTime.MinValue stores null, and a null field reads back as MinValue, so ETA
        /// never returns null. Test for a missing ETA by comparing with MinValue, not with
        /// HasValue.
        /// </summary>
        public DateTime? ETA
        {
            get 
            {
                if (eTA == null)
                    return DateTime.MinValue;
                return eTA; 
            }
            set 
            {
                if (value == DateTime.MinValue)
                    eTA = null;
                else
                    eTA = value; 
            }
        }

        public int IdBL
        {
            get { return idBL>0 ? idBL : -1; }
            set { idBL = value; }
        }

        public IList<PackingListDetail> Details
        {
            get { return details; }
            set { details = value; }
        }

        public bool ReceptionYMS
        {
            get { return receptionYMS; }
            set { receptionYMS = value; }
        }

        public bool ReceptionWMS
        {
            get { return receptionWMS; }
            set { receptionWMS = value; }
        }

        public string FullDescription
        {
            get { return fullDescription; }
            set { fullDescription = value; }
        }

        /// <summary>
        /// Unlike ETA and CargoReleaseDate, this date has no MinValue conversion, so it returns
        /// null when unset.
        /// </summary>
        public DateTime? YMSReceptionDate
        {
            get { return yMSReceptionDate; }
            set { yMSReceptionDate = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        public string YMSLocation
        {
            get { return yMSLocation; }
            set { yMSLocation = value; }
        }

        public string Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        public string Destination
        {
            get { return destination; }
            set { destination = value; }
        }

        public IList<ReceptionDetail> LstReceptionDetail
        {
            get { return lstReceptionDetail; }
            set { lstReceptionDetail = value; }
        }

        public IList<BLPackage> LstBLPackage
        {
            get { return lstBLPackage; }
            set { lstBLPackage = value; }
        }

        public int IdPackingListO
        {
            get { return idPackingListO > 0 ? idPackingListO : -1; }
            set { idPackingListO = value; }
        }

        public bool ReShipped
        {
            get { return reShipped; }
            set { reShipped = value; }
        }

        public string CargoReleaseNumber
        {
            get { return cargoReleaseNumber; }
            set { cargoReleaseNumber = value; }
        }

        public IList<Entidad> LstCustomerSupplier
        {
            get { return lstCustomerSupplier; }
            set { lstCustomerSupplier = value; }
        }

        public IList<Orden> LstOrders
        {
            get { return lstOrders; }
            set { lstOrders = value; }
        }

        public IList<Factura> LstInvoices
        {
            get { return lstInvoices; }
            set { lstInvoices = value; }
        }

        public int IdCargoRelease
        {
            get { return idCargoRelease > 0 ? idCargoRelease : -1; }
            set { idCargoRelease = value; }
        }

        public double TotalAmountDeclared
        {
            get { return totalAmountDeclared; }
            set { totalAmountDeclared = value; }
        }

        public double TotalAmountDeclaredUSD
        {
            get { return totalAmountDeclaredUSD; }
            set { totalAmountDeclaredUSD = value; }
        }

        public double TotalAmount
        {
            get { return totalAmount; }
            set { totalAmount = value; }
        }

        public double TotalAmountUSD
        {
            get { return totalAmountUSD; }
            set { totalAmountUSD = value; }
        }

        public int IdCurrency
        {
            get { return idCurrency > 0 ? idCurrency : -1; }
            set { idCurrency = value; }
        }

        public int IdTabulator
        {
            get { return idTabulator > 0 ? idTabulator : -1; }
            set { idTabulator = value; }
        }

        public string PaymentType
        {
            get { return paymentType; }
            set { paymentType = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// This follows the same MinValue and null pairing as ETA: the getter never yields null,
        /// and assigning MinValue clears the field.
        /// </summary>
        public DateTime? CargoReleaseDate
        {
            get
            {
                if (cargoReleaseDate == null)
                    return DateTime.MinValue;
                return cargoReleaseDate;
            }
            set
            {
                if (value == DateTime.MinValue)
                    cargoReleaseDate = null;
                else
                    cargoReleaseDate = value;
            }
        }
        
        public string Driver
        {
            get { return driver; }
            set { driver = value; }
        }

        public string Plates
        {
            get { return plates; }
            set { plates = value; }
        }

        public string PackingListNumber
        {
            get { return packingListNumber; }
            set { packingListNumber = value; }
        }

        /// <summary>
        /// Only the setter converts null to empty. The field starts as empty, so the getter returns
        /// empty whenever null was assigned.
        /// </summary>
        public string NewEquipmentNumber
        {
            get { return newEquipmentNumber; }
            set { newEquipmentNumber = (value == null) ? string.Empty : value; }
        }

        public decimal TotalWeight
        {
            get { return totalWeight; }
            set { totalWeight = value; }
        }

        public decimal TotalVolume
        {
            get { return totalVolume; }
            set { totalVolume = value; }
        }

        public IList<Pedimento> LstPedimento
        {
            get { return lstPedimento; }
            set { lstPedimento = value; }
        }

        public string Pedimento
        {
            get { return 
                pedimento; }
            set { 
                pedimento = value; }
        }

        /// <summary>
        /// The getter falls back to an empty string through ??, so BlMaster reads as "" even after
        /// null is assigned. The setter stores the value as given.
        /// </summary>
        public string BlMaster {
            get
            {
                return
                blMaster ?? "";
            }
          set
          {
                blMaster =
                value;
          }
        }
        public decimal Freight
        {
            get
            {
                return
                freight;
            }
            set
            {
                freight =
                value;
            }
        }

        /// <summary>
        /// IdEquipment and IdTabuladorNew return their raw fields with no positive check. They read
        /// -1 only because of the field initializers, and an assigned 0 reads back as 0.
        /// </summary>
        public int IdEquipment
        {
            get { return idEquipment; }
            set { idEquipment = value; }
        }

        public int IdBLMaster
        {
            get { return idBLMaster>0 ? idBLMaster : -1; }
            set { idBLMaster = value; }
        }

        public IList<Release> LstRelease
        {
            get { return lstRelease; }
            set { lstRelease = value; }
        }

        public string EntidadFederativa
        {
            get { return entidadFederativa; }
            set { entidadFederativa = value; }
        }

        public string Bultos
        {
            get { return bultos; }
            set { bultos = value; }
        }

        public int IdCargoType
        {
            get { return idCargoType>0 ? idCargoType : -1; }
            set { idCargoType = value; }
        }

        public int IdServiceType
        {
            get { return idServiceType>0 ? idServiceType : -1; }
            set { idServiceType = value; }
        }

        public int IdTabuladorNew
        {
            get { return 
                idTabuladorNew; }
            set {
                idTabuladorNew = value; 
            }
        }

        /// <summary>
        /// Each read subtracts totalAmount from totalAmountDeclared in double, then casts the
        /// result to decimal. For example, 1500.75 - 1200.5 gives 300.25. The cast throws
        /// OverflowException if the double result is NaN, infinite or outside the decimal range.
        /// The setter writes the difference field, which this getter does not read, so Difference
        /// always returns the computed figure.
        /// </summary>
        public decimal Difference
        {
            get { return 
                (decimal) (this.totalAmountDeclared - this.totalAmount);  }
            set {
                difference = value; }
        }

        /// <summary>
        /// Nothing in this class reads this field; only the Difference setter writes it.
        /// </summary>
        protected decimal difference = 0.0m;

        public IList<Tabulador> LstTabulador
        {
            get { return 
                lstTabulador; }
            set {
                lstTabulador = value; }
        }

        protected string ciudadEstadoPaisOrigen = string.Empty;

        public string CiudadEstadoPaisOrigen { 
            get { return 
                ciudadEstadoPaisOrigen; }
            set {
                ciudadEstadoPaisOrigen = value; }
        }
        public string EquipmentName
        {
            get { return 
                equipmentName; }
            set {
                equipmentName = value; }
        }

        protected string equipmentName = string.Empty;

        /// <summary>
        /// This is a non-nullable auto-property with no MinValue conversion, so an instance that is
        /// never assigned reports default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime LastTransference { get; set; }

        #endregion
    }
}
