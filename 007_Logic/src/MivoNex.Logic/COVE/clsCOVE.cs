/*
 * Runs two stored procedures against the connection string passed in and returns their results as
 * DataSets through DataSetHelper. Both methods are static, so no instance is needed to call them,
 * and any failure from the helper is rethrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace MELTEMEX.SupplyTrack.Classes
{
    public class clsCOVE
    {
        public clsCOVE()
        {

        }

        public static System.Data.DataSet ConsultarAcuseCOVE(string CNet, int IdFactura, int IdCompania)
        {
            try
            {
                SqlParameter[] sqlPmtrs = new SqlParameter[2];

                sqlPmtrs[0] = new SqlParameter("@IdFactura", IdFactura);
                sqlPmtrs[1] = new SqlParameter("@IdCompania", IdCompania);

                // The procedure name is prefixed with the dbo schema, and the invoice and company
                // ids are passed as named parameters.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo." + ("ConsultarAcuseCOVE"), sqlPmtrs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static System.Data.DataSet ConsultarCOVEInfo(string CNet, int IdFactura)
        {
            try
            {
                SqlParameter[] sqlPmtrs = new SqlParameter[1];

                sqlPmtrs[0] = new SqlParameter("@IdFactura", IdFactura);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo." + ("ConsultarCOVEInfo"), sqlPmtrs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
