using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class StatusDODADAL : GenericDAL<SupplyTrack.Objects.StatusDODA, int, SupplyTrack.Objects.StatusDODA>
    {
        public StatusDODADAL()
        {
            insertString = "InsertStatusDODA";
            physicalDeleteString = "physicalDeleteStringStatusDODA";
            selectString = "SelectStatusDODA";
            selectObjectString = "SelectObjectStringStatusDODA";
            updateString = "UpdateStatusDODA";
        }

        /// <summary>
        ///  This method queries to the database in order to select information about a the StatusDODA base in a StatusDODA Code
        /// </summary>
        /// <param name="objStatusDODA"> StatusDODA object.</param> 
        /// <returns>StatusDODA Object.</returns>
        public StatusDODA SelectStatusByCode(StatusDODA objStatusDODA)
        {
            if (mapper == null)
                mapper = Mapper.Instance(); return mapper.QueryForObject<StatusDODA>("SelectStatusByCode", objStatusDODA);
        }

        /// <summary>
        ///  This method selects a StatusDODA by a StatusDODA ID.
        /// </summary>
        /// <param name="objStatusDODA"> StatusDODA object.</param> 
        /// <returns>StatusDODA Object.</returns>
        public StatusDODA SelectStatusDODAById(StatusDODA objStatusDODA)
        {
            if (mapper == null)
                mapper = Mapper.Instance(); return mapper.QueryForObject<StatusDODA>("SelectStatusDODAById", objStatusDODA);
        }
    }
}
