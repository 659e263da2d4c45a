/*
 * Holds one record that links an IdBL to an IdService, with amounts, estimated amounts, quantity,
 * tax and totals next to payment, remarks, item, annex and service text. It extends Generic and
 * marks IdBLService as its key property. No figure is calculated here, so Total and EstimatedTotal
 * are whatever the loader assigns. Ids default to -1, numbers to 0 and strings to empty.
 */
using System;
namespace SupplyTrack.Objects
{
    public class BLService: Generic
    {
        /// <summary>
        /// Unlike IdBL and IdService, this getter returns the stored value unchanged, so setting 0
        /// reads back as 0.
        /// </summary>
        [KeyProperty]
        public int IdBLService 
		{
			get { return idBLService; }
			set { idBLService = value; }
		}
		
		public int IdBL 
		{
			// Any stored value of 0 or below reads back as -1. For example, setting 0 yields -1,
			// which matches the field's initial value.
			get { return idBL>0?idBL:-1; }
			set { idBL = value; }
		}

        public int IdService 
		{
			// Folds non-positive values to -1 in the same way as IdBL.
			get { return idService>0?idService:-1; }
			set { idService = value; }
		}
		
		public decimal Amount 
		{
			get { return amount; }
			set { amount = value; }
		}

        public decimal EstimatedAmount
        {
            get { return estimatedAmount; }
            set { estimatedAmount = value; }
        }
				
		/// <summary>
		/// Returned exactly as stored, with no folding to -1; IdQuotationService below behaves the
		/// same.
		/// </summary>
		public int IdPackingList 
		{
			get { return idPackingList; }
			set { idPackingList = value; }
		}
		
		public string PaymentType
		{
			get { return paymentType; }
			set { paymentType = value; }
		}

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
		public decimal Tax
		{
			get { return tax; }
			set { tax = value; }
		}
		public decimal Total
		{
			get { return total; }
			set { total = value; }
		}
        public decimal EstimatedTotal
        {
            get { return estimatedTotal; }
            set { estimatedTotal = value; }
        }
		public string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}
								
		public string Item
		{
			get { return item; }
			set { item = value; }
		}
						
        public string Annex
		{
			get { return annex; }
			set { annex = value; }
		}

        public string ServiceNumber
		{
			get { return serviceNumber; }
			set { serviceNumber = value; }
		}

        public string ServiceDescription
		{
			get { return serviceDescription; }
			set { serviceDescription = value; }
		}

        public int IdQuotationService 
        {
            get { return idQuotationService; }
            set { idQuotationService = value; }
        }


        #region Miembros privados
       
        /// <summary>
        /// Every id starts at -1, amounts at 0 and strings at empty, so a new instance reads as
        /// blank without null checks.
        /// </summary>
        protected int idBLService = -1;        
        protected int idBL = -1;
        protected int idService = -1;
        protected decimal amount = 0;
        protected int idPackingList = -1;
        protected string paymentType = String.Empty;
        protected decimal quantity = 0;
		protected decimal tax = 0;
		protected decimal total = 0;
        protected decimal estimatedTotal = 0;
        protected decimal estimatedAmount = 0;
        protected int idQuotationService = -1;
        protected string remarks = String.Empty;        
		protected string item = String.Empty;
        protected string annex = String.Empty;
        protected string serviceNumber = String.Empty;
        protected string serviceDescription = String.Empty;

        #endregion


        public BLService()
        {
        }
    }
}
