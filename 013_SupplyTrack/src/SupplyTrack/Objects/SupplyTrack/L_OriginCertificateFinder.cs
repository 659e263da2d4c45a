/*
 * A plain set of origin certificate fields, each exposed by a get/set property with no checks or
 * conversion. Numeric ids start at 0, flags at false and most strings empty, while the two date
 * range bounds start with no value. Unlike OriginCertificateDetail, the class is not marked
 * Serializable.
 */
using System;

namespace SupplyTrack.Objects
{
    public class OriginCertificateFinder 
    {
        #region Members

        /// <summary>
        /// Every id here starts at 0, so code that tests for an unset id must compare it with 0,
        /// not -1.
        /// </summary>
        protected int idCompania = 0;
        protected int idCertificadoOrigen = 0;
        /// <summary>
        /// IdCertificadoOrigen, IdCertificadoOrigenLog and IdCertificadoOrigenNew are independent
        /// fields, and setting one leaves the others unchanged.
        /// </summary>
        protected int idCertificadoOrigenLog = 0;
        protected int idCertificadoOrigenNew = 0;
        protected string tipoCertificado = string.Empty;
        protected string referencia = string.Empty;
        protected bool vigencia = false;
        /// <summary>
        /// new DateTime?() is a nullable date with no value, so FechaIni and FechaFin return null
        /// until set, which lets either bound of the range be absent.
        /// </summary>
        protected DateTime? fechaIni = new DateTime?();
        protected DateTime? fechaFin = new DateTime?();
        protected int idPaisOperacion = 0;
        protected int idPaisImportacion = 0;
        protected int idExportador = 0;
        protected int idImportador = 0;
        protected int idTratado = 0;
        protected string represLegal = string.Empty;
        protected string represEmpresa = string.Empty;
        protected string represCargo = string.Empty;
        protected string represTelefono = string.Empty;
        protected string represFax = string.Empty;
        /// <summary>
        /// fechaFirma is not nullable and has no initializer, so FechaFirma returns
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        protected DateTime fechaFirma;
        protected int numHojas = 0;
        protected bool activo = false;
        protected string observaciones = string.Empty;
        protected string condition = string.Empty;
        protected string loginSignature = string.Empty;
        /// <summary>
        /// TipoEntidad starts as the null character, which can be told apart from any printable
        /// type code.
        /// </summary>
        protected char tipoEntidad = '\0';
        /// <summary>
        /// culture has no initializer, so Culture returns null rather than an empty string until
        /// set; callers that compare it should allow for null.
        /// </summary>
        protected string culture;

        #endregion

        #region Properties

        /// <summary>
        /// This and every property below reads and writes its backing field directly, so any value,
        /// including null for strings, is stored exactly as given.
        /// </summary>
        public String Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        public Int32 IdCompania
        {
            get { return idCompania; }
            set { idCompania = value; }
        }

        public Int32 IdCertificadoOrigen
        {
            get { return idCertificadoOrigen; }
            set { idCertificadoOrigen = value; }
        }

        public Int32 IdCertificadoOrigenLog
        {
            get { return idCertificadoOrigenLog; }
            set { idCertificadoOrigenLog = value; }
        }
        public Int32 IdCertificadoOrigenNew
        {
            get { return idCertificadoOrigenNew; }
            set { idCertificadoOrigenNew = value; }
        }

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
        /// Vigencia and Activo are plain bools that default to false, so an instance where they
        /// were never set cannot be told apart from one where they were set to false.
        /// </summary>
        public Boolean Vigencia
        {
            get { return vigencia; }
            set { vigencia = value; }
        }

        /// <summary>
        /// Returns the nullable value as it is; null here means no start date was given.
        /// </summary>
        public DateTime? FechaIni
        {
            get { return fechaIni; }
            set { fechaIni = value; }
        }

        public DateTime? FechaFin
        {
            get { return fechaFin; }
            set { fechaFin = value; }
        }

        public Int32 IdPaisOperacion
        {
            get { return idPaisOperacion; }
            set { idPaisOperacion = value; }
        }

        public Int32 IdPaisImportacion
        {
            get { return idPaisImportacion; }
            set { idPaisImportacion = value; }
        }

        public Int32 IdExportador
        {
            get { return idExportador; }
            set { idExportador = value; }
        }

        public Int32 IdImportador
        {
            get { return idImportador; }
            set { idImportador = value; }
        }

        public Int32 IdTratado
        {
            get { return idTratado; }
            set { idTratado = value; }
        }

        public String RepresLegal
        {
            get { return represLegal; }
            set { represLegal = value; }
        }

        public String RepresEmpresa
        {
            get { return represEmpresa; }
            set { represEmpresa = value; }
        }

        public String RepresCargo
        {
            get { return represCargo; }
            set { represCargo = value; }
        }

        public String RepresTelefono
        {
            get { return represTelefono; }
            set { represTelefono = value; }
        }

        public String RepresFax
        {
            get { return represFax; }
            set { represFax = value; }
        }

        public DateTime FechaFirma
        {
            get { return fechaFirma; }
            set { fechaFirma = value; }
        }

        /// <summary>
        /// NumHojas starts at 0 and accepts any integer, including negatives, because the setter
        /// does no range check.
        /// </summary>
        public Int32 NumHojas
        {
            get { return numHojas; }
            set { numHojas = value; }
        }

        public Boolean Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        public String Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }

        public String LoginSignature
        {
            get { return loginSignature; }
            set { loginSignature = value; }
        }

        public Char TipoEntidad
        {
            get { return tipoEntidad; }
            set { tipoEntidad = value; }
        }

        /// <summary>
        /// Culture is the only string property here whose default is null.
        /// </summary>
        public String Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        #endregion
    }
}
