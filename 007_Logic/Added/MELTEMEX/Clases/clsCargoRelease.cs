// Written for the build: the cargo release data class of MELTEMEX.SupplyTrack.Clases that 013 calls (no first-commit file
// holds it). Each method runs the stored procedure its name names, as the sibling cls* classes do.
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsCargoRelease
    {
        public clsCargoRelease()
        {
        }

        /// <summary>Data of the cargo release print-out (report).</summary>
        public static DataSet ConsultarDatosImpresionCargoRelase(string cNet, int idCargoRelease, string culture)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionCargoRelease",
                new SqlParameter("@IdCargoRelease", idCargoRelease), new SqlParameter("@Culture", culture));
        }

        /// <summary>True when any of the cargo releases (comma-separated ids) goes by cross docking.</summary>
        public static bool DeterminaCargoReleaseCrossDocking(string cNet, string idsCargoRelease)
        {
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_DeterminaCargoReleaseCrossDocking",
                new SqlParameter("@IdsCargoRelease", idsCargoRelease));
            return o != null && o != DBNull.Value && Convert.ToBoolean(o);
        }
    }
}
