using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objeto contenedor de los parámetros para realizar la bůsqueda de releases 
    /// </summary>
    public class CargoReleaseFinder
    {
        /// <summary>
        /// Identificador del release 
        /// </summary>
        protected int idCargoRelease = -1;

        /// <summary>
        /// Identificador del release 
        /// </summary>
        public int IdCargoRelease
        {
            get
            {
                return idCargoRelease;
            }
            set
            {
                idCargoRelease = value;
            }
        }

        /// <summary>
        /// Identificador de la ubicación .
        /// </summary>
        protected int idLocation = -1;

        /// <summary>
        /// Identificador de la ubicación .
        /// </summary>
        public int IdLocation
        {
            get
            {
                return idLocation;
            }
            set
            {
                idLocation = value;
            }
        }

        /// <summary>
        /// Número secuencial del documneto 
        /// </summary>
        protected string number = string.Empty;

        /// <summary>
        /// Número secuencial del documneto 
        /// </summary>
        public string Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
            }
        }

        /// <summary>
        /// Login del usuario que creó el registro 
        /// </summary>
        protected string login = string.Empty;

        /// <summary>
        /// Login del usuario que creó el registro 
        /// </summary>
        public string Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }

        /// <summary>
        /// P.O. relacionado con el Release.
        /// </summary>
        protected string pRONumber = string.Empty;

        /// <summary>
        /// P.O. relacionado con el Release.
        /// </summary>
        public string PRONumber
        {
            get
            {
                return pRONumber;
            }
            set
            {
                pRONumber = value;
            }
        }

        /// <summary>
        /// Número de Guía de Rastreo.
        /// </summary>
        protected string trackingNumber = string.Empty;

        /// <summary>
        /// Número de Guía de Rastreo.
        /// </summary>
        public string TrackingNumber
        {
            get
            {
                return trackingNumber;
            }
            set
            {
                trackingNumber = value;
            }
        }

        /// <summary>
        /// Número de equipo.
        /// </summary>
        protected string equipmentNumber = string.Empty;

        /// <summary>
        /// Número de equipo.
        /// </summary>
        public string EquipmentNumber
        {
            get
            {
                return equipmentNumber;
            }
            set
            {
                equipmentNumber = value;
            }
        }

        /// <summary>
        /// Número de la Orden del Cliente.
        /// </summary>
        protected string orderNumber = string.Empty;

        /// <summary>
        /// Número de la Orden del Cliente.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                return orderNumber;
            }
            set
            {
                orderNumber = value;
            }
        }

        /// <summary>
        /// Número de Factura.
        /// </summary>
        protected string invoiceNumber = string.Empty;

        /// <summary>
        /// Número de Factura.
        /// </summary>
        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                invoiceNumber = value;
            }
        }

        /// <summary>
        /// Identificador del parte.
        /// </summary>
        protected int idPart = -1;

        /// <summary>
        /// Identificador del parte.
        /// </summary>
        public int IdPart
        {
            get
            {
                return idPart;
            }
            set
            {
                idPart = value;
            }
        }

        protected string entryNumber;

        public string EntryNumber
        {
            get { return entryNumber; }
            set { entryNumber = value; }
        }

        /// <summary>
        /// Identificador del modelo.
        /// </summary>
        protected int idModel = -1;

        /// <summary>
        /// Identificador del modelo.
        /// </summary>
        public int IdModel
        {
            get
            {
                return idModel;
            }
            set
            {
                idModel = value;
            }
        }

        /// <summary>
        /// Identificador de la línea transportista .
        /// </summary>
        protected int idTransportSupplier = -1;

        /// <summary>
        /// Identificador de la línea transportista .
        /// </summary>
        public int IdTransportSupplier
        {
            get
            {
                return idTransportSupplier;
            }
            set
            {
                idTransportSupplier = value;
            }
        }

        /// <summary>
        /// Identificador del Origen .
        /// </summary>
        protected int idSupplier = -1;

        /// <summary>
        /// Identificador del Origen .
        /// </summary>
        public int IdSupplier
        {
            get
            {
                return idSupplier;
            }
            set
            {
                idSupplier = value;
            }
        }

        /// <summary>
        /// Identificador del Cliente .
        /// </summary>
        protected int idCustomer = -1;

        public int LocationEntity { get; set; }

        /// <summary>
        /// Identificador del Cliente .
        /// </summary>
        public int IdCustomer
        {
            get
            {
                return idCustomer;
            }
            set
            {
                idCustomer = value;
            }
        }

        /// <summary>
        /// Fecha .
        /// </summary>
        protected System.Nullable<DateTime> initialDate = null;

        /// <summary>
        /// Fecha .
        /// </summary>
        public System.Nullable<DateTime> InitialDate
        {
            get
            {
                return initialDate;
            }
            set
            {
                initialDate = value;
            }
        }
        /// <summary>
        /// Fecha .
        /// </summary>
        protected System.Nullable<DateTime> endDate = null;

        /// <summary>
        /// Fecha .
        /// </summary>
        public System.Nullable<DateTime> EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }

        /// <summary>
        /// Existencia faltante .
        /// </summary>
        protected bool withMissingQuantity = false;

        /// <summary>
        /// Existencia faltante .
        /// </summary>
        public bool WithMissingQuantity
        {
            get
            {
                return withMissingQuantity;
            }
            set
            {
                withMissingQuantity = value;
            }
        }

        /// <summary>
        /// Existencia pendiente.
        /// </summary>
        protected bool withPendingQuantity = false;

        /// <summary>
        /// Existencia pendiente.
        /// </summary>
        public bool WithPendingQuantity
        {
            get
            {
                return withPendingQuantity;
            }
            set
            {
                withPendingQuantity = value;
            }
        }

        /// <summary>
        /// Login que creo el Release .
        /// </summary>
        protected string loginCargoRelease = string.Empty;

        /// <summary>
        /// Login que creo el Release .
        /// </summary>
        public string LoginCargoRelease
        {
            get
            {
                return loginCargoRelease;
            }
            set
            {
                loginCargoRelease = value;
            }
        }

        protected bool locationManager = false;

        public bool LocationManager
        {
            get { return locationManager; }
            set { locationManager = value; }
        }

        protected int idCompany = -1;

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        /// <summary>
        /// Reenviado
        /// </summary>
        protected Nullable<bool> reShipped = null;

        /// <summary>
        /// Reenviado
        /// </summary>
        public Nullable<bool> ReShipped
        {
            get { return reShipped; }
            set { reShipped = value; }
        }

        /// <summary>
        /// Numero de Release.
        /// </summary>
        protected string releaseNumber = string.Empty;

        /// <summary>
        /// Numero de Release.
        /// </summary>
        public string ReleaseNumber
        {
            get { return releaseNumber; }
            set { releaseNumber = value; }
        }

        /// <summary>
        /// Identificador del service invoice.
        /// </summary>
        protected int idServiceInvoiceDetail = -1;

        /// <summary>
        /// Identificador del service invoice.
        /// </summary>
        public int IdServiceInvoiceDetail
        {
            get { return idServiceInvoiceDetail; }
            set { idServiceInvoiceDetail = value; }
        }

        protected string iTN = string.Empty;

        public string ITN
        {
            get { return iTN; }
            set { iTN = value; }
        }

        protected string lstCargoReleaseIds = string.Empty;

        /// <summary>
        /// Lista de Ids de CargoRelease
        /// </summary>
        public string LstCargoReleaseIds
        {
            get { return lstCargoReleaseIds; }
            set { lstCargoReleaseIds = value; }
        }

        /// <summary>
        /// Estatus del documento
        /// </summary>
        protected string documentStatus = string.Empty;

        /// <summary>
        /// Estatus del documento
        /// </summary>
        public string DocumentStatus
        {
            get { return documentStatus; }
            set { documentStatus = value; }
        }

        /// <summary>
        /// Número de Pedimento.
        /// </summary>
        protected string pedimento = string.Empty;

        /// <summary>
        /// Número de Pedimento.
        /// </summary>
        public string Pedimento
        {
            get
            {
                return pedimento;
            }
            set
            {
                pedimento = value;
            }
        }

        /// <summary>
        /// Serie del invoice.
        /// </summary>
        protected string serieInvoice = string.Empty;

        /// <summary>
        /// Serie del invoice.
        /// </summary>
        public string SerieInvoice
        {
            get
            {
                return serieInvoice;
            }
            set
            {
                serieInvoice = value;
            }
        }

        /// <summary>
        /// Fecha del invoice.
        /// </summary>
        protected System.Nullable<DateTime> invoiceDate = null;

        /// <summary>
        /// Fecha del invoice.
        /// </summary>
        public System.Nullable<DateTime> InvoiceDate
        {
            get
            {
                return invoiceDate;
            }
            set
            {
                invoiceDate = value;
            }
        }

        /// <summary>
        /// Referencia externa al proceso de ventas .
        /// </summary>
        protected Nullable<bool> relatedToSale = null;

        /// <summary>
        /// Referencia externa al proceso de ventas .
        /// </summary>
        public Nullable<bool> RelatedToSale
        {
            get { return relatedToSale; }
            set { relatedToSale = value; }
        }

        /// <summary>
        /// Identificador del LinkByCarrier .
        /// </summary>
        protected int idLinkByCarrier = -1;

        /// <summary>
        /// Identificador del LinkByCarrier.
        /// </summary>
        public int IdLinkByCarrier
        {
            get
            {
                return idLinkByCarrier;
            }
            set
            {
                idLinkByCarrier = value;
            }
        }

        /// <summary>
        /// Identifica las ubicaciones con CarrierManager
        /// </summary>
        protected bool identifyLocationManager = true;

        /// <summary>
        /// Identifica las ubicaciones con CarrierManager
        /// </summary>
        public bool IdentifyLocationManager
        {
            get
            {
                return identifyLocationManager;
            }
            set
            {
                identifyLocationManager = value;
            }
        }

        private String _TruckNumber = null;

        /// <summary>
        /// Número del Camión
        /// </summary>
        public String TruckNumber
        {
            get { return _TruckNumber; }
            set { _TruckNumber = value; }
        }

        private Nullable<double> _Weight = null;

        /// <summary>
        /// Peso del Camión
        /// </summary>
        public Nullable<double> Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        private Nullable<int> _UnitOfMeasure = null;

        /// <summary>
        /// Unidad de Medida del Camión
        /// </summary>
        public Nullable<int> UnitOfMeasure
        {
            get { return _UnitOfMeasure; }
            set { _UnitOfMeasure = value; }
        }

        private Nullable<int> _Bundles = null;

        /// <summary>
        /// Número de Contenedores del Camión
        /// </summary>
        public Nullable<int> Bundles
        {
            get { return _Bundles; }
            set { _Bundles = value; }
        }

        private Nullable<int> _IdPackageType = null;

        /// <summary>
        /// Tipo de Bulto
        /// </summary>
        public Nullable<int> IdPackageType
        {
            get { return _IdPackageType; }
            set { _IdPackageType = value; }
        }

        private bool _PackingList = false;

        /// <summary>
        /// Determina si se devuelve la consulta que Packinglists de Shipping Orders de los releases que se filtran 
        /// </summary>
        public bool PackingList
        {
            get { return _PackingList; }
            set { _PackingList = value; }
        }

        public CargoReleaseFinder()
        {
            LocationEntity = -1;
        }
    }
}
