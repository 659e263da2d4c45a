/*
 * Data holder for a ledger account record: integer ids for the account, its company, a sub-ledger
 * account and a cost center, plus an account number string and an active flag. Each property
 * passes its value straight to a protected field that subclasses can also reach.
 */
namespace SupplyTrack.Objects
{
    public class LedgerAccount
    {
        #region properties
        #region IdCostCenter
        public int IdCostCenter
        {
            get { return this.idCostCenter; }
            set { this.idCostCenter = value; }
        }
        #endregion
        #region IdLedgerAccount
        public int IdLedgerAccount
        {
            get { return idLedgerAccount; }
            set { idLedgerAccount = value; }
        }
        #endregion
        #region IdSubLedgerAccount
        public int IdSubLedgerAccount
        {
            get { return idSubLedgerAccount; }
            set { idSubLedgerAccount = value; }
        }
        #endregion
        #region IdCompany
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        #endregion
        #region Number
        public string Number
        {
            get { return number; }
            set { number = value; }
        }
        #endregion
        #region Active
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        #endregion
        #endregion

        #region members
        /// <summary>
        /// A new instance has every id at -1, Number as an empty string rather than null, and
        /// Active set to true, so an account that was never set up still counts as active.
        /// </summary>
        protected int idLedgerAccount = -1;
        protected int idCompany = -1;
        protected string number = string.Empty;
        protected bool active = true;
        protected int idSubLedgerAccount = -1;
        protected int idCostCenter = -1;
        #endregion
    }
}
