/*
 * Runs stored procedures that produce the tables for the A24 export, one table per method. Every
 * method copies some of the company, start date, end date and culture from the A24Export argument
 * into SqlParameters and runs a named procedure through DataSetHelper.ExecuteDataset with
 * ApplicationSettings.ConnectionString. It returns the lone result table, or null. The methods
 * share no state and can be called in any order. The first five use the Spanish parameter names
 * @Company, @FechaInicio, @FechaFinal and @Cultura, while the last three use @IdCompany,
 * @StartDate, @EndDate and @Culture.
 */
namespace SupplyTrack.DAL
{
    using System.Data;
    using System.Data.SqlClient;

    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using IBatisNet.DataMapper;

    /// <summary>
    /// None of these methods uses the inherited iBATIS mapper. Each one goes straight to ADO.NET
    /// through DataSetHelper.
    /// </summary>
    public class A24ExportDAL : GenericDAL<A24Export, int, A24Export>
    {
        public A24ExportDAL()
        { }


        /// <summary>
        /// Sends no culture, so any language-dependent text in ST_EncabezadoPedimentoA24 cannot
        /// follow the caller's culture.
        /// </summary>
        public DataTable GetGALDARIOHeader(A24Export objParam)
        {
            // The array size must equal the number of assignments below. A larger size would leave
            // null entries in the parameter list.
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@Company", objParam.IdCompany);
            parameters[1] = new SqlParameter("@FechaInicio", objParam.StartDate);
            parameters[2] = new SqlParameter("@FechaFinal", objParam.EndDate);

            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_EncabezadoPedimentoA24", parameters);

            // Requires exactly one result set. A procedure that returns nothing, or two result
            // sets, makes the method return null rather than the first table, so callers must
            // check for null.
            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Same date and company filter as the header query, plus the culture, for invoice header
        /// rows.
        /// </summary>
        public DataTable GetInvoiceHeader(A24Export objParam)
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@Company", objParam.IdCompany);
            parameters[1] = new SqlParameter("@FechaInicio", objParam.StartDate);
            parameters[2] = new SqlParameter("@FechaFinal", objParam.EndDate);
            parameters[3] = new SqlParameter("@Cultura", objParam.Culture);

            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_EncabezadoFacturaA24", parameters);

            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Takes the same four parameters as GetInvoiceHeader but calls the detail procedure.
        /// </summary>
        public DataTable GetInvoiceDetail(A24Export objParam)
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@Company", objParam.IdCompany);
            parameters[1] = new SqlParameter("@FechaInicio", objParam.StartDate);
            parameters[2] = new SqlParameter("@FechaFinal", objParam.EndDate);
            parameters[3] = new SqlParameter("@Cultura", objParam.Culture);

            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_DetalleFacturaA24", parameters);

            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Three parameters only, without the culture, like GetGALDARIOHeader.
        /// </summary>
        public DataTable GetPartidas(A24Export objParam)
        {
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@Company", objParam.IdCompany);
            parameters[1] = new SqlParameter("@FechaInicio", objParam.StartDate);
            parameters[2] = new SqlParameter("@FechaFinal", objParam.EndDate);

            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_PartidasA24", parameters);

            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }
        }

        public DataTable GetPedimentoDetails(A24Export objParam)
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@Company", objParam.IdCompany);
            parameters[1] = new SqlParameter("@FechaInicio", objParam.StartDate);
            parameters[2] = new SqlParameter("@FechaFinal", objParam.EndDate);
            parameters[3] = new SqlParameter("@Cultura", objParam.Culture);

            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_DetallePedimentoA24", parameters);

            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Has no date range. Only the company and the culture reach ST_MaterialesA24, so StartDate
        /// and EndDate on the argument are ignored here.
        /// </summary>
        public DataTable GetMaterials(A24Export objParam)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            // The parameter names here differ from the methods above. They must match the names
            // that ST_MaterialesA24 declares.
            parameters[0] = new SqlParameter("@IdCompany", objParam.IdCompany);
            parameters[1] = new SqlParameter("@Culture", objParam.Culture);
            
            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_MaterialesA24", parameters);

            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses English parameter names with all four values for ST_CTM_A24.
        /// </summary>
        public DataTable GetCTMHeader(A24Export objParam)
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@IdCompany", objParam.IdCompany);
            parameters[1] = new SqlParameter("@StartDate", objParam.StartDate);
            parameters[2] = new SqlParameter("@EndDate", objParam.EndDate);
            parameters[3] = new SqlParameter("@Culture", objParam.Culture);

            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_CTM_A24", parameters);

            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Same as GetCTMHeader but without the culture, for the detail procedure.
        /// </summary>
        public DataTable GetCTMDetails(A24Export objParam)
        {
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@IdCompany", objParam.IdCompany);
            parameters[1] = new SqlParameter("@StartDate", objParam.StartDate);
            parameters[2] = new SqlParameter("@EndDate", objParam.EndDate);

            DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_CTM_Detail_A24", parameters);

            if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];

            }
            else
            {
                return null;
            }
        }

    }
}
