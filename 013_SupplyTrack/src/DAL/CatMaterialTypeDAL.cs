using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Represents the CatMaterialType Data Access Layer  
    /// </summary>
    public class CatMaterialTypeDAL : GenericCatalogDAL<CatMaterialType, Int32, CatalogFinder>
    {
        public CatMaterialTypeDAL()
        {
            selectString = "SelectMaterialType";
            selectObjectString = "SelectObjectMaterialType";
            insertString = "InsertObjectMaterialType";
            updateString = "UpdateObjectMaterialType";
            logicalDeleteString = "LogicalDeleteObjectMaterialType";
        }
        /// <summary>
        /// Recupera un registro de MaterialType según el finder indicado
        /// </summary>
        public CatMaterialType SelectMaterialType(CatalogFinder obj)
        {
            return Map.QueryForObject<CatMaterialType>("SelectMaterialType", obj);
        }
    }
}
