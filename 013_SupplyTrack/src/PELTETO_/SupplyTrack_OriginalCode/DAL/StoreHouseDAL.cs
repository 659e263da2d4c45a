/*
 * Storehouse data access keyed by int: the constructor names the inherited select, insert, update,
 * object delete and object select statements, and SelectStoreHousexType adds one list query.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Finders;

namespace SupplyTrack.DAL
{
    public class StorehouseDAL: GenericDAL<Storehouse, int, Storehouse>
    {
        #region Constructor
        public StorehouseDAL()
        {
            selectString = "SelectStorehouse";

            insertString = "InsertStorehouse";
            updateString = "UpdateStorehouse";            
            physicalDeleteObjectString = "DeleteStorehouse";
            selectObjectString = "SelectStoreHouseObject";

        }
        #endregion
        #region ComplementaryMethods
        /// <summary>
        /// The type string is the whole parameter object; the mapper is fetched first if the field
        /// is still null.
        /// </summary>
        public IList<Storehouse> SelectStoreHousexType(string type)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<Storehouse>("SelectStoreHousexType", type);
        }

        #endregion


    }
}
