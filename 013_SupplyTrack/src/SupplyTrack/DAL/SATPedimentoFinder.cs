/*
 * Holds search criteria for SAT pedimento queries: customs, patent, number, ids, document and
 * operation keys, payment dates, RFC and invoice number. Every member is a plain get/set with no
 * validation. The one exception is IdEntidadOperacion, which reports -1 for any value that is not
 * positive. Strings start as null, and the Nullable members start without a value, so a caller
 * sets only the criteria it needs.
 */
using System;

namespace SupplyTrack.Objects
{
    public class SATPedimentoFinder
    {
        string aduana;

        public string Aduana
        {
            get { return aduana; }
            set { aduana = value; }
        }

        string patente;

        public string Patente
        {
            get { return patente; }
            set { patente = value; }
        }

        string numero;

        public string Numero
        {
            get { return numero; }
            set { numero = value; }
        }

        /// <summary>
        /// Holds at most one character, or none.
        /// </summary>
        Nullable<Char> dataSource;

        public Nullable<Char> DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        Nullable<bool> newest;

        public Nullable<bool> Newest
        {
            get { return newest; }
            set { newest = value; }
        }
        /// <summary>
        /// Protected, so a derived class can read the raw stored value and bypass the getter's
        /// normalization.
        /// </summary>
        protected int idEntidadOperacion = -1;
        public int IdEntidadOperacion
        {
            // Examples: a stored 12 reads back as 12, while 0 or -7 read back as -1, so setting a
            // non-positive value does not round-trip. An instance whose value was never set reads
            // -1 from the initializer.
            get { return idEntidadOperacion > 0 ? idEntidadOperacion : -1; }
            set { idEntidadOperacion = value; }
        }
          
        /// <summary>
        /// Without a value until it is set, unlike the int-typed IdEntidadOperacion.
        /// </summary>
        Nullable<int> idSATPedimento;

        public Nullable<int> IdSATPedimento
        {
            get { return idSATPedimento; }
            set { idSATPedimento = value; }
        }
        string claveDocumento;

        public string ClaveDocumento
        {
            get { return claveDocumento; }
            set { claveDocumento = value; }
        }
        string claveTipoOperacion;

        public string ClaveTipoOperacion
        {
            get { return claveTipoOperacion; }
            set { claveTipoOperacion = value; }
        }
        /// <summary>
        /// The two payment dates are independent; neither setter checks one against the other.
        /// </summary>
        Nullable<DateTime> fechaPagoInicial;

        public Nullable<DateTime> FechaPagoInicial
        {
            get { return fechaPagoInicial; }
            set { fechaPagoInicial = value; }
        }
        Nullable<DateTime> fechaPagoFinal;

        public Nullable<DateTime> FechaPagoFinal
        {
            get { return fechaPagoFinal; }
            set { fechaPagoFinal = value; }
        }
        Nullable<int> idGLOSAFilesLoaded;

        public Nullable<int> IdGLOSAFilesLoaded
        {
            get { return idGLOSAFilesLoaded; }
            set { idGLOSAFilesLoaded = value; }
        }
        string rfcContribuyente;

        public string RfcContribuyente
        {
            get { return rfcContribuyente; }
            set { rfcContribuyente = value; }
        }
        string referenceGLOSADataStage;

        public string ReferenceGLOSADataStage
        {
            get { return referenceGLOSADataStage; }
            set { referenceGLOSADataStage = value; }
        }
        string numeroFactura;

        public string NumeroFactura
        {
            get { return numeroFactura; }
            set { numeroFactura = value; }
        }
        Nullable<int> idPrepedimento;

        public Nullable<int> IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        Nullable<int> idSATPartida;

        public Nullable<int> IdSATPartida
        {
            get { return idSATPartida; }
            set { idSATPartida = value; }
        }
        Nullable<int> idPartida;

        public Nullable<int> IdPartida
        {
            get { return idPartida; }
            set { idPartida = value; }
        }
        Nullable<int> idRectificacion;

        public Nullable<int> IdRectificacion
        {
            get { return idRectificacion; }
            set { idRectificacion = value; }
        }
        Nullable<int> idCompany;

        public Nullable<int> IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
    }
}
