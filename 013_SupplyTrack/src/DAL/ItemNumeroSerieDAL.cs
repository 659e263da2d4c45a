/*
 * Points the generic DAL at the list-select, insert and physical-delete statements for
 * ItemNumeroSerie; no single-object select or update name is set.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ItemNumeroSerieDAL : GenericDAL<ItemNumeroSerie, int, ItemNumeroSerieFinder>
    {
        public ItemNumeroSerieDAL()
            : base()
        {
            selectString = "SelectItemNumeroSerie";
            insertString = "InsertObjectItemNumeroSerie";
            physicalDeleteObjectString = "PhysicalDeleteItemNumeroSerie";


        }
    }
}
