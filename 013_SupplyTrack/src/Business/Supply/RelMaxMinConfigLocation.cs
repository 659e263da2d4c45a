/*
 * Serializable record, tagged with SupplyTrackTableAttribute naming ST_RelMaxMinConfigLocation. It
 * holds one location's settings under a max/min configuration: quantities, lead and transit times,
 * consumption figures, notification text, and lists of contacts and transport suppliers.
 * Properties are pass-through with three kinds of exception: some ids read back as -1 when not
 * positive, the description strings read null as empty, and the notification language setter trims
 * and stores blank input as null. Nothing here derives one figure from another, so totals and
 * limits are stored exactly as set.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    #region RelMaxMinConfigLocation
    /// <summary>
    /// RelMaxMinConfigLocation
    /// </summary>  
    [Serializable]
    [SupplyTrackTableAttribute("ST_RelMaxMinConfigLocation")]
    public class RelMaxMinConfigLocation
    {
	    #region Definicion de propiedades	
        /// <summary>
        /// Marked with KeyPropertyAttribute. Unlike the normalized ids below, this getter returns
        /// the raw field, so 0 reads as 0.
        /// </summary>
        [KeyPropertyAttribute]
        public int IdRelMaxMinConfigLocation
	    {
		    get{ return idRelMaxMinConfigLocation; }
		    set{ idRelMaxMinConfigLocation = value; }
	    }
	    public int IdMaxMinConfig
	    {
		    get{ return idMaxMinConfig; }
		    set{ idMaxMinConfig = value; }
	    }
	    public int IdLocation
	    {
		    get{ return idLocation; }
		    set{ idLocation = value; }
	    }
	    public string AlsoNotify
	    {
		    get{ return alsoNotify; }
		    set{ alsoNotify = value; }
	    }
        public decimal Quantity
	    {
		    get { return quantity; }
		    set { quantity = value; }
	    }
	    /// <summary>
	    /// IdCUM, IdPackage, IdPreviousLocation and IdLastRelease all report -1 for 0 or negative
	    /// values, while IdMaxMinConfig and IdLocation do not.
	    /// </summary>
	    public int IdCUM
	    {
		    get{ return (idCUM>0)? idCUM : -1; }
		    set{ idCUM = value; }
	    }
	    public int IdPackage
	    {
		    get{ return (idPackage>0)? idPackage : -1; }
		    set{ idPackage = value; }
	    }
        public decimal SupplierCapacity
	    {
		    get{ return supplierCapacity; }
		    set{ supplierCapacity = value; }
	    }
	    /// <summary>
	    /// Stored as a raw decimal with no range check, so both 0.5 and 50 are accepted.
	    /// </summary>
	    public decimal DedicatedPercentage
	    {
		    get { return dedicatedPercentage; }
		    set { dedicatedPercentage = value; }
	    }
	    public decimal LeadTime1
	    {
		    get { return leadTime1; }
		    set { leadTime1 = value; }
	    }
	    public decimal TransitTime
	    {
		    get{ return transitTime; }
		    set{ transitTime = value; }
	    }
	    public decimal HandlingTime
	    {
		    get{ return handlingTime; }
		    set{ handlingTime = value; }
	    }
	    /// <summary>
	    /// Stored as given rather than summed from LeadTime1, TransitTime and HandlingTime, so it
	    /// changes only when set directly.
	    /// </summary>
	    public decimal TotalLeadTime
	    {
		    get{ return totalLeadTime; }
		    set{ totalLeadTime = value; }
	    }	
        /// <summary>
        /// No check ties MaximumQty, MinimumQty and SafetyQty together, so a maximum below the
        /// minimum is accepted.
        /// </summary>
        public decimal MaximumQty
        {
            get { return maximumQty; }
            set { maximumQty = value; }
        }
        public decimal MinimumQty
	    {
		    get{ return minimumQty; }
		    set{ minimumQty = value; }
	    }	
        public decimal SafetyQty
	    {
		    get{ return safetyQty; }
		    set{ safetyQty = value; }
	    }
        /// <summary>
        /// The time limits follow the same rule as the quantity limits: they are independent
        /// decimals that start at 0.
        /// </summary>
        public decimal MaximumTime
	    {
		    get{ return maximumTime; }
		    set{ maximumTime = value; }
	    }
        public decimal MinimumTime
	    {
		    get{ return minimumTime; }
		    set{ minimumTime = value; }
	    }
        public decimal SafetyTime
	    {
		    get{ return safetyTime; }
		    set{ safetyTime = value; }
	    }
	    public int IdPreviousLocation
	    {
		    get{ return (idPreviousLocation>0)? idPreviousLocation : -1; }
		    set{ idPreviousLocation = value; }
	    }
	    /// <summary>
	    /// The consumption figures are three independent decimals, and the average is not computed
	    /// from the minimum and maximum.
	    /// </summary>
	    public decimal MinimumConsumptionQty
	    {
		    get{ return minimumConsumptionQty; }
		    set{ minimumConsumptionQty = value; }
	    }
	    public decimal MaximumConsumptionQty
	    {
		    get{ return maximumConsumptionQty; }
		    set{ maximumConsumptionQty = value; }
	    }
	    public decimal AverageConsumptionQty
	    {
		    get{ return averageConsumptionQty; }
		    set{ averageConsumptionQty = value; }
	    }
        /// <summary>
        /// Both child lists start empty for each instance, but their setters accept null.
        /// </summary>
        public IList<RelMaxMinConfigContact> LstContact
        {
            get { return lstContact; }
            set { lstContact = value; }
        }

        public IList<RelMaxMinConfigLocationTransportSupplier> LstTransportSupplier
        {
            get { return lstTransportSupplier; }
            set { lstTransportSupplier = value; }
        }

        //Campos de relación
        protected string locationDescription;
        /// <summary>
        /// Reads null as empty, so display code never gets null even though the field itself may
        /// hold null.
        /// </summary>
        public string LocationDescription
        {
            get { return locationDescription == null ? string.Empty : locationDescription; }
            set { locationDescription = value; }
        }

        protected string previousLocationDescription;
        public string PreviousLocationDescription
        {
            get { return previousLocationDescription == null ? string.Empty : previousLocationDescription; }
            set { previousLocationDescription = value; }
        }

        public string AlsoNotifyLanguage
        {
            get {return  alsoNotifyLanguage==null ? string.Empty : alsoNotifyLanguage;}
            // Trims the input and stores null when nothing is left. For example, "  es " becomes
            // "es" and "   " becomes null, which the getter reads back as empty.
            set { alsoNotifyLanguage = (value.Trim() == string.Empty) ? null : value.Trim(); }
        }
	    #endregion	
	
	    #region Variables locales	

        protected int idRelMaxMinConfigLocation = -1;
	    protected int idMaxMinConfig = -1;
	    protected int idLocation = -1;
	    protected string alsoNotify = string.Empty;
	    protected decimal quantity = (decimal)0.0;
	    protected int idCUM = -1;
	    protected int idPackage = -1;
	    protected decimal supplierCapacity = (decimal)0.0;
		protected decimal dedicatedPercentage = (decimal)0.0;
		protected decimal leadTime1 = (decimal)0.0;
        protected decimal transitTime = (decimal)0.0;
	    protected decimal handlingTime = (decimal)0.0;
	    protected decimal totalLeadTime = (decimal)0.0;
	    protected decimal maximumQty = (decimal)0.0;
	    protected decimal minimumQty = (decimal)0.0;
        protected decimal safetyQty = (decimal)0.0;
        protected decimal maximumTime = (decimal)0.0;
        protected decimal minimumTime = (decimal)0.0;
        protected decimal safetyTime = (decimal)0.0;
	    protected int idPreviousLocation = -1;
	    protected decimal minimumConsumptionQty = (decimal)0.0;
	    protected decimal maximumConsumptionQty = (decimal)0.0;
	    protected decimal averageConsumptionQty = (decimal)0.0;
        protected IList<RelMaxMinConfigContact> lstContact = new List<RelMaxMinConfigContact>();
        protected IList<RelMaxMinConfigLocationTransportSupplier> lstTransportSupplier = new List<RelMaxMinConfigLocationTransportSupplier>();

        /// <summary>
        /// Starts empty rather than null, and both states read the same through the getter.
        /// </summary>
        protected string alsoNotifyLanguage = string.Empty;

        /// <summary>
        /// These last fields back the properties declared after the constructor.
        /// </summary>
        protected decimal currentInventory = (decimal)0.0;
        protected int idLastRelease = -1;
        /// <summary>
        /// Position starts as the character 'I' and accepts any char.
        /// </summary>
        protected char position = 'I';

        protected bool updateConsumptionFromRelease = false;

	    #endregion

	    #region Constructores	

	    // Constructor sin parametros (necesario para serializacion a objeto ligero)
	    public RelMaxMinConfigLocation() {}
        /// <summary>
        /// Starts false, and the class only stores it.
        /// </summary>
        public bool UpdateConsumptionFromRelease
        {
            get { return updateConsumptionFromRelease; }
            set { updateConsumptionFromRelease = value; }
        }

        public char Position
        {
            get { return position; }
            set { position = value; }
        }
        public int IdLastRelease
        {
            get { return idLastRelease > 0 ? idLastRelease : -1; }
            set { idLastRelease = value; }
        }    
        public decimal CurrentInventory
        {
            get { return currentInventory; }
            set { currentInventory = value; }
        }
	    #endregion

    }
    #endregion
}
