/*
 * Serializable filter holding a string company id, a transference date and a string list of
 * invoice ids; both strings start empty.
 */
using System;
using SupplyTrack.DAL;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for CustomBrokerInvoice_OBRILIOFinder
    /// </summary>
    [Serializable]
    public class CustomBrokerInvoice_OBRILIOFinder
    {
        
        protected string idOBRILIOCompany = String.Empty;
        /// <summary>
        /// Set from DateTime.Now when the instance is constructed. A filter whose date is never
        /// assigned therefore carries its creation time, not DateTime.MinValue.
        /// </summary>
        protected DateTime transferenceDate = DateTime.Now;
        protected string lstInvoiceIdsTranferred = String.Empty;        

        public CustomBrokerInvoice_OBRILIOFinder()
		{
		}                              

        public string LstInvoiceIdsTranferred
        {
            get { return lstInvoiceIdsTranferred; }
            set { lstInvoiceIdsTranferred = value; }
        }

        public DateTime TransferenceDate
        {
            get { return transferenceDate; }
            set { transferenceDate = value; }
        }

        public string IdOBRILIOCompany
        {
            get { return idOBRILIOCompany; }
            set { idOBRILIOCompany = value; }
        }



    }
}
