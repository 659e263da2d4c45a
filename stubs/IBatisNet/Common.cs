// Working replacement of IBatisNet.Common, written from its callers in 007_Logic and 013_SupplyTrack (not the vendor's code):
// the data source a mapper runs on, the exceptions callers catch, the configure callback and the transaction scope they use.
using System;
using System.Data.Common;
using MySqlConnector;

namespace IBatisNet.Common
{
    /// <summary>The data source of a mapper: the connection string from SqlMap.config.</summary>
    public interface IDataSource
    {
        string ConnectionString { get; set; }
        string Name { get; set; }
    }

    internal class DataSource : IDataSource
    {
        private string connectionString;

        /// <summary>The connection string in the form SQL Server's classes read (callers parse it with
        /// SqlConnectionStringBuilder): Data Source=host,port; Initial Catalog; User ID; Password.</summary>
        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                var my = new MySqlConnectionStringBuilder(ToMySql(value));
                connectionString = "Data Source=" + my.Server + "," + my.Port + ";Initial Catalog=" + my.Database
                    + ";User ID=" + my.UserID + ";Password=" + my.Password;
            }
        }

        public string Name { get; set; }

        /// <summary>MySqlConnector form of a connection string written for SQL Server or MySQL:
        /// "Data Source=host,port" becomes Server and Port; keys MySqlConnector does not know are dropped.</summary>
        internal static string ToMySql(string connectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            var target = new MySqlConnectionStringBuilder { AllowUserVariables = true };
            foreach (string key in source.Keys)
            {
                string value = Convert.ToString(source[key]);
                string k = key.ToLowerInvariant();
                if (k == "data source" || k == "server" || k == "address" || k == "addr" || k == "network address" || k == "host")
                {
                    int comma = value.IndexOf(',');
                    if (comma > 0) { target.Port = uint.Parse(value.Substring(comma + 1).Trim()); value = value.Substring(0, comma); }
                    int slash = value.IndexOf('\\');
                    if (slash > 0) value = value.Substring(0, slash);
                    target.Server = value.Trim() == "." || value.Trim() == "(local)" ? "127.0.0.1" : value.Trim();
                    continue;
                }
                try { target[key] = value; } catch (ArgumentException) { }
            }
            return target.ConnectionString;
        }
    }
}

namespace IBatisNet.Common.Exceptions
{
    [Serializable]
    public class IBatisNetException : ApplicationException
    {
        public IBatisNetException() { }
        public IBatisNetException(string message) : base(message) { }
        public IBatisNetException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>Raised when SqlMap.config or a map file can't be read.</summary>
    [Serializable]
    public class ConfigurationException : IBatisNetException
    {
        public ConfigurationException(string message) : base(message) { }
        public ConfigurationException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace IBatisNet.Common.Utilities
{
    /// <summary>Called when a watched SqlMap config or map file changes (callers reset their mapper).</summary>
    public delegate void ConfigureHandler(object obj);
}

namespace IBatisNet.Common.Transaction
{
    /// <summary>A transaction around the mapper calls made inside it: MySqlConnector connections enlist in it.</summary>
    public class TransactionScope : IDisposable
    {
        private readonly System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope();

        public void Complete() { scope.Complete(); }

        public void Dispose() { scope.Dispose(); }
    }
}

// Namespaces the callers import (using directives only) and use nothing from.
namespace IBatisNet.Common.Logging { internal static class NamespaceImported { } }
namespace IBatisNet.Common.Pagination { internal static class NamespaceImported { } }
namespace IBatisNet.DataAccess { internal static class NamespaceImported { } }
namespace IBatisNet.DataMapper.SqlMap { internal static class NamespaceImported { } }
namespace IBatisNet.DataMapper.TypeHandlers { internal static class NamespaceImported { } }
namespace IBatisNet.DataMapper.Configuration.Cache.Fifo { internal static class NamespaceImported { } }
namespace IBatisNet.DataMapper.Configuration.ParameterMapping { internal static class NamespaceImported { } }
namespace IBatisNetMLD.Common { internal static class NamespaceImported { } }
