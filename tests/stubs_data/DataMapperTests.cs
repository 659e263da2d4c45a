/*
 * Integration tests that run the iBatis mapper from StubsData.Mapper() against the MariaDB table
 * and procedure. They cover selects with dynamic conditions, inserts that return generated keys,
 * updates, rolled-back transactions, paging and a procedure call. Each test inserts its rows under
 * a fresh UniqueName and queries by that name. This keeps tests that share the table from seeing
 * each other's rows. The last test builds and runs a mapped statement's command by hand and loads
 * the reader into a DataSet.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Scope;
using Xunit;

namespace SupplyTrack.Tests.Stubs
{
    public class DataMapperTests
    {
        /// <summary>
        /// xUnit creates one instance per test, so this initializer runs for every test. Mapper()
        /// still returns the one shared, cached mapper.
        /// </summary>
        private readonly ISqlMapper mapper = StubsData.Mapper();

        /// <summary>
        /// The map's insert writes the generated key back into item.Id, which later tests compare
        /// against.
        /// </summary>
        private StubsItem Insert(string name, int qty)
        {
            var item = new StubsItem { Name = name, Qty = qty };
            mapper.Insert("InsertStubsItem", item);
            return item;
        }

        [Fact]
        public void Select_FillsResultClassByColumnName_WithDynamicConditions()
        {
            string name = StubsData.UniqueName();
            StubsItem first = Insert(name, 3);
            Insert(name, 9);

            var byName = mapper.QueryForList<StubsItem>("SelectStubsItems", new StubsItem { Name = name });
            // The extra Qty condition keeps the row with 9 and drops the row with 3, so only one
            // row matches.
            var byNameAndQty = mapper.QueryForList<StubsItem>("SelectStubsItems", new StubsItem { Name = name, Qty = 5 });

            Assert.Equal(2, byName.Count);
            // The test expects rows back in insertion order, so the first row is the first one
            // inserted.
            Assert.Equal(first.Id, byName[0].Id);
            Assert.Equal(name, byName[0].Name);
            Assert.Equal(3, byName[0].Qty);
            Assert.Single(byNameAndQty);
            Assert.Equal(9, byNameAndQty[0].Qty);
        }

        [Fact]
        public void Insert_SetsAndReturnsGeneratedKey()
        {
            var item = new StubsItem { Name = StubsData.UniqueName(), Qty = 1 };

            object key = mapper.Insert("InsertStubsItem", item);

            // The key comes back boxed as an int and equals the Id that the insert wrote into the
            // object.
            Assert.IsType<int>(key);
            Assert.Equal((int)key, item.Id);
            Assert.True(item.Id > 0);
            Assert.Equal(1, mapper.QueryForObject<int>("CountStubsItemsByName", item.Name));
        }

        [Fact]
        public void Update_ChangesTheRow()
        {
            StubsItem item = Insert(StubsData.UniqueName(), 1);
            item.Qty = 42;

            int count = mapper.Update("UpdateStubsItemQty", item);

            Assert.Equal(1, count);
            // The unique name leaves exactly one matching row, so QueryForObject reads the updated
            // row.
            Assert.Equal(42, mapper.QueryForObject<StubsItem>("SelectStubsItems", new StubsItem { Name = item.Name }).Qty);
        }

        [Fact]
        public void RolledBackTransaction_LeavesNoRow()
        {
            string name = StubsData.UniqueName();

            // BeginTransaction starts a session on the mapper, and the following calls run on that
            // session's connection. The count inside therefore sees the uncommitted row (1). After
            // the rollback the session has ended and the count is 0.
            mapper.BeginTransaction();
            Assert.True(mapper.IsSessionStarted);
            Insert(name, 1);
            int inside = mapper.QueryForObject<int>("CountStubsItemsByName", name);
            mapper.RollBackTransaction();

            Assert.Equal(1, inside);
            Assert.False(mapper.IsSessionStarted);
            Assert.Equal(0, mapper.QueryForObject<int>("CountStubsItemsByName", name));
        }

        [Fact]
        public void QueryForList_SkipsAndLimitsRows()
        {
            string name = StubsData.UniqueName();
            Insert(name, 1);
            StubsItem second = Insert(name, 2);
            Insert(name, 3);

            // This call skips 1 row and returns at most 1. Of the rows with qty 1, 2 and 3 in
            // insertion order, it returns the second.
            var page = mapper.QueryForList<StubsItem>("SelectStubsItems", new StubsItem { Name = name }, 1, 1);

            Assert.Single(page);
            Assert.Equal(second.Id, page[0].Id);
        }

        [Fact]
        public void Procedure_TakesItsParametersFromHashtableByName()
        {
            string name = StubsData.UniqueName();
            Insert(name, 2);
            Insert(name, 7);

            // The Hashtable's keys are matched by name to the procedure's parameters. minQty 5
            // filters out the row with qty 2 and keeps the row with qty 7.
            var rows = mapper.QueryForList<StubsItem>("StubsItemsByQty", new Hashtable { { "minQty", 5 }, { "namePrefix", name } });

            Assert.Single(rows);
            Assert.Equal(7, rows[0].Qty);
        }
    
        [Fact]
        public void MappedStatement_PreparedCommand_ReadsIntoDataSet()
        {
            // The calls 007's GenericDAL.QueryForDataSet makes (it reads the connection string as SQL Server's).
            string name = StubsData.UniqueName();
            Insert(name, 5);
            ISqlMapSession session = mapper.CreateSqlMapSession();
            var ds = new DataSet();
            // The mapper's connection string is parsed as a SQL Server string, only to read its
            // ConnectTimeout below.
            var sqlConnectionStringBuilder = new SqlConnectionStringBuilder(mapper.DataSource.ConnectionString);
            try
            {
                IMappedStatement mappedStatement = mapper.GetMappedStatement("SelectStubsItems");
                var parameter = new StubsItem { Name = name };
                // The request scope resolves the statement's dynamic SQL for this parameter
                // object. PreparedCommand.Create then fills scope.IDbCommand with that text and
                // its parameters on the session's connection.
                RequestScope scope = mappedStatement.Statement.Sql.GetRequestScope(mappedStatement, parameter, session);
                mappedStatement.PreparedCommand.Create(scope, session, mappedStatement.Statement, parameter);
                using (IDbCommand command = scope.IDbCommand)
                {
                    // The connection timeout, in seconds, is reused as the command timeout.
                    command.CommandTimeout = (int)sqlConnectionStringBuilder.ConnectTimeout;
                    IDataReader dr = command.ExecuteReader();
                    // DataTable.Load moves the reader to its next result set and closes it after
                    // the last one. The loop therefore adds one table per result set, which here
                    // is one.
                    while (dr.IsClosed == false)
                    {
                        DataTable dt = new DataTable();
                        dt.Load(dr);
                        ds.Tables.Add(dt);
                    }
                }
            }
            finally
            {
                // The command ran on the session's connection, so closing the session here
                // releases it even when the query throws.
                session.CloseConnection();
            }

            Assert.Equal(1, ds.Tables.Count);
            Assert.Equal(5, (int)ds.Tables[0].Rows[0]["qty"]);
        }
    }
}
