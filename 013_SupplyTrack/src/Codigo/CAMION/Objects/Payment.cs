namespace SupplyTrack.Objects
{
    using System;

    /// <summary>
    /// Pago
    /// </summary>
    [System.Serializable]
    [SupplyTrackTable("ST_Payment")]
    public class Payment : Generic
    {
        #region Properties

        /// <summary>
        /// Identificador del Pago
        /// </summary>
        public int IdPayment
        {
            get
            {
                return this.idPayment;
            }
            set
            {
                this.idPayment = value;
            }
        }

        /// <summary>
        /// Referencia del pago
        /// </summary>
        public string ReferenceNumber
        {
            get
            {
                return this.referenceNumber;
            }
            set
            {
                this.referenceNumber = value;
            }
        }

        /// <summary>
        /// Cantidad abonada
        /// </summary>
        public decimal Amount
        {
            get
            {
                return this.amount;
            }
            set
            {
                this.amount = value;
            }
        }

        /// <summary>
        /// Fecha de pago
        /// </summary>
        public DateTime? Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        /// <summary>
        /// Identificador del tipo de documento de pago
        /// </summary>
        public int IdPaymentDocumentType
        {
            get
            {
                return this.idPaymentDocumentType;
            }
            set
            {
                this.idPaymentDocumentType = value;
            }
        }

        /// <summary>
        /// Identificador de la factura a la que se aplica el pago
        /// </summary>
        public int IdInvoice
        {
            get
            {
                return this.idInvoice;
            }
            set
            {
                this.idInvoice = value;
            }
        }

        /// <summary>
        /// Acrónimo de la factura
        /// </summary>
        public string Acronym
        {
            get
            {
                return this.acronym;
            }
            set
            {
                this.acronym = value;
            }
        }

        /// <summary>
        /// Identificador de si el pago está activo
        /// </summary>
        public bool Active
        {
            get
            {
                return this.active;
            }
            set
            {
                this.active = value;
            }
        }

        /// <summary>
        ///Monto total de la factura sin convertir a pesos
        /// </summary>
        public decimal InvoiceTotalAmount
        {
            get
            {
                return this.invoiceTotalAmount;
            }
            set
            {
                this.invoiceTotalAmount = value;
            }
        }

        /// <summary>
        /// Identificador de la moneda de la factura
        /// </summary>
        public int IdInvoiceCurrency
        {
            get
            {
                return this.idInvoiceCurrency;
            }
            set
            {
                this.idInvoiceCurrency = value;
            }
        }

        /// <summary>
        /// Tipo de cambio de la moneda de la factura
        /// </summary>
        public decimal InvoiceCurrencyChange
        {
            get
            {
                return this.invoiceCurrencyChange;
            }
            set
            {
                this.invoiceCurrencyChange = value;
            }
        }

        /// <summary>
        /// Observaciones del pago
        /// </summary>
        public string Observations
        {
            get
            {
                return this.observations;
            }
            set
            {
                this.observations = value;
            }
        }

        /// <summary>
        /// Fecha maxima de pago de la factura 
        /// </summary>
        public DateTime? PaymentLimitDate
        {
            get
            {
                return this.paymentLimitDate;
            }
            set
            {
                this.paymentLimitDate = value;
            }
        }

        /// <summary>
        /// Fecha de la factura
        /// </summary>
        public DateTime? InvoiceDate
        {
            get
            {
                return this.invoiceDate;
            }
            set
            {
                this.invoiceDate = value;
            }
        }

        /// <summary>
        /// Id del archivo de Excel conciliado para crear el registro del pago
        /// </summary>
        public int IdPaymentConciliationFile
        {
            get
            {
                return this.idPaymentConciliationFile;
            }
            set
            {
                this.idPaymentConciliationFile = value;
            }
        }

        /// <summary>
        /// Número de la factura
        /// </summary>
        public string NumeroFactura
        {
            get
            {
                return this.numeroFactura;
            }
            set
            {
                this.numeroFactura = value;
            }
        }

        /// <summary>
        /// Total de la factura
        /// </summary>
        public decimal TotalInvoice
        {
            get
            {
                return this.totalInvoice;
            }
            set
            {
                this.totalInvoice = value;
            }
        }

        /// <summary>
        /// Moneda de la  factura
        /// </summary>
        public string CurrencyInvoice
        {
            get
            {
                return this.currencyInvoice;
            }
            set
            {
                this.currencyInvoice = value;
            }
        }


        /// <summary>
        /// Moneda del pago
        /// </summary>
        public string CurrencyPayment
        {
            get
            {
                return this.currencyPayment;
            }
            set
            {
                this.currencyPayment = value;
            }
        }

        /// <summary>
        /// Id de la moneda del pago
        /// </summary>
        public int IdPaymentCurrency
        {
            get
            {
                return this.idPaymentCurrency;
            }
            set
            {
                this.idPaymentCurrency = value;
            }
        }

        /// <summary>
        /// Fecha de la factura
        /// </summary>
        public DateTime FechaFactura
        {
            get
            {
                return this.fechaFactura;
            }
            set
            {
                this.fechaFactura = value;
            }
        }

        /// <summary>
        /// Descripción del tipo de documento
        /// </summary>
        public string DocumentTypeDescription
        {
            get
            {
                return this.documentTypeDescription;
            }
            set
            {
                this.documentTypeDescription = value;
            }
        }

        /// <summary>
        /// Descripción estatus de la factura de Epiwork
        /// </summary>
        public string StatusInvoiceERPDescription
        {
            get
            {
                return this.statusInvoiceERPDescription;
            }
            set
            {
                this.statusInvoiceERPDescription = value;
            }
        }

        /// <summary>
        /// Número de control del transito
        /// </summary>
        public string NoTransitControl
        {
            get
            {
                return this.noTransitControl;
            }
            set
            {
                this.noTransitControl = value;
            }
        }

        /// <summary>
        /// Indica si el pago ya está registrado en el sistema
        /// </summary>
        public bool Match
        {
            get
            {
                return this.match;
            }
            set
            {
                this.match = value;
            }
        }

        /// <summary>
        /// Indica el tipo de cambio de la moneda del pago
        /// </summary>
        public decimal PaymentCurrencyChange
        {
            get
            {
                return this.paymentCurrencyChange;
            }
            set
            {
                this.paymentCurrencyChange = value;
            }
        }

        /// <summary>
        /// Serie de la factura
        /// </summary>
        public string Serie
        {
            get
            {
                return this.serie;
            }
            set
            {
                this.serie = value;
            }
        }

        /// <summary>
        /// Indica si se encontro el tipo de cambio a la fecha de factura de la moneda del pago
        /// </summary>
        public bool ExchangeRateFound
        {
            get
            {
                return this.exchangeRateFound;
            }
            set
            {
                this.exchangeRateFound = value;
            }
        }

        /// <summary>
        /// Cantidad de pago convertida a moneda de la factura
        /// </summary>
        public decimal ConvertedPayment
        {
            get
            {
                return this.convertedPayment;
            }
            set
            {
                this.convertedPayment = value;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Identificador del Pago
        /// </summary>
        protected int idPayment = -1;

        /// <summary>
        /// Referencia del pago
        /// </summary>
        protected string referenceNumber = string.Empty;

        /// <summary>
        /// Cantidad abonada
        /// </summary>
        protected decimal amount = 0;

        /// <summary>
        /// Fecha de pago
        /// </summary>
        protected DateTime? date = null;

        /// <summary>
        /// Identificador de la factura a la que se aplica el pago
        /// </summary>
        protected int idInvoice = -1;

        /// <summary>
        ///Monto total de la factura sin convertir a pesos
        /// </summary>
        protected decimal invoiceTotalAmount = 0;

        /// <summary>
        /// Identificador de la moneda de la factura
        /// </summary>
        protected int idInvoiceCurrency = -1;

        /// <summary>
        /// Tipo de cambio de la moneda de la factura
        /// </summary>
        protected decimal invoiceCurrencyChange = 0;

        /// <summary>
        /// Observaciones del pago
        /// </summary>
        protected string observations = string.Empty;

        /// <summary>
        /// Fecha maxima de pago de la factura 
        /// </summary>
        protected DateTime? paymentLimitDate = null;

        /// <summary>
        /// Fecha de la factura
        /// </summary>
        protected DateTime? invoiceDate = null;

        /// <summary>
        /// Id del archivo de Excel conciliado para crear el registro del pago
        /// </summary>
        protected int idPaymentConciliationFile = -1;

        /// <summary>
        /// Identificador de la moneda del pago
        /// </summary>
        protected int idPaymentCurrency = -1;

        /// <summary>
        /// Identificador del tipo de documento de pago
        /// </summary>
        protected int idPaymentDocumentType = -1;

        /// <summary>
        /// Acrónimo de la factura
        /// </summary>
        protected string acronym = string.Empty;

        /// <summary>
        /// Identificador de si el pago está activo
        /// </summary>
        protected bool active = false;

        /// <summary>
        /// Número de la factura
        /// </summary>
        protected string numeroFactura = string.Empty;


        /// <summary>
        /// Serie de la factura
        /// </summary>
        protected string serie = string.Empty;

        /// <summary>
        /// Total de la factura
        /// </summary>
        protected decimal totalInvoice = 0;

        /// <summary>
        /// Moneda de la  factura
        /// </summary>
        protected string currencyInvoice = string.Empty;

        /// <summary>
        /// Moneda del pago
        /// </summary>
        protected string currencyPayment = string.Empty;

        /// <summary>
        /// Fecha de la factura
        /// </summary>
        protected DateTime fechaFactura = DateTime.MinValue;

        /// <summary>
        /// Descripción del tipo de documento
        /// </summary>
        protected string documentTypeDescription = string.Empty;

        /// <summary>
        /// Descripción estatus de la factura de Epiwork
        /// </summary>
        protected string statusInvoiceERPDescription = string.Empty;

        /// <summary>
        /// Número de control del transito
        /// </summary>
        protected string noTransitControl = string.Empty;

        /// <summary>
        /// Indica si el pago ya está registrado en el sistema
        /// </summary>
        protected bool match = false;

        /// <summary>
        /// Indica si se encontro el tipo de cambio a la fecha de factura de la moneda del pago
        /// </summary>
        protected bool exchangeRateFound = false;

        /// <summary>
        /// Indica el tipo de cambio de la moneda del pago
        /// </summary>
        protected decimal paymentCurrencyChange = 0;

        /// <summary>
        /// Cantidad de pago convertida a moneda de la factura
        /// </summary>
        protected decimal convertedPayment = 0;

        #endregion
    }
}
