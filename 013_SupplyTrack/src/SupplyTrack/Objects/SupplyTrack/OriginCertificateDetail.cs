/*
 * A serializable record for one origin certificate detail line. It holds ids, the part and invoice
 * it refers to, descriptive texts, dates and a trace value with its currency. Every public
 * property is a direct get/set over a protected field with no validation. Ids and quantities start
 * at 0 and TraceValueCurrency starts at -1; only four strings start empty, and the rest are null
 * until set.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// [Serializable] needs every field to stay serializable; all current fields are primitives,
    /// strings, decimals or DateTime, and a field of a non-serializable type added here would make
    /// serializing the whole object fail.
    /// </summary>
    [Serializable]
    public class OriginCertificateDetail
    {
        #region Members
        /// <summary>
        /// IdCertificadoOrigen, IdCertificadoOrigenDetalle, IdDetalleCertificadoOrigen and
        /// IdCertificadoOrigenLog are separate fields with no link between them, so assigning one
        /// does not fill the others.
        /// </summary>
        protected Int32 idCertificadoOrigen;
        protected Int32 idCertificadoOrigenDetalle;
        protected Int32 idCertificadoOrigenLog;
        protected int idDetalleCertificadoOrigen;
        protected int idDetalleFactura;
        protected int idParte; 
        protected string razonSocial = string.Empty; 
        protected int idFraccion;
        protected int idCriterioPreferen;
        protected int idProduce;
        protected int idMetodoCosteo;
        /// <summary>
        /// fechaInicial and fechaFinal are not nullable and read as DateTime.MinValue until set;
        /// nothing checks that the start comes before the end.
        /// </summary>
        protected DateTime fechaInicial;
        protected DateTime fechaFinal;
        protected int idPaisOrigen;
        protected int idOtrasInstancias;
        protected int idProductor; 
        protected string factura;
        protected string partePlanta;
        protected string parteProveedor;
        protected string descripcion;
        protected string strIdOrigenCatalogoCO = string.Empty; 
        /// <summary>
        /// Cantidad is an Int32, so it holds whole quantities only.
        /// </summary>
        protected int  cantidad; 
        protected string uMC;
        protected string fraccion; 
        protected string criterioPreferencial;
        protected string productor; 
        protected string metodoUtilizado;
        protected string paisOrigen; 
        protected string otrasInstancias; 
        protected string idioma;
        protected string culture;
        protected Int32 idCompania; 
        /// <summary>
        /// FlagPrimary defaults to false, so a detail is not primary unless that is set explicitly.
        /// </summary>
        protected bool flagPrimary =  false;
        protected string tipoCertificado =string.Empty;
        protected string referencia = string.Empty;
        /// <summary>
        /// traceValue starts at 0 while traceValueCurrency starts at -1, so -1 is the value to test
        /// for a currency that was never assigned.
        /// </summary>
        protected decimal traceValue;
        protected int traceValueCurrency = -1;
        #endregion

        #region Properties
        /// <summary>
        /// RazonSocial starts as an empty string and returns null only if null is assigned to it.
        /// </summary>
        public String RazonSocial
        {
            get { return razonSocial; }
            set { razonSocial = value; }
        }
        public Int32 IdCertificadoOrigen
        {
            get { return idCertificadoOrigen; }
            set { idCertificadoOrigen = value; }
        }
        public Int32 IdDetalleCertificadoOrigen
        {
            get { return idDetalleCertificadoOrigen; }
            set { idDetalleCertificadoOrigen = value; }
        }
        public Int32 IdCertificadoOrigenLog
        {
            get { return idCertificadoOrigenLog; }
            set { idCertificadoOrigenLog = value; }
        }
        public Int32 IdCompania
        {
            get { return idCompania; }
            set { idCompania = value; }
        }

        public Int32 IdCertificadoOrigenDetalle
        {
            get { return idCertificadoOrigenDetalle; }
            set { idCertificadoOrigenDetalle = value; }
        }

        /// <summary>
        /// The fields behind Factura through Culture have no initializer, so these properties
        /// return null until set.
        /// </summary>
        public String Factura
        {
            get { return factura; }
            set { factura = value; }
        }

        public String PartePlanta
        {
            get { return partePlanta; }
            set { partePlanta = value; }
        }

        public String ParteProveedor
        {
            get { return parteProveedor; }
            set { parteProveedor = value; }
        }

        public String Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        /// <summary>
        /// Stored as given, so negative or zero quantities are accepted.
        /// </summary>
        public Int32 Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }

        public String UMC
        {
            get { return uMC; }
            set { uMC = value; }
        }

        public String Fraccion
        {
            get { return fraccion; }
            set { fraccion = value; }
        }

        public String CriterioPreferencial
        {
            get { return criterioPreferencial; }
            set { criterioPreferencial = value; }
        }

        public String Productor
        {
            get { return productor; }
            set { productor = value; }
        }

        public String MetodoUtilizado
        {
            get { return metodoUtilizado; }
            set { metodoUtilizado = value; }
        }

        public String PaisOrigen
        {
            get { return paisOrigen; }
            set { paisOrigen = value; }
        }

        public String OtrasInstancias
        {
            get { return otrasInstancias; }
            set { otrasInstancias = value; }
        }

        public String Idioma
        {
            get { return idioma; }
            set { idioma = value; }
        }
        public String Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        /// <summary>
        /// StrIdOrigenCatalogoCO keeps an id as text and starts empty; nothing here converts it to
        /// a number.
        /// </summary>
        public String StrIdOrigenCatalogoCO
        {
            get { return strIdOrigenCatalogoCO; }
            set { strIdOrigenCatalogoCO = value; }
        }

        public Boolean FlagPrimary
        {
            get { return flagPrimary; }
            set { flagPrimary = value; }
        }

        public Int32 IdParte
        {
            get { return idParte; }
            set { idParte = value; }
        }

        public DateTime FechaInicial
        {
            get { return fechaInicial; }
            set { fechaInicial = value; }
        }
        public DateTime FechaFinal
        {
            get { return fechaFinal; }
            set { fechaFinal = value; }
        }
        /// <summary>
        /// TipoCertificado and Referencia start empty, the same as the fields of the same names on
        /// OriginCertificateFinder.
        /// </summary>
        public String TipoCertificado
        {
            get { return tipoCertificado; }
            set { tipoCertificado = value; }
        }
        public String Referencia
        {
            get { return referencia; }
            set { referencia = value; }
        }
        /// <summary>
        /// Id de la relacion de factura con los co
        /// </summary>
        public Int32 IdDetalleFactura
        {
            get { return idDetalleFactura; }
            set { idDetalleFactura = value; }
        }
        /// <summary>
        /// Valor de factura de los CO
        /// </summary>
        public decimal TraceValue
        {
            // Returns 0 until set, since the field has no initializer.
            get { return traceValue; }
            set { traceValue = value; }
        }
        /// <summary>
        /// Id de la moneda de los CO
        /// </summary>
        public int TraceValueCurrency
        {
            // Returns -1 until a currency id is assigned.
            get { return traceValueCurrency; }
            set { traceValueCurrency = value; }
        }
        #endregion

    }
}
