/*
 * Describes one release configuration: supplier, customer, origin and destination locations, part
 * model, package setting, date range, event counts and timing, and generation flags, plus text
 * fields shown alongside those ids. It only stores values. The getters normalize missing data: id
 * fields return -1 for zero or negative values, dates set to DateTime.MinValue become null, and a
 * non-positive quantity per event reads back as -1.
 */
using System;
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    #region Entidad
    [Serializable]
    [SupplyTrackTableAttribute("ST_ReleaseConfiguration")]
    public class ReleaseConfiguration : Generic
    {
        #region Propiedades

        public string PackageSettingDescription
        {
            get { return packageSettingDescription; }
            set { packageSettingDescription = value; }
        }

        public decimal QuantityPerPackage
        {
            get { return quantityPerPackage; }
            set { quantityPerPackage = value; }
        }

        public int IdPackageSetting
        {
            // Like every id getter here, a stored 0 or negative id reads back as -1; setting 0 and
            // reading gives -1, setting 7 gives 7.
            get { return idPackageSetting > 0 ? idPackageSetting : -1; }
            set { idPackageSetting = value; }
        }

        public bool GenerateNumberConsecutives
        {
            get { return generateNumberConsecutives; }
            set { generateNumberConsecutives = value; }
        }

        public string PartModelNumberDescription
        {
            get { return partModelNumberDescription; }
            set { partModelNumberDescription = value; }
        }

        public bool GenerateNewRelease
        {
            get { return generateNewRelease; }
            set { generateNewRelease = value; }
        }

        /// <summary>
        /// Marked as the key property; until it is given a positive value it reads as -1, the same
        /// value its field starts with.
        /// </summary>
        [KeyProperty]
        public int IdReleaseConfiguration
        {
            get { return idReleaseConfiguration > 0 ? idReleaseConfiguration : -1; }
            set { idReleaseConfiguration = value; }
        }

        public int IdSupplierLocation
        {
            get { return idSupplierLocation > 0 ? idSupplierLocation : -1; }
            set { idSupplierLocation = value; }
        }

        public int IdCustomerLocation
        {
            get { return idCustomerLocation > 0 ? idCustomerLocation : -1; }
            set { idCustomerLocation = value; }
        }

        public int IdOriginLocation
        {
            get { return idOriginLocation > 0 ? idOriginLocation : -1; }
            set { idOriginLocation = value; }
        }

        public int IdDestinationLocation
        {
            get { return idDestinationLocation > 0 ? idDestinationLocation : -1; }
            set { idDestinationLocation = value; }
        }

        public int IdPartModel
        {
            get { return idPartModel > 0 ? idPartModel : -1; }
            set { idPartModel = value; }
        }

        public DateTime? InitialDate
        {
            get { return initialDate; }
            // DateTime.MinValue is stored as null, so a default DateTime from a caller leaves the
            // start date unset; any other value, null included, is stored unchanged.
            set { initialDate = (value == DateTime.MinValue) ? (DateTime?)null : value; }
        }

        public DateTime? FinalDate
        {
            get { return finalDate; }
            // Same rule as InitialDate: DateTime.MinValue becomes null.
            set { finalDate = (value == DateTime.MinValue) ? (DateTime?)null : value; }
        }

        public int NumberFirmEvents
        {
            get { return numberFirmEvents; }
            set { numberFirmEvents = value; }
        }

        /// <summary>
        /// Nullable with no normalization, so null means no forecast count and 0 stays 0, while
        /// NumberFirmEvents defaults to 0.
        /// </summary>
        public int? NumberForecastEvents
        {
            get { return numberForecastEvents; }
            set { numberForecastEvents = value; }
        }

        public decimal MaxTimeBetweenEvents
        {
            get { return maxTimeBetweenEvents; }
            set { maxTimeBetweenEvents = value; }
        }

        /// <summary>
        /// A single character whose default is a space, so an unset unit reads as ' ' rather than a
        /// null character.
        /// </summary>
        public char UMTime
        {
            get { return uMTime; }
            set { uMTime = value; }
        }

        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        public bool AutomaticGenerationEvents
        {
            get { return automaticGenerationEvents; }
            set { automaticGenerationEvents = value; }
        }

        public decimal QuantityPerEvent
        {
            // A quantity of 0 or below reads back as -1; the default 0.0M gives -1 while 2.5M
            // gives 2.5M.
            get { return quantityPerEvent > 0.0M ? quantityPerEvent : -1; }
            set { quantityPerEvent = value; }
        }

        public int IdCompany
        {
            get { return idCompany > 0 ? idCompany : -1; }
            set { idCompany = value; }
        }

        public char Type
        {
            get { return type; }
            set { type = value; }
        }

        #region No Mapeados
        /// <summary>
        /// The properties in this region hold descriptive text for the supplier, customer, origin,
        /// destination and part model; each defaults to an empty string and nothing here ties it to
        /// the matching id.
        /// </summary>
        public string Supplier
        {
            get { return supplier; }
            set { supplier = value; }
        }

        public string Customer
        {
            get { return customer; }
            set { customer = value; }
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

        public string PartModel
        {
            get { return partModel; }
            set { partModel = value; }
        }
        #endregion
        #endregion

        #region Campos
        /// <summary>
        /// Every id field starts at -1, matching what its getter returns for an unset id.
        /// </summary>
        protected int idReleaseConfiguration = -1;
        protected int idSupplierLocation = -1;
        protected int idCustomerLocation = -1;
        protected int idOriginLocation = -1;
        protected int idDestinationLocation = -1;
        protected int idPartModel = -1;
        /// <summary>
        /// Both dates start as null, which the setters also produce for DateTime.MinValue.
        /// </summary>
        protected DateTime? initialDate = new DateTime?();
        protected DateTime? finalDate = new DateTime?();
        protected int numberFirmEvents = 0;
        protected int? numberForecastEvents = new int?();
        protected decimal maxTimeBetweenEvents = 0.0M;
        protected char uMTime = ' ';
        protected string prefix = string.Empty;
        protected bool automaticGenerationEvents = false;
        protected decimal quantityPerEvent = 0.0M;
        protected int idCompany = -1;
        protected char type = ' ';
        protected string supplier = string.Empty;
        protected string customer = string.Empty;
        protected string origin = string.Empty;
        protected string destination = string.Empty;
        protected string partModel = string.Empty;
        /// <summary>
        /// These defaults mean a new instance has no package setting and generates neither new
        /// releases nor consecutive numbers.
        /// </summary>
        protected bool generateNewRelease = false;
        protected string partModelNumberDescription = string.Empty;
        protected bool generateNumberConsecutives = false;
        protected int idPackageSetting = -1;
        protected decimal quantityPerPackage = 0.0M;
        protected string packageSettingDescription = string.Empty;

        #endregion

        #region Constructores
        public ReleaseConfiguration()
        {
        }
        #endregion
    }
    #endregion
}
