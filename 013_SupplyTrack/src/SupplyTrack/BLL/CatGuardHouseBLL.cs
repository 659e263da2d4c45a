/*
 * Exposes the guard-house catalogue only through the operations inherited from GenericCatalogBLL.
 */
using System;
using Objects = SupplyTrack.Objects;
using DAL = SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Utils;

namespace SupplyTrack.BLL
{ 
    public class CatGuardHouseBLL : GenericCatalogBLL<Objects.CatGuardHouse, DAL.CatGuardHouseDAL, Int32, Objects.CatalogFinder>
    {

        public CatGuardHouseBLL(Objects.LoginInfo info) :
            base(info)
        {
        }
    }


}
