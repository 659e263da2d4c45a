/*
 * Maps access-log records to iBATIS statements, using AccessLog as both the entity and its own
 * finder type, and adds a lookup of the last IP.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class AccessLogDAL : GenericDAL<
        AccessLog,
            int,
                AccessLog>
    {
        public AccessLogDAL()
        {
            // Both the list lookup and the single-object lookup run the same statement.
            base.selectString = "SelectAccessLog";
            base.selectObjectString = "SelectAccessLog";
            base.insertString = "InsertObjectAccessLog";
        }

        /// <summary>
        /// Without an assigned mapper, this falls back to the shared iBATIS instance and returns
        /// one AccessLog matched from the fields of param.
        /// </summary>
        public AccessLog SelectLastIP(AccessLog param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<AccessLog>("SelectLastIP", param); 
        }    
    }
}
