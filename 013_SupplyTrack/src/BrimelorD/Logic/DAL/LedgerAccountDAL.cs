using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper.Exceptions;

namespace SupplyTrack.DAL
{
    public class LedgerAccountDAL : GenericDAL<LedgerAccount, int, LedgerAccountFinder>
    {
        /// <summary>
        /// Default construct
        /// </summary>
        public LedgerAccountDAL()
            : base()
        {
            selectString = "SelectLedgerAccount";
            selectObjectString = "SelectObjectLedgerAccount";
            insertString = "InsertLedgerAccount";
            updateString = "UpdateLedgerAccount";
            logicalDeleteString = "LogicalDeleteLedgerAccount";
        }

        /// <summary>
        /// Select ledger accounts depending on the sub account
        /// </summary>
        /// <param name="param">Parameter to find</param>
        /// <returns>list of LedgerAccount</returns>
        public virtual IList<LedgerAccount> SelectBySubAccount(LedgerAccountFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<LedgerAccount>("SelectBySubAccount", param);
        }

        /// <summary>
        /// Find all ledger account list
        /// </summary>
        /// <param name="param">estring value to find</param>
        /// <returns>list of LedgerAccount</returns>
        public virtual IList<LedgerAccount> SelectAllLedgerAccount(LedgerAccountFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<LedgerAccount>("SelectAllLedgerAccount", param);
        }

        /// <summary>
        /// Select ledger accounts depending on the cost center
        /// </summary>
        /// <param name="param">Parameter to find</param>
        /// <returns>list of LedgerAccount</returns>
        public virtual IList<LedgerAccount> SelectByCostCenter(LedgerAccountFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<LedgerAccount>("SelectAccountByCostCenter", param);
        }

        /// <summary>
        /// Select ledger accounts depending on subaccount or costcenter
        /// </summary>
        /// <param name="param">Parameter to find</param>
        /// <returns>list of LedgerAccount</returns>
        public virtual IList<LedgerAccount> SelectAccountRelated(LedgerAccountFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<LedgerAccount>("SelectAccountRelated", param);
        }
    }
}
