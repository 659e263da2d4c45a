// Working replacement of IBatisNet.DataMapper, written from its callers in 007_Logic and 013_SupplyTrack (not the vendor's code):
// Mapper.Instance() reads SqlMap.config from the application's folder; an ISqlMapper runs the statements of its map files
// on MariaDB through MySqlConnector, with one session (connection and transaction) per thread, a web request's own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using IBatisNet.Common;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.Exceptions;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.SessionStore;
using MySqlConnector;

namespace IBatisNet.DataMapper
{
    /// <summary>The application's mapper, configured from SqlMap.config in the application's folder.</summary>
    public static class Mapper
    {
        private static volatile ISqlMapper mapper;
        private static readonly object sync = new object();

        public static ISqlMapper Instance()
        {
            if (mapper == null)
                lock (sync)
                    if (mapper == null)
                        mapper = new DomSqlMapBuilder().ConfigureAndWatch(DomSqlMapBuilder.DEFAULT_FILE_CONFIG_NAME, new ConfigureHandler(Configure));
            return mapper;
        }

        public static ISqlMapper Get() { return Instance(); }

        /// <summary>Drops the mapper: the next Instance() reads the configuration again.</summary>
        public static void Configure(object obj)
        {
            mapper = null;
        }
    }

    public interface ISqlMapper
    {
        IDataSource DataSource { get; }
        bool IsSessionStarted { get; }
        ISqlMapSession LocalSession { get; }
        ISqlMapSession CreateSqlMapSession();
        ISqlMapSession OpenConnection();
        void CloseConnection();
        ISqlMapSession BeginTransaction();
        ISqlMapSession BeginTransaction(bool openConnection);
        void CommitTransaction();
        void CommitTransaction(bool closeConnection);
        void RollBackTransaction();
        void RollBackTransaction(bool closeConnection);
        IMappedStatement GetMappedStatement(string id);
        IList<T> QueryForList<T>(string statementName, object parameterObject);
        IList<T> QueryForList<T>(string statementName, object parameterObject, int skipResults, int maxResults);
        IList QueryForList(string statementName, object parameterObject);
        T QueryForObject<T>(string statementName, object parameterObject);
        object QueryForObject(string statementName, object parameterObject);
        object Insert(string statementName, object parameterObject);
        int Update(string statementName, object parameterObject);
        int Delete(string statementName, object parameterObject);
    }

    public interface ISqlMapSession : IDisposable
    {
        ISqlMapper SqlMapper { get; }
        IDataSource DataSource { get; }
        IDbConnection Connection { get; }
        IDbTransaction Transaction { get; }
        bool IsTransactionStart { get; }
        void OpenConnection();
        void CloseConnection();
        void BeginTransaction();
        void BeginTransaction(bool openConnection);
        void CommitTransaction();
        void CommitTransaction(bool closeConnection);
        void RollBackTransaction();
        void RollBackTransaction(bool closeConnection);
    }

    public class SqlMapper : ISqlMapper
    {
        private readonly DataSource dataSource;
        private readonly Dictionary<string, MappedStatement> statements;
        private readonly ThreadSessionStore sessionStore = new ThreadSessionStore();

        internal SqlMapper(DataSource dataSource, Dictionary<string, MappedStatement> statements)
        {
            this.dataSource = dataSource;
            this.statements = statements;
        }

        public IDataSource DataSource { get { return dataSource; } }

        public bool IsSessionStarted { get { return sessionStore.LocalSession != null; } }

        public ISqlMapSession LocalSession { get { return sessionStore.LocalSession; } }

        public ISqlMapSession CreateSqlMapSession()
        {
            var session = new SqlMapSession(this, null);
            session.OpenConnection();
            return session;
        }

        public ISqlMapSession OpenConnection()
        {
            if (sessionStore.LocalSession != null)
                throw new DataMapperException("SqlMap could not invoke OpenConnection(). A connection is already started. Call CloseConnection first.");
            var session = new SqlMapSession(this, sessionStore);
            sessionStore.Store(session);
            session.OpenConnection();
            return session;
        }

        public void CloseConnection()
        {
            var session = sessionStore.LocalSession;
            if (session == null)
                throw new DataMapperException("SqlMap could not invoke CloseConnection(). No connection was started. Call OpenConnection() first.");
            session.CloseConnection();
        }

        public ISqlMapSession BeginTransaction()
        {
            if (sessionStore.LocalSession != null)
                throw new DataMapperException("SqlMap could not invoke BeginTransaction(). A Transaction is already started. Call CommitTransaction() or RollbackTransaction first.");
            var session = new SqlMapSession(this, sessionStore);
            sessionStore.Store(session);
            try { session.BeginTransaction(); }
            catch { session.CloseConnection(); throw; }
            return session;
        }

