namespace SupplyTrack.Objects
{
    using System;

    /// <summary>
    /// Representa el objeto de glosaWeb
    /// </summary>
    public class GLOSAWeb
    {
        #region Properties

        /// <summary>
        /// Primary key of GLOSAWeb object
        /// </summary>
        public int IdGlosaWeb
        {
            get
            {
                return this.idGlosaWeb;
            }
            set
            {
                this.idGlosaWeb = value;
            }
        }

        /// <summary>
        /// Pedimento number
        /// </summary>
        public String NumeroPedimento
        {
            get
            {
                return this.numeroPedimento;
            }
            set
            {
                this.numeroPedimento = value;
            }
        }

        /// <summary>
        /// Patent number
        /// </summary>
        public String PatenteAduanal
        {
            get
            {
                return this.patenteAduanal;
            }
            set
            {
                this.patenteAduanal = value;
            }
        }

        /// <summary>
        /// Customs code
        /// </summary>
        public String ClaveAduana
        {
            get
            {
                return this.claveAduana;
            }
            set
            {
                this.claveAduana = value;
            }
        }

        /// <summary>
        /// Pedimento payment date
        /// </summary>
        public DateTime FechaPago
        {
            get
            {
                return this.fechaPago;
            }
            set
            {
                this.fechaPago = value;
            }
        }

        /// <summary>
        /// Pedimento amount
        /// </summary>
        public decimal ValorMercanciaAduana
        {
            get
            {
                return this.valorMercanciaAduana;
            }
            set
            {
                this.valorMercanciaAduana = value;
            }
        }

        /// <summary>
        /// IVA pedimento 
        /// </summary>
        public decimal? IVAMercanciaAduana
        {
            get
            {
                return this.iVAMercanciaAduana;
            }
            set
            {
                this.iVAMercanciaAduana = value;
            }
        }

        /// <summary>
        /// Pedimento section
        /// </summary>
        public String Seccion
        {
            get
            {
                return this.seccion;
            }
            set
            {
                this.seccion = value;
            }
        }

        /// <summary>
        /// Indicates whether the pedimento section is automated
        /// </summary>
        public bool IsSeccionAutomated
        {
            get
            {
                return this.isSeccionAutomated;
            }
            set
            {
                this.isSeccionAutomated = value;
            }
        }
        #endregion

        /// <summary>
        /// Usuario que modifica el pedimento
        /// </summary>
        /// <value>The modified by.</value>
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }

        /// <summary>
        /// Fecha de modificacion
        /// </summary>
        /// <value>The modified date.</value>
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }
        #region Fields

        /// <summary>
        /// Primary key of GLOSAWeb object
        /// </summary>
        private int idGlosaWeb = -1;

        /// <summary>
        /// Pedimento number
        /// </summary>
        private String numeroPedimento = string.Empty;

        /// <summary>
        /// Patent number
        /// </summary>
        private String patenteAduanal = string.Empty;

        /// <summary>
        /// Customs code
        /// </summary>
        private String claveAduana = string.Empty;

        /// <summary>
        /// Pedimento payment date
        /// </summary>
        private DateTime fechaPago = DateTime.MinValue;

        /// <summary>
        /// Pedimento amount
        /// </summary>
        private decimal valorMercanciaAduana = 0;

        /// <summary>
        /// IVA pedimento 
        /// </summary>
        private decimal? iVAMercanciaAduana = null;

        /// <summary>
        /// Pedimento section
        /// </summary>
        private String seccion = null;

        /// <summary>
        /// Indicates whether the pedimento section is automated
        /// </summary>
        private bool isSeccionAutomated = true;

        /// <summary>
        /// Usuario que modifica el pedimento
        /// </summary>
        private String modifiedBy = string.Empty;

        /// <summary>
        /// Fecha de modificacion
        /// </summary>
        private DateTime modifiedDate = DateTime.MinValue;


        #endregion

    }
}
