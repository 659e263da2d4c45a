/*
 * Declares a business-layer class for AccountXLineXWarehouse records that only passes the login
 * info to its generic base and adds no members.
 */
using System.ComponentModel;
using IBatisNet.Common.Exceptions;

using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;


namespace SupplyTrack.BLL
{
    [System.ComponentModel.DataObject]
    public class AccountXLineXWarehouseBLL : GenericBLL<AccountXLineXWarehouse, AccountXLineXWarehouseDAL,int,AccountXLineXWarehouseFinder>
    {
        
        public AccountXLineXWarehouseBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }

    }
}
