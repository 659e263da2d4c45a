using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
namespace SupplyTrack.DAL
{
    public class GroupHTSCodeDAL : GenericDAL<GroupHTSCode, int, GroupHTSCode>
    {
        /// <summary>
        /// Constructor for the DAL Object
        /// </summary>
        public GroupHTSCodeDAL()
        { 
        }
        /// <summary>
        /// Method that inserts a record in the GroupHTSCode table
        /// </summary>
        /// <param name="objParam">GroupHTSCode that is going to be inserted</param>
        /// <returns></returns>
        public void InsertObjectGroupHTSCode(GroupHTSCode objParam)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertObjectGroupHTSCode", objParam);
                  
        }
        /// <summary>
        /// Updates the  GroupHTSCode 
        /// </summary>
        /// <param name="objParam" >GroupHTSCode that is going to be update</param>
        /// <returns></returns>
        public void UpdateObjectGroupHTSCode(GroupHTSCode objParam)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateObjectGroupHTSCode", objParam);
          
        }
        /// <summary>
        /// Fills a List of the GroupHTSCode that is going to be searched
        /// </summary>
        /// <returns></returns>
        public IList<GroupHTSCode> SelectListGroupHTSCode(GroupHTSCode objParam)  
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<GroupHTSCode>)mapper.QueryForList<GroupHTSCode>("SelectListGroupHTSCode", objParam);
        }

        /// <summary>
        /// Fills a Object of the GroupHTSCode that is going to be searched
        /// </summary>
        /// <returns></returns>
        public GroupHTSCode SelectObjectGroupHTSCode(GroupHTSCode objParam)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (GroupHTSCode)mapper.QueryForObject("SelectObjectGroupHTSCode", objParam);
        }
    }
}
