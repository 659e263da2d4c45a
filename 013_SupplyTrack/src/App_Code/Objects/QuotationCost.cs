/*
 * One cost row of a quotation service: a Start-to-End range, a Cost for that range and a
 * MinimalCost. The class is serializable, derives from Generic, and marks IdQuotationCost with
 * KeyProperty. All properties pass values through raw, and nothing here checks that Start is below
 * End or that amounts are non-negative.
 */
using System;
using IBatisNet.DataMapper;

namespace SupplyTrack.Objects
{
	[Serializable]
	public class QuotationCost : Generic
	{		
		#region Properties.
		protected int idQuotationCost = -1;
		protected int idQuotationService = -1;
		protected decimal start = 0;
		protected decimal end = 0;
		protected decimal cost = 0;        
        protected decimal minimalCost = 0;
        
        #endregion

        #region Access methods.
        public decimal MinimalCost
        {
            get { return this.minimalCost; }
            set { this.minimalCost = value; }
        }
        
        /// <summary>
        /// The key defaults to -1 and, unlike the MaxMinEvent keys, its getter returns zero or
        /// negative values exactly as stored.
        /// </summary>
        [KeyProperty]
		public int IdQuotationCost
		{
			get { return this.idQuotationCost; }
			set { this.idQuotationCost = value; }
		}				
		public int IdQuotationService
		{
			get { return this.idQuotationService; }
			set { this.idQuotationService = value; }
		}				
		public decimal Start
		{
			get { return this.start; }
			set { this.start = value; }
		}				
		public decimal End
		{
			get { return this.end; }
			set { this.end = value; }
		}				
		public decimal Cost
		{
			get { return this.cost; }
			set { this.cost = value; }
		}
		#endregion	

		#region Constructors.     
		public QuotationCost()
		{
			
		}
		#endregion
	}
}
