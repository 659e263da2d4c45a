/*
 * Configures generic data access for cost center, account and subaccount records by naming only
 * the list-select and insert statements; no other statement name is set here.
 */
#region Librarys
using System;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.Common.Logging;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
#endregion

namespace SupplyTrack.DAL
{
    public class CostCenterXAccountXSubAccountDAL : GenericDAL<CostCenterXAccountXSubAccount, Int32, CostCenterXAccountXSubAccountFinder>
    {

        public CostCenterXAccountXSubAccountDAL()
        {
            selectString = "SelectCostCenterXAccountXSubAccount";
            insertString = "InsertCostCenterXAccountXSubAccount";
        }

    }
}
