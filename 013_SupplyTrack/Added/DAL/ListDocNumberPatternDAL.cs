// Written for the build: data access of ListDocNumberPattern (its statements in the ListDocNumberPattern SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Reads and writes ListDocNumberPattern rows through the ListDocNumberPattern SqlMap, by int
    /// id or with a filled-in ListDocNumberPattern as the parameter. Every method is a direct
    /// pass-through to one named statement on the inherited Map.
    /// </summary>
    public class ListDocNumberPatternDAL : GenericDAL<ListDocNumberPattern, int, ListDocNumberPattern>
    {
        public ListDocNumberPatternDAL()
        {
            selectString = "SelectListDocNumberPattern";
            selectObjectString = "SelectObjectListDocNumberPattern";
            insertString = "InsertObjectListDocNumberPattern";
            updateString = "UpdateObjectListDocNumberPattern";
            physicalDeleteString = "PhysicalDeleteListDocNumberPattern";
        }

        public void InsertListDocNumberPattern(ListDocNumberPattern param)
        {
            // Unlike the int-returning inserts in the other classes here, this one returns no
            // generated key.
            Map.Insert("InsertListDocNumberPattern", param);
        }

        public void UpdateListDocNumberPattern(ListDocNumberPattern param)
        {
            Map.Update("UpdateListDocNumberPattern", param);
        }

        public int ExistListDocumentPattern(ListDocNumberPattern param)
        {
            // Returns the statement's single int result. With no row the value is 0.
            return Map.QueryForObject<int>("ExistListDocumentPattern", param);
        }

        public IList<ListDocNumberPattern> SelectListDocNumberPattern(ListDocNumberPattern obj)
        {
            return Map.QueryForList<ListDocNumberPattern>("SelectListDocNumberPattern", obj);
        }

        public ListDocNumberPattern SelectDocNumberPattern(int id)
        {
            return Map.QueryForObject<ListDocNumberPattern>("SelectDocNumberPattern", id);
        }

        public void DeleteDocNumPatter(int id)
        {
            // The id alone is the whole parameter object. The deleted-row count is discarded.
            Map.Delete("DeleteDocNumPatter", id);
        }

        public ListDocNumberPattern SelectListDocNumberPatternByUniqueKey(ListDocNumberPattern obj)
        {
            // Returns null when no row matches the object's values.
            return Map.QueryForObject<ListDocNumberPattern>("SelectListDocNumberPatternByUniqueKey", obj);
        }
    }
}
