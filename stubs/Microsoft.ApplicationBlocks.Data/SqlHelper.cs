// Working replacement of Microsoft.ApplicationBlocks.Data.SqlHelper, written from its callers in 006, 007 and 013 (not the vendor's code).
// The callers build System.Data.SqlClient.SqlParameter objects; SqlHelper runs their commands on MariaDB through MySqlConnector:
// the parameters go over with their names and values, a "dbo." owner prefix is dropped, and stored procedures are
// MariaDB procedures with the same parameter names (a parameter the caller leaves out gets NULL, as a SQL Server default),
// and an error a procedure raises itself (SIGNAL SQLSTATE '45000') or a duplicate entry is thrown as the SqlException SqlClient gives.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Microsoft.ApplicationBlocks.Data
{
    public sealed class SqlHelper
    {
        private SqlHelper() { }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, command =>
            {
                var ds = new DataSet();
                new MySqlDataAdapter(command).Fill(ds);
                return ds;
            });
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, command => command.ExecuteNonQuery());
        }

        /// <summary>Runs a stored procedure with the values given in the order of its parameters
        /// (a value that is itself a parameter gives its Value).</summary>
        public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
        {
            return Run(connectionString, CommandType.StoredProcedure, spName, null, command =>
            {
                MySqlCommandBuilder.DeriveParameters(command);
                var parameters = command.Parameters.Cast<MySqlParameter>().Where(p => p.Direction != ParameterDirection.ReturnValue).ToList();
                for (int i = 0; parameterValues != null && i < parameterValues.Length && i < parameters.Count; i++)
                {
                    var given = parameterValues[i] as IDataParameter;
                    parameters[i].Value = ToMySqlValue(given != null ? given.Value : parameterValues[i]);
                }
                return command.ExecuteNonQuery();
            });
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, command => command.ExecuteScalar());
        }

        /// <summary>The callers pass a SqlConnection and read a SqlDataReader, which only SqlClient makes:
        /// this overload runs on SQL Server through the connection given, as the callers wrote it.</summary>
        public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            var command = new SqlCommand(commandText, connection) { CommandType = commandType };
            if (commandParameters != null) command.Parameters.AddRange(commandParameters);
            bool opened = connection.State != ConnectionState.Open;
            if (opened) connection.Open();
            return command.ExecuteReader(opened ? CommandBehavior.CloseConnection : CommandBehavior.Default);
        }

        private static T Run<T>(string connectionString, CommandType commandType, string commandText, SqlParameter[] commandParameters, Func<MySqlCommand, T> action)
        {
            using (var connection = new MySqlConnection(ToMySql(connectionString)))
            {
                connection.Open();
                string text = Regex.Replace(commandText, @"\[?\bdbo\]?\.", "", RegexOptions.IgnoreCase);
                if (commandType == CommandType.StoredProcedure) text = text.Replace("[", "").Replace("]", "").Trim();
                // SQL Server's "SELECT TOP n ..." of one statement, as MariaDB writes it: "SELECT ... LIMIT n"
                Match top = commandType == CommandType.Text ? Regex.Match(text, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s+(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline) : Match.Empty;
                if (top.Success) text = "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value;
                // SQL Server's "EXEC proc @a, @b" (or "@name = @a") of one call, as MariaDB writes it: "CALL proc(@a, @b)"
                Match exec = commandType == CommandType.Text ? Regex.Match(text, @"^\s*EXEC(?:UTE)?\s+([\w\[\]\.]+)\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline) : Match.Empty;
                if (exec.Success) text = "CALL " + exec.Groups[1].Value.Replace("[", "").Replace("]", "") + "(" + Regex.Replace(exec.Groups[2].Value, @"@\w+\s*=\s*", "") + ")";
                using (var command = new MySqlCommand(text, connection) { CommandType = commandType })
                {
                    foreach (var p in commandParameters ?? new SqlParameter[0])
                    {
                        if (p == null || p.Direction == ParameterDirection.ReturnValue) continue;
                        // a name written with a space after it (clsDocumentoTransporte.ValidarPackingRecibido) is its trimmed name
                        string name = "@" + p.ParameterName.Trim().TrimStart('@');
                        // a text given to a date parameter is read in the current culture, as SqlClient converts it
                        bool date = p.SqlDbType == SqlDbType.DateTime || p.SqlDbType == SqlDbType.Date || p.SqlDbType == SqlDbType.SmallDateTime;
                        // and a text "True"/"False" given to a bit parameter is the bit it names (MariaDB reads such a text as 0)
                        bool flag;
                        command.Parameters.Add(new MySqlParameter(name, date && p.Value is string typed && typed.Length > 0
                            ? DateTime.Parse(typed, System.Globalization.CultureInfo.CurrentCulture)
                            : p.SqlDbType == SqlDbType.Bit && p.Value is string bit && bool.TryParse(bit, out flag) ? flag : ToMySqlValue(p.Value)));
                    }
                    if (commandType == CommandType.StoredProcedure && commandParameters != null)
                    {
                        // A SQL Server parameter left out takes its default: here the procedure's parameter gets NULL.
                        var given = command.Parameters.Cast<MySqlParameter>().Select(p => p.ParameterName.TrimStart('@').ToLowerInvariant()).ToList();
                        var procedure = new MySqlCommand(text, connection) { CommandType = commandType };
                        MySqlCommandBuilder.DeriveParameters(procedure);
                        foreach (MySqlParameter p in procedure.Parameters)
                            if (p.Direction == ParameterDirection.Input && !given.Contains(p.ParameterName.TrimStart('@').ToLowerInvariant()))
                                command.Parameters.Add(new MySqlParameter("@" + p.ParameterName.TrimStart('@'), DBNull.Value));
                    }
                    try
                    {
                        return action(command);
                    }
                    catch (MySqlException ex) when (ex.SqlState == "45000" || ex.ErrorCode == MySqlErrorCode.DuplicateKeyEntry)
                    {
                        throw SqlErrors.ToSqlException(ex);
                    }
                }
            }
        }

        /// <summary>A value as MySqlConnector takes it: no value and SqlTypes nulls become DBNull, SqlTypes give their .NET value.</summary>
        private static object ToMySqlValue(object value)
        {
            if (value == null || (value is INullable && ((INullable)value).IsNull)) return DBNull.Value;
            if (value is INullable) return value.GetType().GetProperty("Value").GetValue(value, null);
            if (value is Enum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            return value;
        }

        /// <summary>MySqlConnector form of a connection string written for SQL Server or MySQL:
        /// "Data Source=host,port" becomes Server and Port; keys MySqlConnector does not know are dropped.</summary>
        private static string ToMySql(string connectionString)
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
