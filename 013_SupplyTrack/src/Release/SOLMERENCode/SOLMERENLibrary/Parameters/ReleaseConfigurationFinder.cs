/*
 * Holds the filter criteria for a release-configuration lookup as settable properties, with no
 * logic beyond two setters that reshape their input. Every id starts at -1, the dates and Type
 * start at null and both flags start false, so a caller sets only the criteria it wants and the
 * rest keep those defaults. Culture and InitialDate change values on the way in or out; every
 * other property stores and returns exactly what it is given.
 */
namespace SupplyTrack.Objects
{
    using System;

    public class ReleaseConfigurationFinder
    {
        protected int idSupplierLocation = -1;
        protected int idCustomerLocation = -1;
        protected int idOriginLocation = -1;
        protected int idDestinationLocation = -1;
        protected int idPartModel = -1;
        protected DateTime? initialDate = null;
        protected DateTime? finalDate = null;
        protected bool searchConfiguration = false;
        protected char? type = null;

        protected int idCompany = -1;
        protected string culture = string.Empty;

        protected int idPackageSetting = -1;

        protected int idReleaseConfiguration = -1;

        protected bool findAll = false;


        #region Properties

        public bool FindAll
        {
            get { return findAll; }
            set { findAll = value; }
        }

        public int IdReleaseConfiguration
        {
            get { return idReleaseConfiguration; }
            set { idReleaseConfiguration = value; }
        }

        public int IdPackageSetting
        {
            get { return idPackageSetting; }
            set { idPackageSetting = value; }
        }

        public string Culture
        {
            get { return culture; }
            // Keeps only the first two characters, so "es-MX" becomes "es", while a one-character
            // or empty string becomes empty; a null value throws because Length is read before any
            // check.
            set { culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; }
        }

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        public char? Type
        {
            get { return type; }
            set { type = value; }
        }

        public bool SearchConfiguration
        {
            get { return searchConfiguration; }
            set { searchConfiguration = value; }
        }

        public DateTime? FinalDate
        {
            get { return finalDate; }
            // Unlike InitialDate, null and DateTime.MinValue are stored and returned exactly as
            // given.
            set { finalDate = value; }
        }
        public int IdSupplierLocation
        {
            get { return idSupplierLocation; }
            set { idSupplierLocation = value; }
        }

        public int IdCustomerLocation
        {
            get { return idCustomerLocation; }
            set { idCustomerLocation = value; }
        }

        public int IdOriginLocation
        {
            get { return idOriginLocation; }
            set { idOriginLocation = value; }
        }

        public int IdDestinationLocation
        {
            get { return idDestinationLocation; }
            set { idDestinationLocation = value; }
        }

        public int IdPartModel
        {
            get { return idPartModel; }
            set { idPartModel = value; }
        }

        public DateTime? InitialDate
        {
            // Reads never return null: an unset date comes back as DateTime.MinValue, and the
            // setter turns MinValue back into null, so the value survives a get-then-set round
            // trip.
            get { return initialDate ?? DateTime.MinValue; }
            set { initialDate = value == DateTime.MinValue ? null : value; }
        }

        #endregion
    }
}
