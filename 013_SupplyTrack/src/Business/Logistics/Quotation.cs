/*
 * Quotation entity, derived from Generic, that combines route, customer, supplier, equipment,
 * load, currency and contract ids with their display names, cost figures, validity dates, notes
 * and two child lists of services and route vias. Most id getters turn any non-positive stored
 * value into -1, so callers can test a single sentinel; IdCompany and Item return the raw field.
 * Date maps between null and DateTime.MinValue in both directions, while InitialDate and EndDate
 * pass null through. The services list starts empty, but the route via list starts null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SupplyTrack.Objects
{
    #region Quotation
    /// <summary>
    /// Quotation
    /// </summary>  
    public class Quotation : Generic
    {
        #region Definicion de propiedades	
	    /// <summary>
	    /// DataObjectField(true) flags the id as the primary key for data-bound designers, and the
	    /// getter reports -1 for 0 or negatives.
	    /// </summary>
	    [KeyPropertyAttribute]
        [DataObjectField(true)]
        public int IdQuotation
	    {
		    get{ return (idQuotation>0)? idQuotation : -1; }
		    set{ idQuotation = value; }
	    }
	    public int IdLogisticRoute
	    {
		    get{ return (idLogisticRoute>0)? idLogisticRoute : -1; }
		    set{ idLogisticRoute = value; }
	    }
	    public int IdCustomerLocation
	    {
		    get{ return (idCustomerLocation>0)? idCustomerLocation : -1; }
		    set{ idCustomerLocation = value; }
	    }
	    public int IdTransportSupplierLocation
	    {
		    get{ return (idTransportSupplierLocation>0)? idTransportSupplierLocation : -1; }
		    set{ idTransportSupplierLocation = value; }
	    }
	    /// <summary>
	    /// Returns the field unchanged, so a stored 0 reads as 0 instead of the -1 the neighbouring
	    /// ids give.
	    /// </summary>
	    public int IdCompany
	    {
		    get{ return idCompany; }
		    set{ idCompany = value; }
	    }
	    public int IdCustomer
	    {
		    get{ return (idCustomer>0)? idCustomer : -1; }
		    set{ idCustomer = value; }
	    }
	    public int IdSupplier
	    {
		    get{ return (idSupplier>0)? idSupplier : -1; }
		    set{ idSupplier = value; }
	    }
	    public int IdEquipmentType
	    {
		    get{ return (idEquipmentType>0)? idEquipmentType : -1; }
		    set{ idEquipmentType = value; }
	    }
	    public int IdTypeOfLoad
	    {
		    get{ return (idTypeOfLoad>0)? idTypeOfLoad : -1; }
		    set{ idTypeOfLoad = value; }
	    }
	    public int IdRouteType
	    {
		    get{ return (idRouteType>0)? idRouteType : -1; }
		    set{ idRouteType = value; }
	    }
        /// <summary>
        /// The setter accepts any list, including null, and replaces the empty list created at
        /// construction.
        /// </summary>
        public IList<QuotationService> LstServices
        {
            get { return lstServices; }
            set { lstServices = value; }
        }
        /// <summary>
        /// TransitTime is a decimal paired with the TimeUM string, and neither property checks the
        /// other.
        /// </summary>
        public decimal TransitTime
	    {
		    get { return transitTime; }
		    set { transitTime = value; }
	    }
	    public string TimeUM
	    {
		    get { return timeUM; }
		    set { timeUM = value; }
	    }
	    /// <summary>
	    /// IdCurrency and IdContract follow the same rule, so 0 or a negative value reads as -1.
	    /// </summary>
	    public int IdCurrency
	    {
		    get{ return (idCurrency>0)? idCurrency : -1; }
		    set{ idCurrency = value; }
	    }
	    public int IdContract
	    {
		    get{ return (idContract>0)? idContract : -1; }
		    set{ idContract = value; }
	    }
	    public string ReferenceNumber
	    {
		    get { return referenceNumber; }
		    set { referenceNumber = value; }
	    }
	    public Nullable<DateTime> Date
	    {
		    // Reads never return null, because an empty date reads as MinValue. Writing MinValue
		    // stores null, so the two forms are the same state, and writing null also stores null.
		    get { if (date == null) return DateTime.MinValue; else return date; }
            set { if (value == DateTime.MinValue) date = null; else date = value; }
	    }
	    /// <summary>
	    /// The name strings such as Customer and TransportSupplier are kept apart from the matching
	    /// ids, so setting one does not update the other.
	    /// </summary>
	    public string Customer
	    {
		    get { return customer; }
		    set { customer = value; }
	    }
	    public string TransportSupplier
	    {
		    get { return transportSupplier; }
		    set { transportSupplier = value; }
	    }
	    public string LogisticRoute
	    {
		    get { return logisticRoute; }
		    set { logisticRoute = value; }
	    }
        public string EquipmentType
	    {
		    get { return equipmentType; }
		    set { equipmentType = value; }
	    }
        public string TypeOfLoad
	    {
		    get { return typeOfLoad; }
		    set { typeOfLoad = value; }
	    }
	    public string RouteType
	    {
		    get { return routeType; }
		    set { routeType = value; }
	    }
	    public string Contract
	    {
		    get { return contract; }
		    set { contract = value; }
	    }
	    public decimal Cost
	    {
		    get { return cost; }
		    set { cost = value; }
	    }
	    public string TransportType
	    {
		    get { return transportType; }
		    set { transportType = value; }
	    }
	    /// <summary>
	    /// Defaults to -1 rather than null, and holds null only if a caller sets it.
	    /// </summary>
	    public Nullable<int> TypeCharge
	    {
		    get { return typeCharge; }
		    set { typeCharge = value; }
	    }
	    public bool Premium
	    {
		    get { return premium; }
		    set { premium = value; }
	    }
	    public string NumberLibrary
	    {
		    get { return numberLibrary; }
		    set { numberLibrary = value; }
	    }
	    /// <summary>
	    /// Minimum and Cost are plain decimals that start at 0, and the class does not compare
	    /// them.
	    /// </summary>
	    public decimal Minimum
	    {
		    get { return minimum; }
		    set { minimum = value; }
	    }
	    public int Item
	    {
		    get { return item; }
		    set { item = value; }
	    }
	    /// <summary>
	    /// Unlike Date, this property and EndDate return null as stored, with no MinValue mapping.
	    /// </summary>
	    public Nullable<DateTime> InitialDate
	    {
		    get { return initialDate; }
		    set { initialDate = value; }
	    }
	    public Nullable<DateTime> EndDate
	    {
		    get { return endDate; }
		    set { endDate = value; }
	    }
	    public string SupplierQuotationNumber
	    {
		    get { return supplierQuotationNumber; }
		    set { supplierQuotationNumber = value; }
	    }
	    public string Notes
	    {
		    get { return notes; }
		    set { notes = value; }
	    }
        /// <summary>
        /// Starts null because its field has no initializer, so callers must check it before
        /// iterating.
        /// </summary>
        public IList<LogisticRouteVia> LstLogisticRouteVia
        {
            get { return lstLogisticRouteVia; }
            set { lstLogisticRouteVia = value; }
        }

	    #endregion	
	
	    #region Variables locales	

        /// <summary>
        /// Ids start at -1, which the getters above report unchanged.
        /// </summary>
        protected int idQuotation = -1;
	    protected int idLogisticRoute = -1;
	    protected int idCustomerLocation = -1;
	    protected int idTransportSupplierLocation = -1;
	    protected int idCustomer = -1;
	    protected int idSupplier = -1;
	    protected int idCompany = -1;
	    protected int item = -1;
	    protected int idTypeOfLoad = -1;
	    protected int idEquipmentType = -1;
	    protected decimal transitTime = (decimal)0.0;
	    protected int idRouteType = -1;
	    protected string timeUM = string.Empty;
	    protected int idCurrency = -1;
	    protected int idContract = -1;
	    protected string referenceNumber = string.Empty;
	    protected Nullable<DateTime> date = null;
	    protected string customer = string.Empty;
	    protected string transportSupplier = string.Empty;
	    protected string logisticRoute = string.Empty;
	    protected string equipmentType = string.Empty;
	    protected string typeOfLoad = string.Empty;
	    protected string routeType = string.Empty;
	    protected string contract = string.Empty;
	    protected decimal cost = (decimal)0.0;
	    protected string transportType = string.Empty;
	    protected Nullable<int> typeCharge = (int)-1;
	    protected bool premium = false;
	    protected string numberLibrary = string.Empty;
	    protected decimal minimum = (decimal)0.0;
        /// <summary>
        /// Each instance gets its own empty services list.
        /// </summary>
        protected IList<QuotationService> lstServices = new List<QuotationService>();
	    protected Nullable<DateTime> initialDate = null;
	    protected Nullable<DateTime> endDate = null;
	    protected string supplierQuotationNumber = string.Empty;
	    protected string notes = string.Empty;
        protected IList<LogisticRouteVia> lstLogisticRouteVia;
	    #endregion

	    #region Constructores	

	    // Constructor sin parametros (necesario para serializacion a objeto ligero)
	    public Quotation() {}

	    #endregion

    }
    #endregion
}
