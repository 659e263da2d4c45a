/*
 * Catalog data access for annexes: the constructor names the mapped statements, and SelectObject
 * reads one annex through the shared IBatis mapper using the single-select statement.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Common;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CatAnnexeDAL.
    /// </summary>
    public class CatAnnexeDAL : GenericCatalogDAL<CatAnnexe, int, CatalogFinder>
    {
        public CatAnnexeDAL()
        {
            selectString = "SelectAnnexe";
            selectObjectString = "SelectObjectAnnexe";
            insertString = "InsertObjectAnnexe";
            updateString = "UpdateObjectAnnexe";
            logicalDeleteString = "LogicalDeleteObjectAnnexe";
        }

        /// <summary>
        /// Declared with new, so it hides the base SelectObject only when called through a
        /// CatAnnexeDAL reference; the mapper is fetched from Mapper.Instance on first use, and
        /// QueryForObject returns a single CatAnnexe matching the finder.
        /// </summary>
        public new virtual CatAnnexe SelectObject(CatalogFinder param)
        {
            if (this.mapper == null) this.mapper = Mapper.Instance();

            return mapper.QueryForObject<CatAnnexe>(selectObjectString, param);
        }
    }
}
