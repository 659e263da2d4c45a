// Part of the working replacement of Microsoft.ApplicationBlocks.Data (stubs/): the SqlException SqlClient gives, made from
// MariaDB's error, for SqlHelper and for the IBatisNet data mapper's replacement, which builds this file in as well.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Microsoft.ApplicationBlocks.Data
{
    internal static class SqlErrors
    {
        /// <summary>An error a procedure raises itself (MariaDB's SIGNAL SQLSTATE '45000', SQL Server's RAISERROR) reaches the
        /// callers as SqlClient gives it: a SqlException with the error's number (MYSQL_ERRNO) and text, which they catch.
        /// A duplicate entry (1062, "Duplicate entry 'x' for key 'NAME'") has SQL Server's number for its key: 2601 for a
        /// unique index (named IX_ or UX_), 2627 for a primary key or unique constraint (PRIMARY, UQ_ or any other name).</summary>
        internal static Exception ToSqlException(MySqlException ex)
        {
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            int number = ex.ErrorCode != MySqlErrorCode.DuplicateKeyEntry ? ex.Number
                : Regex.IsMatch(ex.Message, @"for key '(?:[^']*\.)?[IU]X_", RegexOptions.IgnoreCase) ? 2601 : 2627;
            var given = new object[] { number, (byte)1, (byte)16, "", ex.Message, "", 0 };
            var ctor = typeof(SqlError).GetConstructors(any).FirstOrDefault(c => c.GetParameters().Length > 7
                && c.GetParameters().Take(7).Select(p => p.ParameterType).SequenceEqual(given.Select(v => v.GetType())));
            var add = typeof(SqlErrorCollection).GetMethod("Add", any);
            var create = typeof(SqlException).GetMethod("CreateException", any, null, new[] { typeof(SqlErrorCollection), typeof(string) }, null);
            if (ctor == null || add == null || create == null) return ex;
            var error = ctor.Invoke(given.Concat(ctor.GetParameters().Skip(7).Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)).ToArray());
            var errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            add.Invoke(errors, new[] { error });
            var made = (Exception)create.Invoke(null, new object[] { errors, "" });
            // Mono's SqlException.Message puts the exception's own text before its errors' unless that text is Mono's default:
            // made with that one, its message is the error's text alone, as SqlClient's is (the callers compare it)
            var own = typeof(SqlException).GetConstructor(any, null, new[] { typeof(string), typeof(SqlErrorCollection), typeof(Exception), typeof(Guid) }, null);
            return made.Message == ex.Message || own == null ? made
                : (Exception)own.Invoke(new object[] { "SQL Exception has occured.", errors, null, Guid.Empty });
        }
    }
}
