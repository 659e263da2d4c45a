/*
 * Tests that SqlHelper, given SqlParameter objects and SQL Server-style connection strings,
 * reaches the MariaDB procedure and plain queries. The constructor makes sure the table and
 * procedure exist before each test. Rows are inserted directly with StubsData.Execute under a
 * unique name, and the results are read back through SqlHelper.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using MySqlConnector;
using Xunit;

namespace SupplyTrack.Tests.Stubs
{
    public class SqlHelperTests
    {
        public SqlHelperTests()
        {
            StubsData.CreateSchema();
        }

        [Fact]
        public void StoredProcedure_WithSqlParameters_ReturnsItsRows()
        {
            string name = StubsData.UniqueName();
            // This inserts two rows with qty 2 and 8. The procedure call below with minQty 5
            // should return only the 8.
            StubsData.Execute("INSERT INTO stubs_data_item (name, qty) VALUES ('" + name + "', 2), ('" + name + "', 8)");

            // This call names the procedure with a "dbo." prefix, while the next test uses the
            // bare name. Both are expected to reach the same procedure.
            DataSet ds = SqlHelper.ExecuteDataset(StubsData.ConnectionString, CommandType.StoredProcedure, "dbo.stubs_data_items_by_qty",
                new SqlParameter("@minQty", 5), new SqlParameter("@namePrefix", name));

            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal(8, (int)ds.Tables[0].Rows[0]["qty"]);
        }

        [Fact]
        public void StoredProcedure_ParameterLeftOut_IsNull()
        {
            string name = StubsData.UniqueName();
            StubsData.Execute("INSERT INTO stubs_data_item (name, qty) VALUES ('" + name + "', 2)");

            // minQty is not supplied, so it arrives as NULL. The procedure's "qty >= minQty" is
            // never true against NULL, so even the row with qty 2 is left out.
            DataSet ds = SqlHelper.ExecuteDataset(StubsData.ConnectionString, CommandType.StoredProcedure, "stubs_data_items_by_qty",
                new SqlParameter("@namePrefix", name));

            Assert.Empty(ds.Tables[0].Rows);
        }

        [Fact]
        public void SqlServerFormConnectionString_ReachesMariaDB()
        {
            var my = new MySqlConnectionStringBuilder(StubsData.ConnectionString);
            // This rebuilds the MariaDB settings in SQL Server form, with server and port joined
            // as "server,port" in Data Source.
            string sqlForm = new SqlConnectionStringBuilder
            {
                DataSource = my.Server + "," + my.Port, InitialCatalog = my.Database, UserID = my.UserID, Password = my.Password,
            }.ConnectionString;
            string name = StubsData.UniqueName();
            StubsData.Execute("INSERT INTO stubs_data_item (name, qty) VALUES ('" + name + "', 4)");

            object count = SqlHelper.ExecuteScalar(sqlForm, CommandType.Text, "SELECT COUNT(*) FROM stubs_data_item WHERE name = @name",
                new SqlParameter("@name", name));

            // COUNT(*) comes back as a 64-bit value, so the expected value is 1L and not the int
            // 1.
            Assert.Equal(1L, count);
        }
    }
}
