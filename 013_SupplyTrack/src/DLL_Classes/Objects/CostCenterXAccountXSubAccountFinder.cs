/*
 * Carries four integer ids with plain get and set: the link's own id, a cost center, a ledger
 * account and a sub-ledger account. Every field starts at -1 and the constructor does nothing, so
 * a new object reads -1 in each id until a caller assigns it.
 */
using Brimelor.Shared;

namespace SupplyTrack.Objects
{
    public class CostCenterXAccountXSubAccountFinder
    {

        #region Properties
        public int IdCostCenterXAccountXSubAccount
        {
            get { return idCostCenterXAccountXSubAccount; }
            set {
                idCostCenterXAccountXSubAccount = value;
            }
        }

        public int IdCostCenter
        {
            get {
                return idCostCenter;
            }
            set {
                idCostCenter = value;
            }
        }
        public int IdSubLedgerAccount
        {
            get {
                return idSubLedgerAccount;
            }
            set {
                idSubLedgerAccount = value;
            }
        }
        public int IdLedgerAccount
        {
            get {
                return idLedgerAccount;
            }
            set {
                idLedgerAccount = value;
            }
        }

        #endregion

        protected int idCostCenterXAccountXSubAccount = -1;
        protected int idSubLedgerAccount = -1;
        protected int idLedgerAccount = -1;
        protected int idCostCenter = -1;


        #region Constructor

        public CostCenterXAccountXSubAccountFinder() { }

        #endregion
    }
}
