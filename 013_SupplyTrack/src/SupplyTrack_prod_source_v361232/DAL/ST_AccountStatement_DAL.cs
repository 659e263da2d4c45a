/*
 * Runs the dbo.ST_StatementCutoff stored procedure for one company, cutoff date and statement
 * name, and returns its result sets as a DataSet.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class AccountStatementDAL : GenericDAL<AccountStatement, int, AccountStatement>
    {
        public AccountStatementDAL() : base () { }

        public DataSet StatementCutoff(AccountStatement objParam)
        {
            // The parameter names must match those of the procedure. The values are read from
            // objParam without checks, so a null objParam throws here.
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@IdCompany", objParam.IdCompany);
            parameters[1] = new SqlParameter("@FechaCorte", objParam.FechaCorte);
            parameters[2] = new SqlParameter("@StatementName", objParam.StatementName);
           

            DataSet dsResultados = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_StatementCutoff", parameters);

            // Null comes back only when the helper itself returns null; a DataSet with no tables
            // is still returned.
            if (dsResultados != null && dsResultados.Tables != null)
            {
                return dsResultados;
            }

            return null;
        }
        
    }
}
