/*
 * Holds one record for the table named ST_RelPartModelSupplierCustomerLocation: two ids, a
 * location description, production figures as decimals, seven weekday flags, a required stock
 * amount and an optional date range. Every property is a direct get/set with no conversion or
 * validation, so whatever a caller assigns, including negative numbers, is exactly what is read
 * back.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Represents a SupplyTrack RelPartModelSupplierCustomerLocation
    /// </summary>
    [SupplyTrackTableAttribute("ST_RelPartModelSupplierCustomerLocation")]
    public class RelPartModelSupplierCustomerLocation
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RelPartModelSupplierCustomerLocation class.
        /// </summary>
        public RelPartModelSupplierCustomerLocation()
        {
        }
        #endregion

        #region Attributes

        /// <summary>
        /// Ids start at -1, decimals at 0 and weekday flags at false, so a fresh instance has no
        /// day selected and no production figures.
        /// </summary>
        protected int idRelPartModelSupplierCustomerLocation = -1;
        protected int idPartesXProveedor = -1;
        protected int idUbicacion = -1;
        protected string locationDescription = string.Empty;
        protected decimal cycleTime = 0;
        protected decimal hoursPerShift = 0;
        protected decimal shiftsPerDay = 0;
        /// <summary>
        /// PiecesPerDay is stored on its own; nothing in this class derives it from CycleTime,
        /// HoursPerShift and ShiftsPerDay or checks that the four agree.
        /// </summary>
        protected decimal piecesPerDay = 0;
        protected bool monday = false;
        protected bool tuesday = false;
        protected bool wednesday = false;
        protected bool thursday = false;
        protected bool friday = false;
        protected bool saturday = false;
        protected bool sunday = false;
        protected decimal requiredStock = 0;

        /// <summary>
        /// Both ends of the date range start as null, and no check keeps FinalDate on or after
        /// InitialDate.
        /// </summary>
        protected Nullable<DateTime> initialDate = null;
        protected Nullable<DateTime> finalDate = null;
        #endregion

        #region Properties

        /// <summary>
        /// Only this id property is marked with KeyPropertyAttribute.
        /// </summary>
        [KeyPropertyAttribute]
        public int IdRelPartModelSupplierCustomerLocation
        {
            get { return idRelPartModelSupplierCustomerLocation; }
            set { idRelPartModelSupplierCustomerLocation = value; }
        }
        public int IdPartesXProveedor
        {
            get { return idPartesXProveedor; }
            set { idPartesXProveedor = value; }
        }
        public int IdUbicacion
        {
            get { return idUbicacion; }
            set { idUbicacion = value; }
        }
        public string LocationDescription
        {
            get { return locationDescription; }
            set { locationDescription = value; }
        }
        public decimal CycleTime
        {
            get { return cycleTime; }
            set { cycleTime = value; }
        }
        public decimal HoursPerShift
        {
            get { return hoursPerShift; }
            set { hoursPerShift = value; }
        }
        public decimal ShiftsPerDay
        {
            get { return shiftsPerDay; }
            set { shiftsPerDay = value; }
        }
        public decimal PiecesPerDay
        {
            get { return piecesPerDay; }
            set { piecesPerDay = value; }
        }
        public bool Monday
        {
            get { return monday; }
            set { monday = value; }
        }
        public bool Tuesday
        {
            get { return tuesday; }
            set { tuesday = value; }
        }
        public bool Wednesday
        {
            get { return wednesday; }
            set { wednesday = value; }
        }
        public bool Thursday
        {
            get { return thursday; }
            set { thursday = value; }
        }
        public bool Friday
        {
            get { return friday; }
            set { friday = value; }
        }
        public bool Saturday
        {
            get { return saturday; }
            set { saturday = value; }
        }
        public bool Sunday
        {
            get { return sunday; }
            set { sunday = value; }
        }
        public decimal RequiredStock
        {
            get { return requiredStock; }
            set { requiredStock = value; }
        }
        /// <summary>
        /// These return the stored Nullable unchanged, so reading .Value on an unset date throws
        /// InvalidOperationException; test HasValue first.
        /// </summary>
        public Nullable<DateTime> InitialDate
        {
            get { return initialDate; }
            set { initialDate = value; }
        }
        public Nullable<DateTime> FinalDate
        {
            get { return finalDate; }
            set { finalDate = value; }
        }
        #endregion
    }
}
