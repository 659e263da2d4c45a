/*
 * Business-layer class for bank statements that adds a conciliation query to GenericBLL and uses
 * BankStatement itself as the finder type.
 */
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for BankStatementBLL
    /// </summary>
    public class BankStatementBLL : GenericBLL<BankStatement, BankStatementDAL, int, BankStatement>
    {
        public BankStatementBLL(LoginInfo li)
            : base(li)
        {
        }

        public IList<BankStatement> SelectBankStatementConciliation(BankStatement param)
        {
            BankStatementDAL BankStatementDAL = new BankStatementDAL();
            // The DAL gets the inherited mapper so the query runs on this object's session; DAL
            // exceptions reach the caller unchanged.
            BankStatementDAL.Map = mapper;
            return BankStatementDAL.SelectBankStatementConciliation(param);
        }
    }
}
