// Written for the build: the receipts-by-location data class of MELTEMEX.SupplyTrack.Clases that 013 calls (no
// first-commit file holds it). It runs the stored procedure its method names, as the sibling cls* classes do.
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsRecepcionUbicacion
    {
        public clsRecepcionUbicacion()
        {
        }

        /// <summary>Data of the sub-maquila report (parts received at a storehouse under an IMMEX program).</summary>
        public static DataSet ConsultarSubmaquilaReport(string cNet, int idParte, int idProveedor, int idAlmacen, string numeroIMMEX)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarSubmaquilaReport", clsPartes.P("@IdParte", idParte),
                clsPartes.P("@IdProveedor", idProveedor), clsPartes.P("@IdAlmacen", idAlmacen), clsPartes.P("@NumeroIMMEX", numeroIMMEX));
        }
    }
}
