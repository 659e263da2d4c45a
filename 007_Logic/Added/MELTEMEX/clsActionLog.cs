// Written for the build: the action log (bitácora de acciones) that the MELTEMEX classes and 013 write to
// (no first-commit file holds it).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>Kinds of the logged actions, as the callers cast them to int.</summary>
    public enum ActionLogTypes
    {
        Creation = 1,
        Insert = 1,
        Deletion = 2,
        Open = 3,
        Update = 4,
    }

    /// <summary>Action values of the older classes.</summary>
    public static class ACTIONVALUE
    {
        public const int INSERT = 1;
        public const int DELETE = 2;
    }

    public class clsActionLog
    {
        public enum LogAction
        {
            INS = 1,
            DEL = 2,
            UPD = 4,
        }

        /// <summary>Records who did the action (the session's login), what, and on which document.</summary>
        public static void Insert(string cNet, int idAction, string description, int idDocument)
        {
            string login = HttpContext.Current != null && HttpContext.Current.Session != null ? HttpContext.Current.Session["Login"] as string : null;
            SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "gt_sp_Insert_ActionLog",
                new SqlParameter("@login", (object)login ?? DBNull.Value),
                new SqlParameter("@idAction", idAction),
                new SqlParameter("@description", (object)description ?? DBNull.Value),
                new SqlParameter("@idDocument", idDocument));
        }
    }
}

// Namespaces that clsDestinos imports; what it uses from them is in MELTEMEX.SupplyTrack.Clases.
namespace MELTEMEX.Shared { }
namespace SupplyTrack.Objects.Logger { }
