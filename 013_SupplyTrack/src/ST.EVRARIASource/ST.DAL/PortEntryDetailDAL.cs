using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Holds CRUD and Methods to interact with the PortEntryDetail
    /// </summary>
    public class PortEntryDetailDAL : GenericDAL<PortEntryDetail, int, PortEntryDetail>
    {
        public PortEntryDetailDAL()
        {
            insertString = "InsertPortEntryDetail";
            updateString = "UpdatePortEntryDetail";
            physicalDeleteString = "DeletePortEntryDetail";
        }

        /// <summary>
        /// Returns the PortEntryDetails that belong to the header given in the parameter
        /// </summary>
        /// <param name="param">PortEntryDetail with the header data to filter</param>
        /// <returns>List of PortEntryDetail</returns>
        public IList<PortEntryDetail> SelectPortEntryDetailByIdHeader(PortEntryDetail param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<PortEntryDetail>)mapper.QueryForList<PortEntryDetail>("SelectPortEntryDetailByIdHeader", param);
        }

        /// <summary>
        /// Returns the PortEntryDetails of a Cargo Order
        /// </summary>
        /// <param name="idCargoOrder">Id Cargo Order</param>
        /// <returns>List of PortEntryDetail</returns>
        public IList<PortEntryDetail> SelectPortEntryDetailByIdCargoOrder(int idCargoOrder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<PortEntryDetail>)mapper.QueryForList<PortEntryDetail>("SelectPortEntryDetailByIdCargoOrder", idCargoOrder);
        }

        /// <summary>
        /// Returns the PortEntryDetail with the IdPortEntryDetail
        /// </summary>
        /// <param name="IdPortEntryDetail">Id of the PortEntryDetail that is going to be searched</param>
        /// <returns>PortEntryDetail</returns>
        public PortEntryDetail SelectPortEntryDetailById(int IdPortEntryDetail)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<PortEntryDetail>("SelectPortEntryDetailById", IdPortEntryDetail);
        }

        /// <summary>
        /// Updates a single item of the PortEntryDetail
        /// </summary>
        /// <param name="param">PortEntryDetail with the new data</param>
        public void UpdatePortEntryDetailItem(PortEntryDetail param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.QueryForObject<PortEntryDetail>("UpdatePortEntryDetailItem", param);
        }
    }
}
