/*
 * Business-layer catalog for CatMaterialType: the base class supplies the generic catalog
 * operations, and SelectMaterialType hands a CatalogFinder to a new data-layer object created for
 * each call.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CatMaterialTypeBLL : GenericCatalogBLL<CatMaterialType, CatMaterialTypeDAL, int, CatalogFinder>
    {
        public CatMaterialTypeBLL(LoginInfo info) : base(info)
        {
        }

        public CatMaterialType SelectMaterialType(CatalogFinder obj)
        {
            CatMaterialTypeDAL oDAL = new CatMaterialTypeDAL();
            return oDAL.SelectMaterialType(obj);
        }
    }
}
