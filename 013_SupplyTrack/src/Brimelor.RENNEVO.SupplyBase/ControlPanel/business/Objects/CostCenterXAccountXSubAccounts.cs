/*
 * Plain data holder that links one cost center to a ledger account and a sub-ledger account, with
 * its own row id. Each property only reads and writes its protected field, so nothing is checked
 * or converted when a value is set.
 */
namespace SupplyTrack.Objects
{
    public class CostCenterXAccountXSubAccount
    {
        #region properties
        #region IdCostCenterXAccountXSubAccount
        public int IdCostCenterXAccountXSubAccount
        {
            get { return idCostCenterXAccountXSubAccount; }
            set { idCostCenterXAccountXSubAccount = value; }
        }
        #endregion
        #region IdCostCenter
        public int IdCostCenter
        {
            get { return idCostCenter; }
            set { idCostCenter = value; }
        }
        #endregion
        #region IdSubLedgerAccount
        public int IdSubLedgerAccount
        {
            get { return idSubLedgerAccount; }
            set { idSubLedgerAccount = value; }
        }
        #endregion
        #region IdLedgerAccount
        public int IdLedgerAccount
        {
            get { return idLedgerAccount; }
            set { idLedgerAccount = value; }
        }
        #endregion
        #endregion

        #region members
        /// <summary>
        /// All four ids start at -1, and a new instance reports that value until each one is
        /// assigned.
        /// </summary>
        protected int idCostCenterXAccountXSubAccount = -1;
        protected int idSubLedgerAccount = -1;
        protected int idLedgerAccount = -1;
        protected int idCostCenter = -1;
        #endregion
    }
}
