/*
 * Plain data holder for one pedimento: each public property reads and writes its own private
 * field. Only two setters alter the value they receive: ReferenceNumber strips hyphens and
 * UnidadMedida turns null into an empty string. Nothing else validates ranges or formats. In the
 * GLOSA 504 load, only IdSATPedimento is set before the object is handed on with its containers.
 */
using System;
using SupplyTrack.Objects.Common;

namespace SupplyTrack.Objects
{
    #region Class Definition

    public partial class SATPedimento
    {
        #region Constructors
        /// <summary>
        /// The constructor sets nothing, so every field starts at its type default until a setter
        /// runs.
        /// </summary>
        public SATPedimento()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Identifies the pedimento. The GLOSA 504 loader takes it from the caller's map value.
        /// </summary>
        public int IdSATPedimento
        {
            get { return _idsATPedimento; }
            set { _idsATPedimento = value; }
        }
        public DateTime FechaUltimoCambioStatus
        {
            get { return  _fechaUltimoCambioStatus;}
            set { _fechaUltimoCambioStatus = value; }
        }
        public bool AllContainers
        {
            get { return _allContainers; }
            set { _allContainers = value; }
        }
        public DateTime FechaIngreso
        {
            get { return _fechaIngreso; }
            set { _fechaIngreso = value; }
        }
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }
        public decimal Impuestos
        {
            get { return _impuestos; }
            set { _impuestos = value; }
        }
        public DateTime FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; }
        }
        public string  DescripcionMercancia
        {
            get { return _descripcionMercancia; }
            set { _descripcionMercancia = value; }
        }
        public int IdTransportationLine
        {
            get { return _idTransportationLine; }
            set { _idTransportationLine = value; }
        }
         public FacturacionTiempos Facturado
        {
            get { return _facturado;}
            set { _facturado = value; }
        }
        public string StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }
        public int IdVessel
        {
            get { return _idvessel; }
            set { _idvessel = value; }
        }
        /// <summary>
        /// Stored as single-precision float, unlike the decimal money and percentage fields, so
        /// fractional weights can round.
        /// </summary>
        public float Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }
        public int IdUnidadMedida
        {
            get { return _idUnidadMedida;}
            set { _idUnidadMedida = value;}
        }
        public int IdUnidadMedidaPeso
        {
            get { return _idUnidadMedidaPeso; }
            set { _idUnidadMedidaPeso = value; }
        }
        public string UnidadMedida
        {
            get { return _unidadMedida;}
            // A null value is stored as an empty string, so readers of this property see null only
            // if the setter was never called.
            set { _unidadMedida = value ?? string.Empty;}
        }
        public string UnidadMedidaPeso
        {
            get { return _unidadMedidaPeso;}
            // Unlike UnidadMedida, null is stored as given.
            set { _unidadMedidaPeso = value;}
        }
        //Es el último intercambio mediante lenguaje EDIFACT entre la empresa y algún cliente
        public DateTime? IdInterchangeEdifact
        {
            // The property is nullable, so it stays null until a date is assigned.
            get { return _idInterchangeEdifact; }
            set { _idInterchangeEdifact = value; }
        }
        public int IdUnidadComercial
        {
            get { return _idUnidadComercial;}
            set { _idUnidadComercial = value;}
        }
        public int IdUnidadNegocio
        {
            get { return _idUnidadNegocio; }
            set { _idUnidadNegocio = value; }
        }
        public string NumeroBL
        {
            get { return _numeroBL;}
            set { _numeroBL = value;}
        }
        public string NumeroNaviera
        {
            get { return _numeroNaviera; }
            set { _numeroNaviera = value; }
        }
        public string ReferenceNumber
        {
            get { return _referenceNumber;}
            // Hyphens are removed on write, so "AB-12-3" is stored as "AB123". The value must not
            // be null, since Replace is called on it.
            set { _referenceNumber = value.Replace("-",string.Empty);}
        }
        public string HoraSalida
        {
            get { return _horaSalida; }
            set { _horaSalida = value; }
        }
        public string HoraIngreso
        {
            get { return _horaIngreso; }
            set { _horaIngreso = value; }
        }
        //Envía por EDI la información del pedimento
        public bool SendEdi
        {
            get { return _sendEdi; }
            set { _sendEdi = value; }
        }
        public string Status2EDI
        {
            get { return _status2EDI; }
            set { _status2EDI = value; }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        public int IdContainerType
        {
            get { return _idContainerType; }
            set { _idContainerType = value; }
        }
        public int IdContainerSize
        {
            get { return _idContainerSize; }
            set { _idContainerSize = value; }
        }
        /// <summary>
        /// Stored as given, with no range check on the percentage.
        /// </summary>
        public decimal P504Percentage
        {
            get { return _p504Percentage; }
            set { _p504Percentage = value; }
        }
        /// <summary>
        /// Held as a byte, so only values 0 to 255 fit.
        /// </summary>
        public byte IdTariffType
        {
            get { return _idTariffType; }
            set { _idTariffType = value; }
        }
        public DateTime FechaConclusion
        {
            get { return _fechaConclusion; }
            set { _fechaConclusion = value; }
        }
        public decimal Storage
        {
            get { return _storage; }
            set { _storage = value; }
        }

        public DateTime FechaEntradaVacio
        {
            get { return _fechaEntradaVacio; }
            set { _fechaEntradaVacio = value; }
        }
        public int ContadorPuente
        {
            get { return _contadorPuente; }
            set { _contadorPuente = value; }
        }
        #endregion
        #region Private properties
        /// <summary>
        /// Backing fields: numbers start at zero, bools at false, DateTimes at DateTime.MinValue,
        /// the nullable date at null, and strings at null until assigned.
        /// </summary>
        private int _idsATPedimento;
        private DateTime _fechaUltimoCambioStatus;
        private bool _allContainers;
        private DateTime _fechaIngreso;
        private DateTime _fechaPago;
        private decimal _impuestos;
        private DateTime _fechaSalida;
        private string _descripcionMercancia;
        private int _idTransportationLine;
        private FacturacionTiempos _facturado;
        private string _statusCode;
        private int _idvessel;
        private float _peso;
        private int _idUnidadMedida;
        private int _idUnidadMedidaPeso;
        private string _unidadMedida;
        private string _unidadMedidaPeso;
        private DateTime? _idInterchangeEdifact;
        private int _idUnidadComercial;
        private int _idUnidadNegocio;
        private string _numeroBL;
        private string _numeroNaviera;
        private string _referenceNumber;
        private string _horaSalida;
        private string _horaIngreso;
        private bool _sendEdi;
        private string _status2EDI;
        private string _cliente;
        private int _idContainerType;
        private int _idContainerSize;
        private decimal _p504Percentage;
        private byte _idTariffType;
        private DateTime _fechaConclusion;
        private decimal _storage;
        private DateTime _fechaEntradaVacio;
        private int _contadorPuente;
        #endregion
    }

    #endregion
}
