// Written for the build: the letters of instructions (cartas de instrucciones) data class of MELTEMEX.SupplyTrack.Clases
// that 013 calls (no first-commit file holds it). Each method runs the stored procedure its name names.
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Static wrappers over the GT_ stored procedures for letters, their instructions, users and
    /// progress entries. Every argument goes through clsPartes.P, so int.MinValue, float.MinValue,
    /// double.MinValue, DateTime.MinValue and null reach the procedure as NULL. The shorter
    /// overloads below rely on that to leave a parameter unset.
    /// </summary>
    public class clsCartaInstrucciones
    {
        public clsCartaInstrucciones()
        {
        }

        /// <summary>
        /// Delegates to the internal clsPartes.P so both classes map the same no-value marks to
        /// DBNull. A change to that method changes every parameter sent from here.
        /// </summary>
        static SqlParameter P(string name, object value) => clsPartes.P(name, value);
        /// <summary>
        /// Returns the whole DataSet, so callers pick the table they need themselves.
        /// </summary>
        static DataSet Ds(string cNet, string sp, params SqlParameter[] p) => SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, sp, p);
        /// <summary>
        /// The rows-affected count from ExecuteNonQuery is dropped, so callers cannot tell from the
        /// return whether any row changed.
        /// </summary>
        static void Exec(string cNet, string sp, params SqlParameter[] p) => SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, sp, p);

        /// <summary>Saves the letter; returns its row (IdCartaInstrucciones, Numero).</summary>
        public static DataTable AplicarCartaInstrucciones(string cNet, int idCartaInstrucciones, int numero, string fechaHora, string tipo, string elaboro,
            int idCompania, int idUbicacion, bool activo)
        {
            // Reads Tables[0] of the result, so a procedure that selects no result set makes this
            // throw IndexOutOfRangeException rather than return null. fechaHora is sent as the
            // caller's text, unparsed.
            return Ds(cNet, "GT_AplicarCartaInstrucciones", P("@IdCartaInstrucciones", idCartaInstrucciones), P("@Numero", numero), P("@FechaHora", fechaHora),
                P("@Tipo", tipo), P("@Elaboro", elaboro), P("@IdCompania", idCompania), P("@IdUbicacion", idUbicacion), P("@Activo", activo)).Tables[0];
        }

        public static DataSet ConsultarCartaInstrucciones(string cNet, int idCartaInstrucciones, string culture)
            => Ds(cNet, "GT_ConsultarCartaInstrucciones", P("@IdCartaInstrucciones", idCartaInstrucciones), P("@Culture", culture));

        /// <summary>
        /// The dates go as strings and P leaves strings alone, so an empty fechaIni or fechaFin is
        /// sent as an empty string, not NULL. Only a null one becomes NULL.
        /// </summary>
        public static DataSet ConsultarInstrucciones(string cNet, int idCompania, string tipoEntidad, int idEntidad, int idUbicacion, string numero, string fechaIni,
            string fechaFin, string tipo, string estatus, string login, bool recibirInstrucciones, string culture)
        {
            return Ds(cNet, "GT_ConsultarInstrucciones", P("@IdCompania", idCompania), P("@TipoEntidad", tipoEntidad), P("@IdEntidad", idEntidad),
                P("@IdUbicacion", idUbicacion), P("@Numero", numero), P("@FechaIni", fechaIni), P("@FechaFin", fechaFin), P("@Tipo", tipo), P("@Estatus", estatus),
                P("@Login", login), P("@RecibirInstrucciones", recibirInstrucciones), P("@Culture", culture));
        }

        public static DataSet ConsultarInstruccionXId(string cNet, int idInstruccion, string culture)
            => Ds(cNet, "GT_ConsultarInstruccionXId", P("@IdInstruccion", idInstruccion), P("@Culture", culture));

        public static void ActualizaEstatusInstruccion(string cNet, int idInstruccion, string estatus)
            => Exec(cNet, "GT_ActualizaEstatusInstruccion", P("@IdInstruccion", idInstruccion), P("@Estatus", estatus));

        public static DataSet ConsultarDetalleCartaInstrucciones(string cNet, int idCartaInstrucciones)
            => Ds(cNet, "GT_ConsultarDetalleCartaInstrucciones", P("@IdCartaInstrucciones", idCartaInstrucciones));

        /// <summary>Updates the text of an instruction; returns its id.</summary>
        public static int AplicarDetalleCartaInstrucciones(string cNet, int idInstruccion, string instruccion)
            => AplicarDetalleCartaInstrucciones(cNet, idInstruccion, int.MinValue, instruccion, null);

        /// <summary>Saves an instruction of the letter with its status; returns the id the procedure gives back.</summary>
        public static int AplicarDetalleCartaInstrucciones(string cNet, int idInstruccion, int idCartaInstrucciones, string instruccion, string estatus)
        {
            // The two-argument overload passes int.MinValue and null here, so
            // @IdCartaInstrucciones and @Estatus reach the procedure as NULL in that case.
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarDetalleCartaInstrucciones", P("@IdInstruccion", idInstruccion),
                P("@IdCartaInstrucciones", idCartaInstrucciones), P("@Instruccion", instruccion), P("@Estatus", estatus));
            // When the procedure selects no row or a NULL, the caller's own idInstruccion comes
            // back (42 in gives 42 out). Otherwise the first column of the first row is converted
            // to int.
            return o == null || o == DBNull.Value ? idInstruccion : Convert.ToInt32(o);
        }

        /// <summary>Deletes the instructions whose ids are in the comma-separated list.</summary>
        public static void EliminarInstrucciones(string cNet, string idInstrucciones) => Exec(cNet, "GT_EliminarInstrucciones", P("@IdInstrucciones", idInstrucciones));

        public static void AplicarUsuariosXCartaInstrucciones(string cNet, int idCartaInstrucciones, string login)
            => Exec(cNet, "GT_AplicarUsuariosXCartaInstrucciones", P("@IdCartaInstrucciones", idCartaInstrucciones), P("@Login", login));

        public static void EliminarUsuariosXCartaInstrucciones(string cNet, int idCartaInstrucciones)
            => Exec(cNet, "GT_EliminarUsuariosXCartaInstrucciones", P("@IdCartaInstrucciones", idCartaInstrucciones));

        public static DataSet ConsultarAvancesXInstruccion(string cNet, int idInstruccion, string culture)
            => Ds(cNet, "GT_ConsultarAvancesXInstruccion", P("@IdInstruccion", idInstruccion), P("@Culture", culture));

        /// <summary>New progress entry of an instruction.</summary>
        public static void AplicarAvancesXInstruccion(string cNet, int idAvance, int idInstruccion, string fecha, string login, int avance, string nota,
            string tipoReferencia, int idReferencia)
        {
            // The edit overload below sends int.MinValue for idInstruccion and null for login, so
            // the procedure receives NULL @IdInstruccion and @Login. In that case only idAvance,
            // fecha, avance, nota and the reference arguments carry values.
            Exec(cNet, "GT_AplicarAvancesXInstruccion", P("@IdAvance", idAvance), P("@IdInstruccion", idInstruccion), P("@Fecha", fecha), P("@Login", login),
                P("@Avance", avance), P("@Nota", nota), P("@TipoReferencia", tipoReferencia), P("@IdReferencia", idReferencia));
        }

        /// <summary>Edit of an existing progress entry.</summary>
        public static void AplicarAvancesXInstruccion(string cNet, int idAvance, string fecha, int avance, string nota, string tipoReferencia, int idReferencia)
            => AplicarAvancesXInstruccion(cNet, idAvance, int.MinValue, fecha, null, avance, nota, tipoReferencia, idReferencia);

        /// <summary>Deletes the progress entries whose ids are in the comma-separated list.</summary>
        public static void EliminarAvancesXInstruccion(string cNet, int idInstruccion, string idAvances)
            => Exec(cNet, "GT_EliminarAvancesXInstruccion", P("@IdInstruccion", idInstruccion), P("@IdAvances", idAvances));

        /// <summary>Finds the id of the referenced document (by type and number).</summary>
        public static DataSet ConsultarIDReferencia(string cNet, string tipoReferencia, string referencia, string culture)
            => Ds(cNet, "GT_ConsultarIDReferencia", P("@TipoReferencia", tipoReferencia), P("@Referencia", referencia), P("@Culture", culture));
    }
}
