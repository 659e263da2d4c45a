/*
 * Reads and writes a user's dashboard configuration through iBATIS.NET mapped statements, without
 * the GenericDAL base. Each method creates the shared mapper on demand and then runs one named
 * statement: insert, update, select by login, or an existence check. Neither the insert nor the
 * update checks existence itself, so a caller saving a configuration uses the bool check to choose
 * which one to call.
 */
using SupplyTrack.Objects;
using IBatisNet.Common;

namespace SupplyTrack.DAL
{
   public class ConfigurationDashboardDAL
    {
         /// <summary>
         /// Null until the first method call fills it with Mapper.Instance(); each DAL instance
         /// keeps its own reference afterwards.
         /// </summary>
         protected IBatisNet.DataMapper.ISqlMapper mapper = null;
        #region Constructor
        public ConfigurationDashboardDAL()
        {
            
        }
        #endregion
        public void InsertConfigurationByUser(ConfigurationDashboard objConfig)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Insert("InsertConfigurationByUser", objConfig);
        }
        public void UpdateConfigurationByUser(ConfigurationDashboard objConfig)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateConfigurationByUser", objConfig);
        }
        public ConfigurationDashboard SelectConfigurationDashboardByLogin(string Login)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ConfigurationDashboard>("SelectConfigurationDashboardByLogin", Login);
        }
        public bool ExistsConfigurationDashboardByLogin(ConfigurationDashboard objConfig)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The mapped statement must yield a single value that converts to bool.
            return  mapper.QueryForObject<bool>("ExistsConfigurationDashboardByLogin", objConfig);
        }


    }
}
