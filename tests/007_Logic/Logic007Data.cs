using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using IBatisNet.DataMapper;
using MySqlConnector;

namespace SupplyTrack.Tests.Logic
{
    /// <summary>
    /// The 007 tests' table on MariaDB and their map (Logic007.xml), listed in the application's SqlMap.config
    /// (the one Mapper.Instance() reads, as GenericBLL and ApplicationSettings do); and the appSettings of the
    /// test process, which ApplicationSettings reads as its web.config.
    /// </summary>
    internal static class Logic007Data
    {
        public static string ConnectionString
        {
            get
            {
                return Environment.GetEnvironmentVariable("SUPPLYTRACK_DB")
                    ?? "Server=127.0.0.1;Port=3307;Database=supplytrack;User Id=supplytrack;Password=supplytrack;";
            }
        }

        private static bool ready;

        /// <summary>Creates the table, copies the map under the application's folder and lists it in its SqlMap.config.</summary>
        public static void EnsureMapper()
        {
            lock (typeof(Logic007Data))
            {
                if (ready) return;
                Execute(@"CREATE TABLE IF NOT EXISTS logic007_appsettings (IdAppSettings INT AUTO_INCREMENT PRIMARY KEY,
                    `Key` VARCHAR(100) NOT NULL, Value VARCHAR(1000), Description VARCHAR(200), Type VARCHAR(20),
                    Category VARCHAR(50), Active TINYINT(1) NOT NULL DEFAULT 1)");
                string root = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(Path.Combine(root, "logic007"));
                File.Copy(Path.Combine(SourceFolder(), "Logic007.xml"), Path.Combine(root, "logic007", "Logic007.xml"), true);
                string config = Path.Combine(root, "SqlMap.config");
                // written whole before the first Mapper.Instance() of the run: the 007 map and the site's maps the 013 BLL tests use
                string entries = string.Concat(new[] { "logic007/Logic007.xml" }.Concat(BLL.BllData.Maps.Select(m => "../../../013_SupplyTrack/site/Maps/" + m + ".xml"))
                    .Select(e => "    <sqlMap resource=\"" + e + "\" />\n"));
                File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<sqlMapConfig xmlns=\"http://ibatis.apache.org/dataMapper\">\n"
                    + "  <properties><property key=\"SUPPLYTRACK_DB\" value=\"" + ConnectionString + "\" /></properties>\n"
                    + "  <database><provider name=\"MySqlConnector\" /><dataSource name=\"SupplyTrack\" connectionString=\"${SUPPLYTRACK_DB}\" /></database>\n"
                    + "  <sqlMaps>\n" + entries + "  </sqlMaps>\n</sqlMapConfig>\n");
                Mapper.Configure(null);
                ready = true;
            }
        }

        public static string UniqueKey()
        {
            return "logic007-" + Guid.NewGuid().ToString("N");
        }

        public static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets (or with null removes) a key of the process's appSettings, which ApplicationSettings reads as its
        /// web.config. Under Mono the collection is either kept by the web configuration system (once System.Web has
        /// started) or made anew from the loaded configuration on every read (its RefreshSection does nothing).
        /// </summary>
        public static void SetAppSetting(string key, string value)
        {
            lock (typeof(Logic007Data))
            {
                const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
#pragma warning disable 618
                NameValueCollection kept = ConfigurationSettings.AppSettings;
                if (ReferenceEquals(kept, ConfigurationSettings.AppSettings))
#pragma warning restore 618
                {
                    typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", any).SetValue(kept, false, null);
                    if (value == null) kept.Remove(key); else kept[key] = value;
                }
                object system = typeof(ConfigurationManager).GetField("configSystem", any)?.GetValue(null);
                Configuration config = system?.GetType().GetProperty("Configuration", any)?.GetValue(system, null) as Configuration;
                if (config != null)
                {
                    config.AppSettings.Settings.Remove(key);
                    if (value != null) config.AppSettings.Settings.Add(key, value);
                }
            }
        }

        private static string SourceFolder([CallerFilePath] string path = "")
        {
            return Path.GetDirectoryName(path);
        }
    }
}
