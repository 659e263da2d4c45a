/*
 * Carries filter values for a withdrawal-detail lookup as a plain holder with no mapping
 * attributes. Each id starts at -1 and its getter returns it unchanged, so a caller can tell an id
 * that was never set from any positive id. MaxItem starts false. Culture stays null until it is
 * set, and on assignment it is cut down to a two-letter prefix.
 */
namespace SupplyTrack.Objects
{
    public class WWithdrawalDetailFinder
    {
        /// <summary>
        /// Every id filter in this class uses -1 as its starting value, and no getter rewrites it
        /// the way the mapped table objects do.
        /// </summary>
        protected int idWWithdrawal = -1;
        public int IdWWithdrawal
        {
            get { return idWWithdrawal; }
            set { idWWithdrawal = value; }
        }

        protected int idPackingList = -1;
        public int IdPackingList
        {
            get { return idPackingList; }
            set { idPackingList = value; }
        }

        protected int idPart = -1;
        public int IdPart
        {
            get { return idPart; }
            set { idPart = value; }
        }

        protected int idModel = -1;
        public int IdModel
        {
            get { return idModel; }
            set { idModel = value; }
        }

        protected int idCustomer = -1;
        public int IdCustomer
        {
            get { return idCustomer; }
            set { idCustomer = value; }
        }

        protected int idSupplier = -1;
        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }

        protected bool maxItem = false;

        public bool MaxItem
        {
            get { return maxItem; }
            set { maxItem = value; }
        }

        protected int idWWithdrawalDetail = -1;
        public int IdWWithdrawalDetail
        {
            get { return idWWithdrawalDetail; }
            set { idWWithdrawalDetail = value; }
        }

        protected int idStatusWMS = -1;
        public int IdStatusWMS
        {
            get { return idStatusWMS; }
            set { idStatusWMS = value; }
        }


        protected string culture;

        public string Culture
        {
            get { return culture; }
            // Keeps only the first two characters, so "es-MX" is stored as "es". A one-character
            // or empty value stores an empty string. A null value throws NullReferenceException
            // because Length is read before any check.
            set { culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; }
        }
        }

}
