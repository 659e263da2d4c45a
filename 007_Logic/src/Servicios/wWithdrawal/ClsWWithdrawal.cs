/*
 * Runs the stored procedure ST_ConsultarDatosImpresionWWithdrawal over the given connection
 * string, passing the withdrawal id and culture, and returns the DataSet it produces with its
 * tables renamed for printing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsWWithdrawal
    {
        public static DataSet ConsultarDatosImpresionWWithdrawal(string cNet, int idWWithdrawal, string culture)
        {
            try
            {
                SqlParameter[] p = new SqlParameter[2];
                p[0] = new SqlParameter("@IdWWithdrawal", idWWithdrawal);
                p[1] = new SqlParameter("@culture", culture);
                DataSet ds = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionWWithdrawal", p);
                
                // Names are assigned by position, so the procedure must return at least three
                // result sets in this order. Reordering them would mislabel the tables, and fewer
                // than three throws.
                ds.Tables[0].TableName = "Ubicacion";
                ds.Tables[1].TableName = "Encabezado";
                ds.Tables[2].TableName = "Detalles";
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
