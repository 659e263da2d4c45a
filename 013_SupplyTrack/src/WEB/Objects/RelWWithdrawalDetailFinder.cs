/*
 * Holds six integer identifiers that together form a set of search criteria. Each one starts at -1
 * and is exposed through a plain get/set property that stores any value as given, with no range
 * checks.
 */
namespace SupplyTrack.Objects
{
    public class RelWWithdrawalDetailFinder
    {
        /// <summary>
        /// Every identifier field starts at -1, so a new finder carries -1 in all six properties
        /// until a caller assigns a value. Assigning -1 back restores that initial state.
        /// </summary>
        protected int idWWithdrawalDetail = -1;
        protected int idReceptionDetail = -1;
        protected int idPackingList = -1;
        protected int idWWithdrawal = -1;
        protected int idPackageIdentifier = -1;
        protected int idStorageWMS = -1;

        public int IdStorageWMS
        {
            get { return idStorageWMS; }
            set { idStorageWMS = value; }
        }

        public int IdWWithdrawalDetail
        {
            get { return idWWithdrawalDetail; }
            set { idWWithdrawalDetail = value; }
        }

        public int IdReceptionDetail
        {
            get { return idReceptionDetail; }
            set { idReceptionDetail = value; }
        }
        public int IdPackingList
        {
            get { return idPackingList; }
            set { idPackingList = value; }
        }

        public int IdWWithdrawal
        {
            get { return idWWithdrawal; }
            set { idWWithdrawal = value; }
        }

        public int IdPackageIdentifier
        {
            get { return idPackageIdentifier; }
            set { idPackageIdentifier = value; }
        }
    }
}
