using System;
using System.IO;
using System.Linq;
using MySqlConnector;
using SupplyTrack.Objects;
using SupplyTrack.Tests.Logic;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.BLL
{
    /// <summary>
    /// 013's BLLs on MariaDB as the program runs them: the database of 013_SupplyTrack/db, and the site's map
    /// files (each registered in 013_SupplyTrack/site/SqlMap.config) listed in the application's SqlMap.config, the one
    /// Mapper.Instance() reads (shared with the 007 tests, see Logic007Data).
    /// </summary>
    internal static class BllData
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
        private static readonly Random random = new Random();

        public static LoginInfo Login(int idCompany)
        {
            return new LoginInfo { Login = "bll013", IdCompany = idCompany, Culture = "es-MX" };
        }

        /// <summary>A number no other test run uses (company ids, pedimento numbers).</summary>
        public static int UniqueNumber()
        {
            lock (random) return random.Next(1000000, 9999999);
        }

        /// <summary>The site's maps these tests use, listed in the application's SqlMap.config before its mapper is first built
        /// (Logic007Data.EnsureMapper).</summary>
        public static readonly string[] Maps = { "SATPedimento", "DischargeScenario", "ReleaseConfiguration", "CatService", "Factura", "TipoCambio", "InvoiceServiceDetail",
            "WebServices", "CatCurrency", "Settings", "User", "Entidad", "ProcessingFiles", "Logs", "DataMassLoading", "BusinessEvent", "Release", "PedimentoContribuciones",
            "DistributionList", "Notifications", "Shipments", "MassLoading", "SearchControls", "Parts", "Catalogo", "FacturaCompra", "PaymentTerms", "ValueManifest",
            "TransportDashboards", "RecordKeeping", "FacturaOrdenServicio", "Milestones", "UserAutocomplete", "ExternalServices", "SCMInvoiceBL", "Administration",
            "CustomBrokerConversion", "DischargeManual", "Entities21", "EntityAutocomplete", "ExceptionDispute", "MaterialStructure", "OriginCertificate", "Quote",
            "ShipmentLegs", "Ubicacion" };

        /// <summary>Creates the tables and the stored procedures; the maps (by name) must be registered in the site's SqlMap.config and in Maps.</summary>
        public static void EnsureMaps(params string[] maps)
        {
            Logic007Data.EnsureMapper(); // the application's SqlMap.config, with Maps
            lock (typeof(Logic007Data))
            {
                SiteFixture.LoadDatabase(); // the tables, procedures and seed rows, as the site has them
                string site = File.ReadAllText(Path.Combine(Root, "013_SupplyTrack/site/SqlMap.config"));
                foreach (string map in maps)
                {
                    Assert.Contains("<sqlMap resource=\"Maps/" + map + ".xml\" />", site);
                    Assert.Contains(map, Maps);
                }
            }
        }

        public static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(Logic007Data.ConnectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        /// <summary>Runs an INSERT and returns the new row's id.</summary>
        public static int Insert(string sql)
        {
            using (var connection = new MySqlConnection(Logic007Data.ConnectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
                return Convert.ToInt32(new MySqlCommand("SELECT LAST_INSERT_ID()", connection).ExecuteScalar());
            }
        }

        public static object Scalar(string sql)
        {
            using (var connection = new MySqlConnection(Logic007Data.ConnectionString))
            {
                connection.Open();
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }
    }
}
