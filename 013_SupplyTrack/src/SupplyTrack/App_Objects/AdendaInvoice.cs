/*
 * Holds one record of invoice addenda data as plain values: ids for the record, the addenda, the
 * invoice and the currency, two parallel groups of address fields prefixed Emisor and Receptor, a
 * Subdivision flag and a FactorMoneda decimal. Each property reads and writes its own private
 * field with no validation, conversion or change notification, so whatever a caller assigns is
 * what later readers get. Nothing here loads or saves the data; filling and persisting it is left
 * to the code that uses the class.
 */
using System;

namespace SupplyTrack.Objects
{
    public class AdendaInvoice
    {
        #region Atributos
        /// <summary>
        /// No field has an initializer, so a new instance starts with every Int32 at 0, every
        /// String at null, Subdivision false and FactorMoneda 0m; a 0 id cannot be told apart from
        /// an id that was never assigned.
        /// </summary>
        private Int32 _IdAdendaInvoice;
        private Int32 _IdAdenda;
        private Int32 _IdFactura;
        /// <summary>
        /// InvoiceNumber is text kept separately from the numeric IdFactura; nothing here keeps the
        /// two consistent.
        /// </summary>
        private String _InvoiceNumber;
        private Int32 _IdCurrency;
        /// <summary>
        /// The Emisor fields mix Int32 ids (Ubicacion, Pais, Estado, Ciudad) with String text
        /// fields; the Receptor group below has the same suffixes, types and order.
        /// </summary>
        private Int32 _EmisorIdUbicacion;
        private String _EmisorNombre;
        private String _EmisorCalle;
        private String _EmisorIdentificacion;
        private String _EmisorNumExt;
        private String _EmisorNumInt;
        private Int32 _EmisorIdPais;
        private Int32 _EmisorIdEstado;
        private Int32 _EmisorIdCiudad;
        private String _EmisorColonia;
        /// <summary>
        /// The postal code is a String, so leading zeros and non-digit characters are kept exactly
        /// as assigned.
        /// </summary>
        private String _EmisorCodigoPostal;
        private Int32 _ReceptorIdUbicacion;
        private String _ReceptorNombre;
        private String _ReceptorCalle;
        /// <summary>
        /// Identification is free text like the other strings; no format is checked.
        /// </summary>
        private String _ReceptorIdentificacion;
        private String _ReceptorNumExt;
        private String _ReceptorNumInt;
        private Int32 _ReceptorIdPais;
        private Int32 _ReceptorIdEstado;
        private Int32 _ReceptorIdCiudad;
        private String _ReceptorColonia;
        private String _ReceptorCodigoPostal;
        private Boolean _Subdivision;
        /// <summary>
        /// FactorMoneda is a Decimal, so a factor such as 0.05 is held exactly in base ten, unlike
        /// a binary floating-point type.
        /// </summary>
        private Decimal _FactorMoneda;
        #endregion

        #region Propiedades
        /// <summary>
        /// Every property below is a plain pass-through to the matching underscore field; the
        /// setters accept null strings and any Int32, including 0 and negatives.
        /// </summary>
        public Int32 IdAdendaInvoice
        {
            get { return _IdAdendaInvoice; }
            set { _IdAdendaInvoice = value; }
        }
        public Int32 IdAdenda
        {
            get { return _IdAdenda; }
            set { _IdAdenda = value; }
        }
        public Int32 IdFactura
        {
            get { return _IdFactura; }
            set { _IdFactura = value; }
        }
        public String InvoiceNumber
        {
            get { return _InvoiceNumber; }
            set { _InvoiceNumber = value; }
        }
        public Int32 IdCurrency
        {
            get { return _IdCurrency; }
            set { _IdCurrency = value; }
        }
        public Int32 EmisorIdUbicacion
        {
            get { return _EmisorIdUbicacion; }
            set { _EmisorIdUbicacion = value; }
        }
        public String EmisorNombre
        {
            get { return _EmisorNombre; }
            set { _EmisorNombre = value; }
        }
        public String EmisorCalle
        {
            get { return _EmisorCalle; }
            set { _EmisorCalle = value; }
        }
        public String EmisorIdentificacion
        {
            get { return _EmisorIdentificacion; }
            set { _EmisorIdentificacion = value; }
        }
        public String EmisorNumExt
        {
            get { return _EmisorNumExt; }
            set { _EmisorNumExt = value; }
        }
        public String EmisorNumInt
        {
            get { return _EmisorNumInt; }
            set { _EmisorNumInt = value; }
        }
        public Int32 EmisorIdPais
        {
            get { return _EmisorIdPais; }
            set { _EmisorIdPais = value; }
        }
        public Int32 EmisorIdEstado
        {
            get { return _EmisorIdEstado; }
            set { _EmisorIdEstado = value; }
        }
        public Int32 EmisorIdCiudad
        {
            get { return _EmisorIdCiudad; }
            set { _EmisorIdCiudad = value; }
        }
        public String EmisorColonia
        {
            get { return _EmisorColonia; }
            set { _EmisorColonia = value; }
        }
        public String EmisorCodigoPostal
        {
            get { return _EmisorCodigoPostal; }
            set { _EmisorCodigoPostal = value; }
        }
        public Int32 ReceptorIdUbicacion
        {
            get { return _ReceptorIdUbicacion; }
            set { _ReceptorIdUbicacion = value; }
        }
        public String ReceptorNombre
        {
            get { return _ReceptorNombre; }
            set { _ReceptorNombre = value; }
        }
        public String ReceptorCalle
        {
            get { return _ReceptorCalle; }
            set { _ReceptorCalle = value; }
        }
        public String ReceptorIdentificacion
        {
            get { return _ReceptorIdentificacion; }
            set { _ReceptorIdentificacion = value; }
        }
        public String ReceptorNumExt
        {
            get { return _ReceptorNumExt; }
            set { _ReceptorNumExt = value; }
        }
        public String ReceptorNumInt
        {
            get { return _ReceptorNumInt; }
            set { _ReceptorNumInt = value; }
        }
        public Int32 ReceptorIdPais
        {
            get { return _ReceptorIdPais; }
            set { _ReceptorIdPais = value; }
        }
        public Int32 ReceptorIdEstado
        {
            get { return _ReceptorIdEstado; }
            set { _ReceptorIdEstado = value; }
        }
        public Int32 ReceptorIdCiudad
        {
            get { return _ReceptorIdCiudad; }
            set { _ReceptorIdCiudad = value; }
        }
        public String ReceptorColonia
        {
            get { return _ReceptorColonia; }
            set { _ReceptorColonia = value; }
        }
        public String ReceptorCodigoPostal
        {
            get { return _ReceptorCodigoPostal; }
            set { _ReceptorCodigoPostal = value; }
        }
        public Boolean Subdivision
        {
            get { return _Subdivision; }
            set { _Subdivision = value; }
        }
        /// <summary>
        /// Reading FactorMoneda before any assignment returns 0m, so a caller multiplying an amount
        /// by it gets 0 rather than an error.
        /// </summary>
        public Decimal FactorMoneda
        {
            get { return _FactorMoneda; }
            set { _FactorMoneda = value; }
        }
        #endregion
    }
}
