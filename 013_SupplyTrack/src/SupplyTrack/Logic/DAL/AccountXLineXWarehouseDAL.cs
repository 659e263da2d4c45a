/*
 * Data access for AccountXLineXWarehouse. The constructor only sets the names of the mapped select
 * and insert statements.
 */
using SupplyTrack.Objects;
using Brimelor.Web.BaseEvent.DAL;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class AccountXLineXWarehouseDAL : GenericDAL<AccountXLineXWarehouse, int, AccountXLineXWarehouseFinder>
    {
        public AccountXLineXWarehouseDAL()
        {
            selectString = "SelectAccountXLineXWarehouse";
            insertString = "InsertAccountXLineXWarehouse";
        }       
    }
}
