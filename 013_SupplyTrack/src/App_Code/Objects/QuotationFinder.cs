/*
 * Search filters for quotations. Ids default to -1, the two dates default to null, and the
 * reference number and culture start empty. Every property passes its value through except
 * Culture, whose setter reduces the value to two letters. The class has no base type and no
 * serializable attribute.
 */
using System;

namespace SupplyTrack.Objects
{
	public class QuotationFinder 
	{	
		protected int idQuotation = -1;		
		protected int idLogisticRoute = -1;
        protected int idCustomerLocation = -1;
        protected int idTransportSupplierLocation = -1;
        protected int idEquipmentType = -1;
		protected int idTypeOfLoad = -1;		
		protected int idRouteType = -1;		
		protected int idContract = -1;
		/// <summary>
		/// Both dates are null until set, and the class puts no order on them, so InitialDate may
		/// be later than EndDate.
		/// </summary>
		protected DateTime? initialDate = null;		
		protected DateTime? endDate = null;		
		protected string referenceNumber = string.Empty;		
        protected string culture = string.Empty;
        protected int idportOrigin = -1;
        protected int idportDestination = -1;
        protected int idTransportType = -1;        

		#region Access methods.		
		public int IdQuotation
		{
			get { return this.idQuotation; }
			set { this.idQuotation = value; }
		}				
		public int IdLogisticRoute
		{
			get { return this.idLogisticRoute; }
			set { this.idLogisticRoute = value; }
		}				
		public int IdCustomerLocation
		{
			get { return this.idCustomerLocation; }
			set { this.idCustomerLocation = value; }
		}				
		public int IdTransportSupplierLocation
		{
			get { return this.idTransportSupplierLocation; }
			set { this.idTransportSupplierLocation = value; }
		}				
		public int IdEquipmentType
		{
			get { return this.idEquipmentType; }
			set { this.idEquipmentType = value; }
		}				
		public int IdTypeOfLoad
		{
			get { return this.idTypeOfLoad; }
			set { this.idTypeOfLoad = value; }
		}				
		public int IdRouteType
		{
			get { return this.idRouteType; }
			set { this.idRouteType = value; }
		}				
		public int IdContract
		{
			get { return this.idContract; }
			set { this.idContract = value; }
		}				
		public DateTime? InitialDate
		{
			get { return this.initialDate; }
			set { this.initialDate = value; }

		}		
		public DateTime? EndDate
		{
			get { return this.endDate; }
			set { this.endDate = value; }

		}		
		public string ReferenceNumber
		{
			get { return this.referenceNumber; }
			set { this.referenceNumber = value; }
		}			
        public string Culture
        {
            get { return this.culture; }
            set
            {
                // Only the first two characters are kept. For example, "es-mx" becomes "Es", "EN"
                // becomes "En", and a one-character or empty value becomes "". A null value throws
                // a NullReferenceException when Length is read.
                if (value.Length > 1)
                {
                    // Substring(1, 1) takes only the second character, so any region part after it
                    // is dropped; the parameterless ToUpper and ToLower use the current culture's
                    // casing rules.
                    this.culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
                }
                else {
                    this.culture = "";
                }
            }
        }
        public int IdPortOrigin
        {
            get { return this.idportOrigin; }
            set { this.idportOrigin = value; }
        }
        public int IdPortDestination {
            get { return this.idportDestination; }
            set { this.idportDestination = value; }
        }
        public int IdTransportType {
            get { return this.idTransportType; }
            set { this.idTransportType = value; }
        }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public QuotationFinder()
		{

		}
	}
}
