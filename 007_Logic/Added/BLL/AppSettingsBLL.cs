// Written for the build: the business class of AppSettings that ApplicationSettings and 013's pages use.
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Select, Insert and Update go through the GenericBLL base. The other lookups create a fresh
    /// AppSettingsDAL on each call and hand it this instance's mapper before querying.
    /// </summary>
    public class AppSettingsBLL : GenericBLL<AppSettings, AppSettingsDAL, int, AppSettingsFinder>
    {
        public AppSettingsBLL(LoginInfo li) : base(li) { }

        /// <summary>The active setting of that key, or null.</summary>
        public AppSettings SelectAppSettingsByKey(string key)
        {
            AppSettingsDAL dal = new AppSettingsDAL();
            dal.Map = mapper;
            AppSettings settings = dal.SelectAppSettingsByKey(key);
            return settings != null && settings.Active ? settings : null;
        }

        public AppSettings SelectAppSettingsById(int idAppSettings)
        {
            return Select(idAppSettings);
        }

        public IList<AppSettings> SearchAppSettings(AppSettingsFinder finder)
        {
            AppSettingsDAL dal = new AppSettingsDAL();
            dal.Map = mapper;
            return dal.SearchAppSettings(finder);
        }

        public int InsertAppSettings(string key, string value, string description, string type, string category, bool active)
        {
            return Insert(new AppSettings { Key = key, Value = value, Description = description, Type = type, Category = category, Active = active });
        }

        public void UpdateAppSettings(AppSettings appSettings)
        {
            Update(appSettings);
        }

        public void DeleteAppSettings(int idAppSettings)
        {
            AppSettingsDAL dal = new AppSettingsDAL();
            dal.Map = mapper;
            // The row is removed through the DAL's own delete, with no check of the Active flag
            // first.
            dal.DeleteAppSettings(idAppSettings);
        }

        /// <summary>The name of the client's database (AppSettingsDAL.GetDatabaseName).</summary>
        public string GetDatabaseName()
        {
            AppSettingsDAL dal = new AppSettingsDAL();
            dal.Map = mapper;
            return dal.GetDatabaseName();
        }

        /// <summary>The categories the settings are grouped in.</summary>
        public IList<string> SelectAllCategories()
        {
            AppSettingsDAL dal = new AppSettingsDAL();
            dal.Map = mapper;
            return dal.SelectAllCategories();
        }

        /// <summary>
        /// Null when the key is missing or the setting is inactive; the stored value comes back
        /// untrimmed.
        /// </summary>
        public string GetValueString(string key)
        {
            AppSettings settings = SelectAppSettingsByKey(key);
            return settings == null ? null : settings.Value;
        }

        public bool? GetValueBoolNull(string key)
        {
            bool result;
            string value = GetValueString(key);
            // Only "true" or "false" in any case, after trimming, parses; "1", "yes" or blank give
            // null.
            return value != null && bool.TryParse(value.Trim(), out result) ? result : (bool?)null;
        }

        public int GetValueInt(string key)
        {
            int result;
            string value = GetValueString(key);
            // A missing, inactive or non-integer value gives 0, so a stored 0 looks the same as a
            // failed lookup; " 12 " gives 12.
            return value != null && int.TryParse(value.Trim(), out result) ? result : 0;
        }

        public bool GetValueBool(string key)
        {
            // Null from GetValueBoolNull becomes false.
            return GetValueBoolNull(key) ?? false;
        }
    }
}
