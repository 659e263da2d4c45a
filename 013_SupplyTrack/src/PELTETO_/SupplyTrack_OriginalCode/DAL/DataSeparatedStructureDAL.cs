using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Finders;

namespace SupplyTrack.DAL
{
    public class DataSeparatedStructureDAL : GenericDAL<DataSeparatedStructure, int, DataSeparatedStructure>
    {
        #region Constructor
        public DataSeparatedStructureDAL()
        {
        }
        #endregion

        #region Complementary Methods
        
        /// <summary>
        /// Regresa estructura que le corresponde al archivo csv dependiendo el tipo y el cliente
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public DataSeparatedStructure SelectStructure(DataSeparatedStructure param)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<DataSeparatedStructure>("SelectStructure", param);
        }
        #endregion
    }
}