        public void CommitTransaction()
        {
            var session = sessionStore.LocalSession;
            if (session == null)
                throw new DataMapperException("SqlMap could not invoke CommitTransaction(). No Transaction was started. Call BeginTransaction() first.");
            try { session.CommitTransaction(); }
            finally { session.CloseConnection(); }
        }

        public void RollBackTransaction()
        {
            var session = sessionStore.LocalSession;
            if (session == null)
                throw new DataMapperException("SqlMap could not invoke RollBackTransaction(). No Transaction was started. Call BeginTransaction() first.");
            try { session.RollBackTransaction(); }
            finally { session.CloseConnection(); }
        }

        /// <summary>openConnection true: as BeginTransaction(). false: begins the transaction on the connection the thread
        /// opened before with OpenConnection().</summary>
        public ISqlMapSession BeginTransaction(bool openConnection)
        {
            if (openConnection)
                return BeginTransaction();
            var session = sessionStore.LocalSession;
            if (session == null)
                throw new DataMapperException("SqlMap could not invoke BeginTransaction(). A session must be Open. Call OpenConnection() first.");
            session.BeginTransaction(false);
            return session;
        }

        /// <summary>Commits the thread's transaction; closeConnection false keeps its connection open (CloseConnection() ends it).</summary>
        public void CommitTransaction(bool closeConnection)
        {
            var session = sessionStore.LocalSession;
            if (session == null)
                throw new DataMapperException("SqlMap could not invoke CommitTransaction(). No Transaction was started. Call BeginTransaction() first.");
            try { session.CommitTransaction(); }
            finally { if (closeConnection) session.CloseConnection(); }
        }

        /// <summary>Rolls back the thread's transaction; closeConnection false keeps its connection open (CloseConnection() ends it).</summary>
        public void RollBackTransaction(bool closeConnection)
        {
            var session = sessionStore.LocalSession;
            if (session == null)
                throw new DataMapperException("SqlMap could not invoke RollBackTransaction(). No Transaction was started. Call BeginTransaction() first.");
            try { session.RollBackTransaction(); }
            finally { if (closeConnection) session.CloseConnection(); }
        }

        public IMappedStatement GetMappedStatement(string id)
        {
            return Statement(id);
        }

        internal MappedStatement Statement(string id)
        {
            MappedStatement statement;
            if (id == null || !statements.TryGetValue(id, out statement))
                throw new DataMapperException("This SQL map does not contain a MappedStatement named " + id);
            return statement;
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            return QueryForList<T>(statementName, parameterObject, 0, -1);
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject, int skipResults, int maxResults)
        {
            var list = new List<T>();
            Run(statementName, (statement, session) =>
            {
                foreach (object row in statement.Query(session, parameterObject, typeof(T), skipResults, maxResults)) list.Add((T)row);
                return 0;
            });
            return list;
        }

        public IList QueryForList(string statementName, object parameterObject)
        {
            var list = new ArrayList();
            Run(statementName, (statement, session) => { list.AddRange(statement.Query(session, parameterObject, null, 0, -1)); return 0; });
            return list;
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            return Run(statementName, (statement, session) =>
            {
                var rows = statement.Query(session, parameterObject, typeof(T), 0, 1);
                return rows.Count == 0 ? default(T) : (T)rows[0];
            });
        }

        public object QueryForObject(string statementName, object parameterObject)
        {
            return Run(statementName, (statement, session) =>
            {
                var rows = statement.Query(session, parameterObject, null, 0, 1);
                return rows.Count == 0 ? null : rows[0];
            });
        }

        public object Insert(string statementName, object parameterObject)
        {
            return Run(statementName, (statement, session) => statement.Insert(session, parameterObject));
        }

        public int Update(string statementName, object parameterObject)
        {
            return Run(statementName, (statement, session) => statement.Execute(session, parameterObject));
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Run(statementName, (statement, session) => statement.Execute(session, parameterObject));
        }

        /// <summary>Runs a statement in the thread's session, or in a connection of its own when none is started.</summary>
        private T Run<T>(string statementName, Func<MappedStatement, SqlMapSession, T> action)
        {
            MappedStatement statement = Statement(statementName);
            SqlMapSession session = sessionStore.LocalSession;
            bool local = session == null;
            if (local) session = (SqlMapSession)CreateSqlMapSession();
            try
            {
                // A MariaDB error with SQLSTATE 45000 or a duplicate key leaves this stub as the
                // SqlClient SqlException that ToSqlException builds from it, so callers catch the
                // type they would get under SQL Server; IBatisNet itself never turns one
                // provider's error into another provider's exception type.
                return action(statement, session);
            }
            catch (DataMapperException) { throw; }
            catch (MySqlException ex) when (ex.SqlState == "45000" || ex.ErrorCode == MySqlErrorCode.DuplicateKeyEntry)
            {
                // as SQL Server's: a duplicate with its key's number, an error a procedure raises itself with its text
                throw Microsoft.ApplicationBlocks.Data.SqlErrors.ToSqlException(ex);
            }
            catch (Exception ex)
            {
                throw new DataMapperException("Error executing statement '" + statementName + "'. Cause: " + ex.Message, ex);
            }
            finally
            {
                if (local) session.CloseConnection();
            }
        }
    }

