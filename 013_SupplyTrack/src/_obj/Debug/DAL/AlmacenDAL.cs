/*
 * Data access for Almacen records with int ids, filtered by EntidadFinder; the constructor only
 * names the mapped statements.
 */
namespace SupplyTrack.DAL
{
    public class AlmacenDAL : GenericDAL<SupplyTrack.Objects.Almacen, int, SupplyTrack.Objects.EntidadFinder>
    {
        public AlmacenDAL()
        {
            selectString = "SelectAlmacen";
            selectObjectString = "SelectObjectAlmacen";
            insertString = "InsertObjectAlmacen";
            updateString = "UpdateObjectAlmacen";
            // A logical-delete statement name is set, but no physical-delete name.
            logicalDeleteString = "LogicalDeleteObjectAlmacen";
        }
    }
}
