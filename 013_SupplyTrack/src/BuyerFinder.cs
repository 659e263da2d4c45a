/*
 * BuyerFinder holds search criteria for buyers. It extends the user criteria with company and
 * supplier ids, both -1 until set, and a nullable Transaction that stays null until assigned.
 */
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    public class BuyerFinder: UserFinder
    {
        protected int idCompany = -1;
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = (int)value; }
        }
        public int idSupplier = -1;
        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = (int)value; }
        }
        protected int? transaction = null;
        public int? Transaction
        {
            set { this.transaction = (int?)value; }
            get { return this.transaction; }
        }

       
    }
}
