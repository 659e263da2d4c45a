/*
 * Pairs an IdQuotationService with an IdTax and an Amount in a serializable class derived from
 * SupplyTrack.Objects.Generic.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// clase RelQuotationServiceTax
    /// </summary>
    [Serializable]
    public class RelQuotationServiceTax : SupplyTrack.Objects.Generic
    {
        /// <summary>
        /// The only property marked with KeyProperty. It returns its stored value unchanged,
        /// including the -1 default or 0, unlike the two id properties below, which turn 0 or less
        /// into -1.
        /// </summary>
        [KeyProperty] 
        public int IdRelQuotationServiceTax
        {
            get { return idRelQuotationServiceTax; }
            set { idRelQuotationServiceTax = value; }
        }
        public int IdQuotationService
        {
            get { return idQuotationService > 0 ? idQuotationService : -1; }
            set { idQuotationService = value; }
        }
        public int IdTax
        {
            get { return idTax > 0 ? idTax : -1; }
            set { idTax = value; }
        }
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        #region miembros de RelQuotationServiceTax

        protected int idRelQuotationServiceTax = -1;
        protected int idQuotationService = -1;
        protected int idTax = -1;
        protected decimal amount = 0m;

        #endregion
    }
}
