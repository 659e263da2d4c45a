/*
 * Configures the generic DAL with statement names for selecting and inserting bank statements, and
 * adds a conciliation query that returns a list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using SupplyTrack.Objects;
using Brimelor.Logic;
using SupplyTrack.Exceptions;
using SupplyTrack.Presentation.Services;

namespace SupplyTrack.DAL
{
    public class BankStatementDAL : GenericDAL<BankStatement, int, BankStatement>
    {

        public BankStatementDAL()
            : base()
        {
            selectObjectString = "SelectObjectBankStatement";
            insertString = "InsertObjectBankStatement";
            
        }


        public IList<BankStatement> SelectBankStatementConciliation(BankStatement param)
        {
            // Fetches the IBatisNet singleton from Mapper.Instance() only when no mapper is set
            // yet, so a mapper assigned earlier is kept.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

                return mapper.QueryForList<BankStatement>("SelectBankStatementConciliation", param);

        }
    }
}
