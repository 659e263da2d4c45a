/*
 * Serializable data holder for a certificate-of-origin record, tied by its SupplyTrackTable
 * attribute to "ST_CertificadoOrigen" and derived from Generic. Every property is a plain get/set
 * over a protected field, with no validation and no link between fields. Numeric fields default to
 * 0 and strings to empty, with a few set apart: a null login signature, -1 for NumDetails and
 * IdTransportType, nullable signature date and certificate flag, and three dates left at
 * DateTime.MinValue. Subclasses can reach the fields directly and bypass the properties.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// OriginCertificate Object used to Create, Read, Update and Delete the information regarding the OriginCertificate
    /// </summary>
    [Serializable]
    [SupplyTrackTable("ST_CertificadoOrigen")]
    public class OriginCertificate : Generic
    {
        #region Properties

        #region Private
        /// <summary>
        /// Fields are protected, not private, so derived classes can read and write them without
        /// going through the properties.
        /// </summary>
        protected Int32 idCompania = 0;
        protected Int32 idCertificadoOrigen = 0;
        protected string tipoCertificado = string.Empty;
        protected string referencia = string.Empty;
        protected Boolean vigencia = false;
        protected Int32 idPaisOperacion = 0;
        protected Int32 idPaisImportacion = 0;
        protected Int32 idExportador = 0;
        protected Int32 idImportador = 0;
        protected Int32 idTratado = 0;
        protected string represLegal = string.Empty;
        protected string represEmpresa = string.Empty;
        protected string represCargo = string.Empty;
        protected string represTelefono = string.Empty;
        protected string represFax = string.Empty;
        /// <summary>
        /// Nullable, so an unsigned record reads back as null rather than a sentinel date.
        /// </summary>
        protected DateTime? fechaFirma = null;
        protected Int32 numHojas = 0;
        protected Boolean activo = false;
        protected string observaciones = string.Empty;
        /// <summary>
        /// The only string field that starts as null instead of string.Empty, so readers of
        /// LoginSignature must handle null.
        /// </summary>
        protected string loginSignature = null;
        protected Int32 idCertificadoOrigenLog = 0;
        /// <summary>
        /// RazonSocial and Domicilio are plain strings with no tie to idEntidad; setting IdEntidad
        /// does not refresh them.
        /// </summary>
        protected string razonSocial = string.Empty;
        protected string domicilio = string.Empty;
        protected Int32 idEntidad = 0;
        /// <summary>
        /// Each name string below and its matching id field above (country, exporter, importer,
        /// treaty) are stored independently; changing one never updates the other.
        /// </summary>
        protected string paisOperacion = string.Empty;
        protected string exportador = string.Empty;
        protected string paisImportacion = string.Empty;
        protected string importador = string.Empty;
        protected string tratado = string.Empty;
        /// <summary>
        /// Defaults to 0 like the other ids and is exposed unchanged through IdCOValid.
        /// </summary>
        protected Int32 idCOValid = 0;
        /// <summary>
        /// Three-state flag: null until a caller sets true or false.
        /// </summary>
        protected bool? isCertificate = null;
        protected string otherCountry = string.Empty;
        /// <summary>
        /// Starts at -1 rather than 0 like the other numeric fields, so an untouched instance can
        /// be told apart from one that was given a count of zero.
        /// </summary>
        protected Int32 numDetails = -1;
        /// <summary>
        /// Also starts at -1, while transportType starts empty; as with the other id/name pairs,
        /// the two are not kept in step.
        /// </summary>
        protected Int32 idTransportType = -1;
        protected string transportType = string.Empty;
        /// <summary>
        /// These three have no initializer, so a new instance holds DateTime.MinValue in FechaIni,
        /// FechaFin and Date.
        /// </summary>
        protected DateTime fechaIni;
        protected DateTime fechaFin;
        protected DateTime date;

        #endregion
        #region Public

        /// <summary>
        /// Plain wrapper over idEntidad; RazonSocial and Domicilio are set separately.
        /// </summary>
        public Int32 IdEntidad
        {
            get { return idEntidad; }
            set { idEntidad = value; }
        }
        /// <summary>
        /// Get or set the Domicilio
        /// </summary>
        public string Domicilio
        {
            get { return domicilio; }
            set { domicilio = value; }
        }
        /// <summary>
        /// Get or set the RazonSocial
        /// </summary>
        public string RazonSocial
        {
            get { return razonSocial; }
            set { razonSocial = value; }
        }
        /// <summary>
        /// Plain wrapper; the field defaults to 0 and nothing here ties it to IdCertificadoOrigen.
        /// </summary>
        public Int32 IdCertificadoOrigenLog
        {
            get
            {
                return idCertificadoOrigenLog;
            }
            set
            {
                idCertificadoOrigenLog = value;
            }
        }
        /// <summary>
        /// Non-nullable, so an unset Date reads back as DateTime.MinValue, not null.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        /// <summary>
        /// IdCompania
        /// </summary>
        public Int32 IdCompania
        {
            get { return idCompania; }
            set { idCompania = value; }
        }

        /// <summary>
        /// IdCertificadoOrigen
        /// </summary>
        public Int32 IdCertificadoOrigen
        {
            get { return idCertificadoOrigen; }
            set { idCertificadoOrigen = value; }
        }

        /// <summary>
        /// TipoCertificado
        /// </summary>
        public string TipoCertificado
        {
            get { return tipoCertificado; }
            set { tipoCertificado = value; }
        }

        /// <summary>
        /// Referencia
        /// </summary>
        public string Referencia
        {
            get { return referencia; }
            set { referencia = value; }
        }

        /// <summary>
        /// OtherCountry
        /// </summary>
        public string OtherCountry
        {
            get { return otherCountry; }
            set { otherCountry = value; }
        }

        /// <summary>
        /// Vigencia
        /// </summary>
        public bool Vigencia
        {
            // Declared as bool over a Boolean field; both name the same type, so the value is
            // passed through unchanged.
            get { return vigencia; }
            set { vigencia = value; }
        }

        /// <summary>
        /// FechaIni
        /// </summary>
        public DateTime FechaIni
        {
            // Unlike FechaFirma, FechaIni and FechaFin are non-nullable and read as
            // DateTime.MinValue until assigned.
            get { return fechaIni; }
            set { fechaIni = value; }
        }

        /// <summary>
        /// FechaFin
        /// </summary>
        public DateTime FechaFin
        {
            get { return fechaFin; }
            set { fechaFin = value; }
        }

        /// <summary>
        /// IdPaisOperacion
        /// </summary>
        public Int32 IdPaisOperacion
        {
            get { return idPaisOperacion; }
            set { idPaisOperacion = value; }
        }

        /// <summary>
        /// IdPaisImportacion
        /// </summary>
        public Int32 IdPaisImportacion
        {
            get { return idPaisImportacion; }
            set { idPaisImportacion = value; }
        }

        /// <summary>
        /// IdExportador
        /// </summary>
        public Int32 IdExportador
        {
            get { return idExportador; }
            set { idExportador = value; }
        }

        /// <summary>
        /// IdImportador
        /// </summary>
        public Int32 IdImportador
        {
            get { return idImportador; }
            set { idImportador = value; }
        }

        /// <summary>
        /// IdTratado
        /// </summary>
        public Int32 IdTratado
        {
            get { return idTratado; }
            set { idTratado = value; }
        }

        /// <summary>
        /// RepresLegal
        /// </summary>
        public string RepresLegal
        {
            get { return represLegal; }
            set { represLegal = value; }
        }

        /// <summary>
        /// RepresEmpresa
        /// </summary>
        public string RepresEmpresa
        {
            get { return represEmpresa; }
            set { represEmpresa = value; }
        }

        /// <summary>
        /// RepresCargo
        /// </summary>
        public string RepresCargo
        {
            get { return represCargo; }
            set { represCargo = value; }
        }

        /// <summary>
        /// RepresTelefono
        /// </summary>
        public string RepresTelefono
        {
            get { return represTelefono; }
            set { represTelefono = value; }
        }

        /// <summary>
        /// RepresFax
        /// </summary>
        public string RepresFax
        {
            get { return represFax; }
            set { represFax = value; }
        }

        /// <summary>
        /// FechaFirma
        /// </summary>
        public DateTime? FechaFirma
        {
            // The only nullable date here; null means no signature date was set.
            get { return fechaFirma; }
            set { fechaFirma = value; }
        }

        /// <summary>
        /// NumHojas
        /// </summary>
        public Int32 NumHojas
        {
            get { return numHojas; }
            set { numHojas = value; }
        }

        /// <summary>
        /// Activo
        /// </summary>
        public bool Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        /// <summary>
        /// Observaciones
        /// </summary>
        public string Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }

        /// <summary>
        /// loginSignature
        /// </summary>
        public string LoginSignature
        {
            // May return null on a new instance, unlike the other string properties.
            get { return loginSignature; }
            set { loginSignature = value; }
        }

        /// <summary>
        /// IdCOValid
        /// </summary>
        public Int32 IdCOValid
        {
            get { return idCOValid; }
            set { idCOValid = value; }
        }

        /// <summary>
        /// PaisOperacion
        /// </summary>
        public string PaisOperacion
        {
            get { return paisOperacion; }
            set { paisOperacion = value; }
        }

        /// <summary>
        /// Exportador
        /// </summary>
        public string Exportador
        {
            get { return exportador; }
            set { exportador = value; }
        }

        /// <summary>
        /// PaisImportacion
        /// </summary>
        public string PaisImportacion
        {
            get { return paisImportacion; }
            set { paisImportacion = value; }
        }

        /// <summary>
        /// Importador
        /// </summary>
        public string Importador
        {
            get { return importador; }
            set { importador = value; }
        }

        /// <summary>
        /// Tratado
        /// </summary>
        public string Tratado
        {
            get { return tratado; }
            set { tratado = value; }
        }
        /// <summary>
        /// Passes the three-state value straight through; a new instance returns null.
        /// </summary>
        public bool? IsCertificate
        {
            get { return isCertificate; }
            set { isCertificate = value; }
        }
        /// <summary>
        /// Returns -1 until a count is assigned.
        /// </summary>
        public int NumDetails
        {
            get { return numDetails; }
            set { numDetails = value; }
        }
        /// <summary>
        /// Returns -1 until assigned; TransportType is a separate string and is not derived from
        /// this id.
        /// </summary>
        public int IdTransportType
        {
            get { return idTransportType; }
            set { idTransportType = value; }
        }
        public string TransportType
        {
            get { return transportType; }
            set { transportType = value; }
        }
        #endregion
        #endregion
    }
}