    public class SqlMapSession : ISqlMapSession
    {
        private readonly SqlMapper mapper;
        private readonly ThreadSessionStore store;
        private MySqlConnection connection;
        private MySqlTransaction transaction;

        internal SqlMapSession(SqlMapper mapper, ThreadSessionStore store)
        {
            this.mapper = mapper;
            this.store = store;
        }

        public ISqlMapper SqlMapper { get { return mapper; } }
        public IDataSource DataSource { get { return mapper.DataSource; } }
        public IDbConnection Connection { get { return connection; } }
        public IDbTransaction Transaction { get { return transaction; } }
        public bool IsTransactionStart { get { return transaction != null; } }

        public void OpenConnection()
        {
            if (connection == null)
            {
                // Whatever provider SqlMap.config names, this stub always opens a MySqlConnector
                // connection on the data source's connection string as DataSource.ToMySql converts
                // it, unlike IBatisNet, which creates the connection through the configured
                // provider.
                connection = new MySqlConnection(IBatisNet.Common.DataSource.ToMySql(mapper.DataSource.ConnectionString));
                connection.Open();
            }
        }

        public void CloseConnection()
        {
            if (transaction != null) { transaction.Dispose(); transaction = null; }
            if (connection != null) { connection.Dispose(); connection = null; }
            if (store != null && store.LocalSession == this) store.Dispose();
        }

        public void BeginTransaction()
        {
            OpenConnection();
            transaction = connection.BeginTransaction();
        }

        /// <summary>openConnection false: the connection must be open already (OpenConnection()).</summary>
        public void BeginTransaction(bool openConnection)
        {
            if (openConnection)
                OpenConnection();
            else if (connection == null)
                throw new DataMapperException("SqlMapSession could not invoke BeginTransaction(false). No connection is open. Call OpenConnection() first.");
            transaction = connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            transaction.Commit();
            transaction = null;
        }

        public void CommitTransaction(bool closeConnection)
        {
            try { CommitTransaction(); }
            finally { if (closeConnection) CloseConnection(); }
        }

        public void RollBackTransaction()
        {
            transaction.Rollback();
            transaction = null;
        }

        public void RollBackTransaction(bool closeConnection)
        {
            try { RollBackTransaction(); }
            finally { if (closeConnection) CloseConnection(); }
        }

        public void Dispose()
        {
            CloseConnection();
        }

        internal MySqlCommand CreateCommand(CommandType commandType, string text)
        {
            OpenConnection();
            return new MySqlCommand(text, connection, transaction) { CommandType = commandType };
        }
    }
}

namespace IBatisNet.DataMapper.Exceptions
{
    [Serializable]
    public class DataMapperException : IBatisNet.Common.Exceptions.IBatisNetException
    {
        public DataMapperException(string message) : base(message) { }
        public DataMapperException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace IBatisNet.DataMapper.SessionStore
{
    /// <summary>Keeps each thread's session of one mapper. In a web request the session is the request's, as IBatisNet's
    /// WebSessionStore keeps it in the HttpContext: one that a request left open (begun, neither committed nor rolled back)
    /// is rolled back and closed when the next request on the thread asks for its session, which would else run in that
    /// transaction (reading its old snapshot) or fail to begin its own ("A Transaction is already started").</summary>
    internal class ThreadSessionStore
    {
        private static readonly System.Reflection.PropertyInfo currentContext =
            Type.GetType("System.Web.HttpContext, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false)?.GetProperty("Current");

        private readonly ThreadLocal<SqlMapSession> session = new ThreadLocal<SqlMapSession>();
        private readonly ThreadLocal<object> request = new ThreadLocal<object>();

        private static object CurrentRequest { get { return currentContext == null ? null : currentContext.GetValue(null, null); } }

        public SqlMapSession LocalSession
        {
            get
            {
                SqlMapSession value = session.Value;
                if (value != null && !ReferenceEquals(request.Value, CurrentRequest))
                {
                    Dispose();
                    value.CloseConnection();
                    return null;
                }
                return value;
            }
        }

        public void Store(SqlMapSession value) { session.Value = value; request.Value = CurrentRequest; }

        public void Dispose() { session.Value = null; request.Value = null; }
    }
}
