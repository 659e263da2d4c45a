// Written for the build: the customs declarations (pedimentos) data class of MELTEMEX.SupplyTrack.Clases that 013 calls
// (no first-commit file holds it). Each method runs the stored procedure its name names, as the sibling cls* classes do.
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsPedimentos
    {
        public clsPedimentos()
        {
        }

        /// <summary>Applies the material-return rule to the declaration's items.</summary>
        public static void ApplyMaterialReturnRule(string cNet, int idPrepedimento)
        {
            SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "ST_ApplyMaterialReturnRule", new SqlParameter("@IdPrepedimento", idPrepedimento));
        }

        /// <summary>Data of the historic operations for the RK documents; the step says which result the page wants.</summary>
        public static DataSet GetDocumentsRKForHistoricOperations(string cNet, int step)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_GetDocumentsRKForHistoricOperations", new SqlParameter("@Step", step));
        }

        /// <summary>The remittances report, with the parameters the report page fills.</summary>
        public static DataSet GetRemesas(string cNet, SqlParameter[] parametros)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ReporteRemesas", parametros);
        }

        public static float ObtenerTasaTratados(string cNet, int idParte, string fraccion)
            => Tasa(cNet, "GT_ObtenerTasaTratados", new SqlParameter("@IdParte", idParte), new SqlParameter("@Fraccion", fraccion));

        public static float ObtenerTasaSector(string cNet, int idParte, string fraccion)
            => Tasa(cNet, "GT_ObtenerTasaSector", new SqlParameter("@IdParte", idParte), new SqlParameter("@Fraccion", fraccion));

        public static float ObtenerTasaIgiIge(string cNet, string fraccion, string tipoOperacion)
            => Tasa(cNet, "GT_ObtenerTasaIgiIge", new SqlParameter("@Fraccion", fraccion), new SqlParameter("@TipoOperacion", tipoOperacion));

        /// <summary>The rate the procedure returns; float.MinValue when there is none.</summary>
        static float Tasa(string cNet, string sp, params SqlParameter[] p)
        {
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, sp, p);
            return o == null || o == DBNull.Value ? float.MinValue : Convert.ToSingle(o);
        }
    }
}
