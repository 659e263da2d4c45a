// Written for the build: data access of ConsumerPriceIndex (its statements in the ConsumerPriceIndex SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Offers a full set of named statements for consumer price index rows (search, select, insert,
    /// update, delete) beside the generic ids from the constructor. The search returns
    /// ConsumerPriceIndexView rows, while the select returns the ConsumerPriceIndex entity.
    /// </summary>
    public class ConsumerPriceIndexDAL : GenericDAL<ConsumerPriceIndex, int, ConsumerPriceIndexFinder>
    {
        public ConsumerPriceIndexDAL()
        {
            selectString = "SelectConsumerPriceIndex";
            selectObjectString = "SelectObjectConsumerPriceIndex";
            insertString = "InsertObjectConsumerPriceIndex";
            updateString = "UpdateObjectConsumerPriceIndex";
            physicalDeleteString = "PhysicalDeleteConsumerPriceIndex";
        }

        public IList<ConsumerPriceIndexView> ConsumerPriceIndexSearch(ConsumerPriceIndexFinder finder)
        {
            return Map.QueryForList<ConsumerPriceIndexView>("ConsumerPriceIndexSearch", finder);
        }

        public ConsumerPriceIndex ConsumerPriceIndexSelect(int idConsumerPriceIndex)
        {
            return Map.QueryForObject<ConsumerPriceIndex>("ConsumerPriceIndexSelect", idConsumerPriceIndex);
        }

        public void ConsumerPriceIndexUpdate(ConsumerPriceIndex obj)
        {
            Map.Update("ConsumerPriceIndexUpdate", obj);
        }

        /// <summary>
        /// The new row's key comes back from Map.Insert and is unboxed to int. The statement must
        /// produce an Int32 key, or this cast throws.
        /// </summary>
        public int ConsumerPriceIndexInsert(ConsumerPriceIndex obj)
        {
            return (int)Map.Insert("ConsumerPriceIndexInsert", obj);
        }

        /// <summary>
        /// Deletes by id only. The row count from Map.Delete is not returned, so deleting a missing
        /// id raises no error.
        /// </summary>
        public void ConsumerPriceIndexDelete(int idConsumerPriceIndex)
        {
            Map.Delete("ConsumerPriceIndexDelete", idConsumerPriceIndex);
        }
    }
}
