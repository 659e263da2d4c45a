/*
 * Maps SubLedgerAccount objects and their finder to iBatis statements. The constructor gives the
 * generic base the statement ids for select, single-object select, insert, update and logical
 * delete, and four extra methods each run one named list query with the finder as parameter.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    #region SubLedgerAccountDAL
    /// <summary>
    /// Summary description for SubLedgerAccountDAL
    /// </summary>
    public class SubLedgerAccountDAL : GenericDAL<Objects.SubLedgerAccount, int, Objects.SubLedgerAccountFinder>
    {
        /// <summary>
        /// These ids must match statement names in the SQL map; a mismatch shows up only when that
        /// operation runs.
        /// </summary>
        public SubLedgerAccountDAL()
        {
            this.selectString = "SelectSubLedgerAccount";
            this.selectObjectString = "SelectObjectSubLedgerAccount";
            this.insertString = "InsertSubLedgerAccount";
            this.updateString = "UpdateSubLedgerAccount";
            this.logicalDeleteString = "LogicalDeleteSubLedgerAccount";
        }

        public virtual IList<Objects.SubLedgerAccount> SelectByCostCenter (Objects.SubLedgerAccountFinder param)
        {
            // If no mapper was assigned, falls back to the default Mapper.Instance() and keeps it
            // for later calls; a mapper set by a BLL is left in place so the query joins its
            // transaction.
            if (mapper == null)
                mapper = Mapper.Instance();

            return (IList<Objects.SubLedgerAccount>)mapper.QueryForList<Objects.SubLedgerAccount>("SelectByCostCenter", param);
        }

        /// <summary>
        /// Selects the sub ledger account.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public virtual IList<Objects.SubLedgerAccount> SelectAllSubLedgerAccount(Objects.SubLedgerAccountFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (IList<Objects.SubLedgerAccount>)mapper.QueryForList<Objects.SubLedgerAccount>("SelectAllSubLedgerAccount", param);
        }

        /// <summary>
        /// Selects the sub ledger account by account.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public virtual IList<Objects.SubLedgerAccount> SelectByAccount(Objects.SubLedgerAccountFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement id here is SelectSubAccountByAccount, not the method's name.
            return (IList<Objects.SubLedgerAccount>)mapper.QueryForList<Objects.SubLedgerAccount>("SelectSubAccountByAccount", param);
        }

        /// <summary>
        /// Selects the sub account related.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public virtual IList<Objects.SubLedgerAccount> SelectSubAccountRelated(Objects.SubLedgerAccountFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (IList<Objects.SubLedgerAccount>)mapper.QueryForList<Objects.SubLedgerAccount>("SelectSubAccountRelated", param);
        }
    }
    #endregion
}
