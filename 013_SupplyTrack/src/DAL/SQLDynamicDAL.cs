/*
 * Passes caller-built command strings to four fixed mapped statements: one each for insert,
 * update, single-value select and list select. The class is static and holds no state. Each call
 * takes the mapper from Mapper.Instance() instead of caching it in a field, and the command text
 * is the only parameter the statement receives.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class SQLDynamicDAL
    {
        #region Methods 

        public static void ExecuteInsert(string command)
        {
            ISqlMapper mapper = Mapper.Instance();
            mapper.Insert("ExecuteInsert", command);
        }

        public static void ExecuteUpdate(string command)
        {
            ISqlMapper mapper = Mapper.Instance();
            mapper.Update("ExecuteUpdate", command);
        }

        public static object ExecuteSelect(string command)
        {
            ISqlMapper mapper = Mapper.Instance();
            // The result is an untyped object, so callers must cast it to whatever the command
            // yields.
            return mapper.QueryForObject<object>("ExecuteSelect", command);            
        }

        public static IList<object> ExecuteSelectList(string command)
        {
            ISqlMapper mapper = Mapper.Instance();
            // Each row comes back as an untyped object in the list.
            return mapper.QueryForList<object>("ExecuteSelectList", command);

        }
        #endregion Methods
    }
}
