/*
 * Reads and writes AppSettings rows through named iBATIS.NET mapped statements, using the mapper
 * field inherited from GenericDAL. Every method here is a thin call to one statement id.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class AppSettingsDAL : GenericDAL<AppSettings, int, AppSettingsFinder>
    {
        public AppSettingsDAL()
            : base()
        {
            // Statement ids for the generic select-by-id, insert and update paths; each must match
            // a statement id in the iBATIS map configuration.
            selectObjectString = "SelectAppSettingsById";
            this.insertString = "InsertAppSettings";
            this.updateString = "UpdateAppSettings";
        }

        #region ibatis methods

        public string GetValue(string key)
        {
            // Each method calls Mapper.Instance() only while the inherited mapper is still null,
            // and keeps the result for later calls.
            if (mapper == null)
                mapper = Mapper.Instance();

            // The key is the only parameter; the statement returns a single string.
            return mapper.QueryForObject<string>("GetValue", key);
        }

        /// <summary>
        /// Consulta el nombre de la DB del cliente 
        /// </summary>
        /// <returns>regresa el nombre de la DB</returns>
        public string GetDatabaseName()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Passes null as the parameter object because this statement takes no input.
            return mapper.QueryForObject<string>("GetDatabaseName", null);
        }

        /// <summary>
        /// Consulta el AppSettings que coincide con Key
        /// </summary>
        /// <param name="key">criterio de búsqueda</param>
        /// <returns>objeto AppSettings o null</returns>
        public AppSettings SelectAppSettingsByKey(string key)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<AppSettings>("SelectAppSettingsByKey", key);
        }

        public IList<AppSettings> SearchAppSettings(AppSettingsFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<AppSettings> list = new List<AppSettings>();
            // The empty list created above is replaced by the mapper's result.
            list = mapper.QueryForList<AppSettings>("SearchAppSettings", finder);
            return list;
        }

        public void DeleteAppSettings(int idAppSettings)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteAppSettings", idAppSettings);
        }

        public IList<string> SelectAllCategories()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<string>("SelectAllCategories", null);
        }
        #endregion
    }
}
