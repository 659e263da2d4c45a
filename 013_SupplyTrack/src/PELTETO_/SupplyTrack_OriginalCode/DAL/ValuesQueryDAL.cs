/*
 * CustomQuery data access keyed by int and searched with CustomQueryFinder; the constructor names
 * five inherited statements and InsertLogUpdate adds one insert.
 */
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Finders;

namespace SupplyTrack.DAL
{
    public class CustomQueryDAL : GenericDAL<CustomQuery, int, CustomQueryFinder>
    {
        #region Constructor

        public CustomQueryDAL()
        {
            selectString = "SelectCustomQuery";
            selectObjectString = "SelectObjectCustomQuery";
            insertString = "InsertObjectCustomQuery";
            updateString = "UpdateObjectCustomQuery";
            physicalDeleteString = "PhysicalDeleteOCustomQuery";
        }

        #endregion

        #region Complementary Methods

        /// <summary>
        /// Obtains the mapper when still null, then runs InsertLogUpdate with the given CustomQuery
        /// and discards the value Insert returns.
        /// </summary>
        public void InsertLogUpdate(CustomQuery param)
        {
            //Procesamos la instancia del mapper
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Insert("InsertLogUpdate", param); 
        }

        #endregion

    }
}
