/*
 * Wraps a SqlException in a validation exception whose message is replaced by a resource text for
 * known cases; the original stays as the inner exception.
 */
using System;
using SupplyTrack.Exceptions;
using SupplyTrack.Enums;
using SupplyTrack.Properties;

namespace SupplyTrack.Tools
{
    /// <summary>Wraps a SQL Server exception in a Supply Track message exception.</summary>
    public class SqlExceptionWrap : SupplyTrackValidationException
    {
        public SqlExceptionWrap(System.Data.SqlClient.SqlException ex) 
            : base(generate_message(ex), ex)
        { }

        private static string generate_message(System.Data.SqlClient.SqlException ex)
        {
            // Exact message matches are checked first and win over the error number.
            if (ex.Message == "INVALID_DATE_RANGE") return Resources.InvalidDateRange;
            if (ex.Message == "ALREADY_ACTIVE_SYNC_WINDOW") return Resources.AlreadyActiveSyncWindow;
            EnumSqlErrors err = EnumSqlErrors.Unknow;
            // TryParse also accepts numeric strings that match no named member, so every number
            // other than TimeOutExpired's falls through to the raw SQL message.
            Enum.TryParse(ex.Number.ToString(), out err);
            switch (err)
            {
                case EnumSqlErrors.TimeOutExpired: return Resources.TimeoutMessage;
            }
            return ex.Message;
        }
    }
}
