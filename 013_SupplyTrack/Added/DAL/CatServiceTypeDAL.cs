// Written for the build: data access of CatServiceType (its statements in the CatServiceType SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatServiceTypeDAL : GenericCatalogDAL<CatServiceType, int, CatalogFinder>
    {
        public CatServiceTypeDAL()
        {
            selectString = "SelectCatServiceType";
            selectObjectString = "SelectObjectCatServiceType";
            insertString = "InsertObjectCatServiceType";
            updateString = "UpdateObjectCatServiceType";
            physicalDeleteString = "PhysicalDeleteCatServiceType";
        }
    }
}
