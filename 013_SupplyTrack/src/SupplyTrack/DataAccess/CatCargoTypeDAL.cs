/*
 * Catalog data access for cargo types that only names the mapped statements for list select,
 * single select, insert, update and logical delete; each name must match a statement id in the
 * IBatis mapping for that call to run.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Common;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CatCargoTypeDAL.
    /// </summary>
    public class CatCargoTypeDAL : GenericCatalogDAL<CatCargoType, int, CatalogFinder>
    {
        public CatCargoTypeDAL()
		{
            this.selectString = "SelectCargoType";
            this.selectObjectString = "SelectObjectCargoType";
            this.insertString = "InsertObjectCargoType";
            this.updateString = "UpdateObjectCargoTyoe";
            this.logicalDeleteString = "LogicalDeleteObjectCargoType";
        }
    }
}
