/*
 * Abstract base for data-access classes that run named iBATIS.NET mapped statements through an
 * ISqlMapper. A subclass chooses the entity type Obj, key type Tipo and parameter type Param, and
 * assigns the statement-name fields in its constructor. The mapper is created on first use from
 * Mapper.Instance() unless one was assigned through Map. Insert, Update and both delete kinds run
 * one statement each and then write an audit entry through LogActionBLL. The protected helpers
 * wrap a statement in an explicit transaction and turn failures into
 * SupplyTrackUnhandledException, while QueryForDataSet loads raw result sets into a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Scope;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Properties;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Obj is the mapped row type, Tipo the key type returned by Insert and accepted by the
    /// id-based methods, and Param the filter object for list queries.
    /// </summary>
    public abstract class GenericDAL<Obj, Tipo, Param>
    {
        /// <summary>
        /// Shared by every method of this instance; it is null until first use, then kept unless
        /// replaced through Map's setter.
        /// </summary>
        protected ISqlMapper mapper = null;
        /// <summary>
        /// Each name is looked up in the mapper's configuration and defaults to empty; a public
        /// method whose name the subclass never set passes that empty string to the mapper.
        /// </summary>
        protected string insertString = "";
        protected string selectString = "";
        protected string selectObjectString = "";
        protected string selectObjectByGuid = "";
        protected string updateString = "";
        protected string logicalDeleteString = "";
        protected string logicalDeleteObjectString = "";
        protected string physicalDeleteString = "";
        protected string physicalDeleteObjectString = "";
        protected string culture = "";
        protected string selectLatest = "";
        protected string selectAsCatalogue = "";

        /// <summary>
        /// Lazy accessor used by the protected helpers; the setter lets a caller supply a different
        /// mapper, which every later call then uses.
        /// </summary>
        public ISqlMapper Map
        {
            get
            {
                if (mapper == null)
                    mapper = Mapper.Instance();

                return mapper;
            }
            set
            {
                mapper = value;
            }

        }

        protected void SetMapper()
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
        }

        public virtual IList<Obj> Select(Param param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<Obj> result = mapper.QueryForList<Obj>(selectString, param);
            return result;
        }

        public virtual IList<Obj> SelectLatest(Param param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Obj>(selectLatest, param);
        }

        /// <summary>
        /// Pages count from 1, and the skip is (pageNumber - 1) * pageSize. For example, page 3
        /// with pageSize 20 skips 40 rows and returns at most 20, while page 1 skips none.
        /// </summary>
        public virtual IList<Obj> Select(Param param, int pageNumber, int pageSize)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Obj>(selectString, param, (pageNumber - 1) * pageSize, pageSize);
        }
        public virtual Obj Select(Tipo id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Obj>(selectObjectString, id);
        }

        /// <summary>
        /// Uses the separate selectObjectByGuid statement, so a lookup by Guid needs that name set
        /// by the subclass.
        /// </summary>
        public virtual Obj Select(Guid ObjectGuid)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Obj>(selectObjectByGuid, ObjectGuid);
        }

        /// <summary>
        /// Whatever the mapper's Insert returns is cast directly to Tipo, so Tipo must match the
        /// statement's result; the log entry records that value after the insert has run.
        /// </summary>
        public virtual Tipo Insert(Obj obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            Tipo result = (Tipo)mapper.Insert(insertString, obj);
            LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(Obj), result);
            return result;
        }

        /// <summary>
        /// Runs the same insert statement but writes no log entry and ignores the mapper's result.
        /// It returns a boxed int 0 unboxed as Tipo, which succeeds only when Tipo is int.
        /// </summary>
        public virtual Tipo InsertFromWebService(Obj obj)
        {
            LoginInfo loginInfo = new LoginInfo();
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert(insertString, obj);
            return (Tipo)(object)0;
        }

        public virtual void Update(Obj obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update(updateString, obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Obj), obj);
        }

        /// <summary>
        /// Physical deletes are logged as Delete actions, with either the key or the whole object
        /// depending on the overload.
        /// </summary>
        public void PhysicalDelete(Tipo id)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete(physicalDeleteString, id);
            LogActionBLL.InsertLogAction(BLLAction.Delete, typeof(Obj), id);
        } 

        public void PhysicalDelete(Obj obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete(physicalDeleteObjectString, obj);
            LogActionBLL.InsertLogAction(BLLAction.Delete, typeof(Obj), obj);
        } 

        /// <summary>
        /// Logical deletes run through mapper.Update, not Delete, and are logged as Update actions,
        /// so the row remains and only what the statement changes is altered.
        /// </summary>
        public void LogicalDelete(Tipo id)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update(logicalDeleteString, id);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Obj), id);
        }

        public void LogicalDelete(Obj obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update(logicalDeleteObjectString, obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Obj), obj);
        }

        /// <summary>
        /// Maps rows straight to DataCatalog whatever Obj is, using the selectAsCatalogue
        /// statement.
        /// </summary>
        public virtual IList<DataCatalog> SelectAsCatalog(Param param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<DataCatalog> result = mapper.QueryForList<DataCatalog>(selectAsCatalogue, param);
            return result;
        }

        /// <summary>
        /// Uses two levels of catch. The inner one rolls back and adds the statement name and
        /// parameter to the message; the outer one wraps any failure, including one from
        /// BeginTransaction, in SupplyTrackUnhandledException with the delete-failure resource
        /// text.
        /// </summary>
        protected void DeleteRecords(string statementName, object parameter)
        {
            try
            {
                Map.BeginTransaction();

                try
                {
                    // Commits when at least one row is affected, so deleting three rows also
                    // commits; zero rows throws, and the inner catch turns that into a rollback.
                    if (Map.Delete(statementName, parameter) >= 1)
                    {
                        this.Map.CommitTransaction();
                    }
                    else
                    {
                        throw new Exception("it was expected only one record affected");
                    }
                }
                catch (Exception ex)
                {
                    Map.RollBackTransaction();

                    // The parameter is concatenated through its ToString, so a null parameter
                    // appears as nothing between the quotes.
                    throw new Exception("an error occurred in the delete statement " +
                        "'" + statementName + "' " +
                            "with parameter '" + parameter + "': " +
                                (ex.Message ?? ex.ToString()), ex);
                }

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(Resources.ErrorRecordNotDeleted, ex);
            }

        }

        /// <summary>
        /// Same two-level wrapping as DeleteRecords but with no row-count check: the Insert result
        /// is cast to Tipo and the transaction is committed before that value is returned.
        /// </summary>
        protected Tipo InsertRecord(string statementName, object parameter)
        {
            try
            {
                Map.BeginTransaction();

                try
                {
                    Tipo obj = (Tipo) Map.Insert(statementName, parameter);

                    this.Map.CommitTransaction();
                    return obj;
                }
                catch (Exception ex)
                {
                    Map.RollBackTransaction();

                    throw new Exception("an error occurred in the insert statement " +
                        "'" + statementName + "' " +
                            "with parameter '" + parameter + "': " +
                                (ex.Message ?? ex.ToString()), ex);
                }

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(Resources.ErrorRecordNotInserted, ex);
            }
        }

        /// <summary>
        /// Same pattern as DeleteRecords for updates: one or more affected rows commit, while zero
        /// rows roll back and surface as SupplyTrackUnhandledException.
        /// </summary>
        protected void UpdateRecords(string statementName, object parameter)
        {
            try
            {
                Map.BeginTransaction();

                try
                {
                    if (Map.Update(statementName, parameter) >= 1)
                    {
                        this.Map.CommitTransaction();
                    }
                    else
                    {
                        throw new Exception("it was expected only one record affected");
                    }
                }
                catch (Exception ex)
                {
                    Map.RollBackTransaction();

                    throw new Exception("an error occurred in the update statement " +
                        "'" + statementName + "' " +
                            "with parameter '" + parameter + "': " +
                                (ex.Message ?? ex.ToString()), ex);
                }

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(Resources.ErrorRecordNotUpdated, ex);
            }
        }

        /// <summary>
        /// The transaction is committed before the count is checked, so the count only decides the
        /// outcome. One row returns that row, none returns default(T) (null for reference types),
        /// and two or more throw.
        /// </summary>
        protected T SelectZeroOrOneRecord<T>(string statementName, object parameter)
        {
            try
            {
                Map.BeginTransaction();
                IList<T> list;

                try
                {
                    list = Map.QueryForList<T>(statementName, parameter);

                    this.Map.CommitTransaction();

                    if (list.Count == 1)
                    {
                        return (T)list[0];
                    }
                    else if (list.Count == 0)
                    {
                        return default(T);
                    }
                    else
                    {
                        throw new Exception("it was expected zero or one record");
                    }
                }
                catch (Exception ex)
                {
                    Map.RollBackTransaction();

                    throw new Exception("an error occurred in the select statement " +
                        "'" + statementName + "' " +
                            "with parameter '" + parameter + "': " +
                                (ex.Message ?? ex.ToString()), ex);
                }

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(Resources.ErrorExecutingQuery, ex);
            }
        }

        /// <summary>
        /// Strict variant: exactly one row returns it, and zero or several rows throw, which ends
        /// as SupplyTrackUnhandledException with ErrorExecutingQuery.
        /// </summary>
        protected T SelectOnlyOneRecord<T>(string statementName, object parameter)
        {
            try
            {
                Map.BeginTransaction();
                IList<T> list;

                try
                {
                    list = Map.QueryForList<T>(statementName, parameter);

                    this.Map.CommitTransaction();

                    if (list.Count == 1)
                    {
                        return (T)list[0];
                    }
                    else
                    {
                        throw new Exception("it was expected one record");
                    }
                }
                catch (Exception ex)
                {
                    Map.RollBackTransaction();

                    throw new Exception("an error occurred in the select statement " +
                        "'" + statementName + "' " +
                            "with parameter '" + parameter + "': " +
                                (ex.Message ?? ex.ToString()), ex);
                }

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(Resources.ErrorExecutingQuery, ex);
            }
        }

        /// <summary>
        /// Returns the list as the mapper builds it, with no count rule; only mapper or transaction
        /// errors are wrapped.
        /// </summary>
        protected IList<T> SelectZeroOrMoreRecords<T>(string statementName, object parameter)
        {
            try
            {
                Map.BeginTransaction();
                IList<T> list;

                try
                {
                    list = Map.QueryForList<T>(statementName, parameter);

                    this.Map.CommitTransaction();

                    return list;
                }
                catch (Exception ex)
                {
                    Map.RollBackTransaction();

                    throw new Exception("an error occurred in the select statement " +
                        "'" + statementName + "' " +
                            "with parameter '" + parameter + "': " +
                                (ex.Message ?? ex.ToString()), ex);
                }

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(Resources.ErrorExecutingQuery, ex);
            }
        }

        /// <summary>
        /// Runs a mapped statement by hand so that every result set it produces becomes a DataTable
        /// instead of being mapped to objects.
        /// </summary>
        protected DataSet QueryForDataSet(string statementName, object parameterObject)
        {
            bool localSession = false;
            // Reuses the mapper's current session when there is one; otherwise it opens a session
            // here, and only that kind is closed in the finally block.
            ISqlMapSession session = Map.LocalSession;
            DataSet ds = new DataSet(statementName);
            // Constraint checking is off so that tables loaded from arbitrary result sets cannot
            // fail on keys or nullability.
            ds.EnforceConstraints = false;
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(Map.DataSource.ConnectionString);
            if (session == null)
            {
                session = Map.CreateSqlMapSession();
                localSession = true;
            }
            try
            {
                try
                {
                    IMappedStatement mappedStatement = Map.GetMappedStatement(statementName);
                    // The request scope resolves the statement's SQL for this parameter object,
                    // and PreparedCommand.Create builds the IDbCommand on the session before
                    // execution.
                    RequestScope scope = mappedStatement.Statement.Sql.GetRequestScope(mappedStatement, parameterObject, session);
                    mappedStatement.PreparedCommand.Create(scope, session, mappedStatement.Statement, parameterObject);
                    using (IDbCommand dataCommand = scope.IDbCommand)
                    {
                        // The command timeout comes from the Connect Timeout of the mapper's
                        // connection string, in seconds; a value of 30 gives the query 30 seconds.
                        scope.IDbCommand.CommandTimeout = (int)sqlConnectionStringBuilder.ConnectTimeout;
                        IDataReader dr = scope.IDbCommand.ExecuteReader();
                        // DataTable.Load moves the reader to the next result set after each table
                        // and closes it after the last, so the loop adds one table per result set
                        // and then stops.
                        while (dr.IsClosed == false)
                        {
                            DataTable dt = new DataTable();
                            dt.Load(dr);
                            ds.Tables.Add(dt);
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    // SQL Server errors are rethrown as SqlExceptionWrap, and any other exception
                    // passes out unchanged.
                    throw new SqlExceptionWrap(sqlEx);
                }
                catch
                {
                    throw;
                }
            }
            finally
            {
                // Closes only a session opened by this method, leaving a caller's session open.
                if (localSession) session.CloseConnection();
            }
            return ds;
        }
    }
}
