/*
 * Shared setup for the stubs_data tests. It reads the connection string from the SUPPLYTRACK_DB
 * environment variable, falling back to a local default. It builds one iBatis mapper lazily and
 * creates the table and procedure once per process. Mapper copies the config files from the source
 * folder, found through CallerFilePath, into the output folder, and ensures the schema before
 * configuring. Both the mapper and the schema setup are guarded by the same lock on the type, so
 * parallel test classes share one mapper and one schema setup.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using MySqlConnector;

namespace SupplyTrack.Tests.Stubs
{
    /// <summary>The row class of the test map (tests/stubs_data/StubsData.xml).</summary>
    public class StubsItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Qty { get; set; }
    }

    /// <summary>The stubs tests' table and procedure on MariaDB, and their mapper.</summary>
    internal static class StubsData
    {
        public static string ConnectionString
        {
            get
            {
                return Environment.GetEnvironmentVariable("SUPPLYTRACK_DB")
                    ?? "Server=127.0.0.1;Port=3307;Database=supplytrack;User Id=supplytrack;Password=supplytrack;";
            }
        }

        /// <summary>
        /// This stays null until the first Mapper() call and is reused afterwards.
        /// </summary>
        private static ISqlMapper mapper;

        /// <summary>A mapper from SqlMap.config and StubsData.xml, copied from this folder to stubs_data/ under the
        /// application's folder (the tests' output), where its sqlMap resource names them.</summary>
        public static ISqlMapper Mapper()
        {
            // CreateSchema takes this same lock from inside it. Monitor locks are reentrant, so
            // the nested call does not deadlock.
            lock (typeof(StubsData))
            {
                if (mapper != null) return mapper;
                string target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs_data");
                Directory.CreateDirectory(target);
                // Copying with overwrite means each run picks up the current map and config from
                // the source tree.
                foreach (string file in new[] { "SqlMap.config", "StubsData.xml" })
                    File.Copy(Path.Combine(SourceFolder(), file), Path.Combine(target, file), true);
                CreateSchema();
                return mapper = new DomSqlMapBuilder().Configure("stubs_data/SqlMap.config");
            }
        }

        /// <summary>
        /// The flag only spans one process. CREATE TABLE IF NOT EXISTS and CREATE OR REPLACE make
        /// it harmless to rerun against a database that already has the schema.
        /// </summary>
        private static bool schema;

        /// <summary>Creates the table and the procedure the tests use.</summary>
        public static void CreateSchema()
        {
            lock (typeof(StubsData))
            {
                if (schema) return;
                // The procedure matches names by prefix with LIKE, so a UniqueName prefix selects
                // exactly that test's rows, ordered by id.
                Execute(@"CREATE TABLE IF NOT EXISTS stubs_data_item (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(60) NOT NULL, qty INT NOT NULL);
                    CREATE OR REPLACE PROCEDURE stubs_data_items_by_qty(IN minQty INT, IN namePrefix VARCHAR(60))
                    SELECT id, name, qty FROM stubs_data_item WHERE qty >= minQty AND name LIKE CONCAT(namePrefix, '%') ORDER BY id;");
                schema = true;
            }
        }

        public static string UniqueName()
        {
            // The "N" format gives 32 hex digits without hyphens, so names are 38 characters and
            // fit VARCHAR(60).
            return "stubs-" + Guid.NewGuid().ToString("N");
        }

        public static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                // Each call opens its own connection, so inserts made here commit independently of
                // any mapper session.
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        private static string SourceFolder([CallerFilePath] string path = "")
        {
            // CallerFilePath supplies this source file's compile-time path. The folder is
            // therefore the source tree's tests/stubs_data, which must exist when the tests run.
            return Path.GetDirectoryName(path);
        }
    }
}
