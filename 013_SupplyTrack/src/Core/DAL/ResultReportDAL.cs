/*
 * Reads result reports in two ways: through the iBATIS mapper for a company list and a single
 * report, and through a direct stored-procedure call that returns a DataSet.
 */
using System.Data;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;


namespace SupplyTrack.DAL
{
    public class ResultReportDAL : GenericDAL<ResultReport, int, ResultReport>
    {
        public ResultReportDAL() : base()
        {

        }
        /// <summary>
        /// Lists the reports for one company id.
        /// </summary>
        public IList<ResultReport> SelectResultReport(int idCompany)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ResultReport>("SelectResultReport", idCompany);
        }

        public DataSet GetResultReport(int IdResultReport, string Culture)
        {
            DataSet ds = new DataSet();

            List<SqlParameter> lstParams = new List<SqlParameter>();
            lstParams.Add(new SqlParameter("@IdResultReport", IdResultReport));
            lstParams.Add(new SqlParameter("@Culture", Culture));


            // The DataSet created above is replaced by the one the helper returns.
            ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                CommandType.StoredProcedure, "ST_GetResultReport",
                                lstParams.ToArray());
            return ds;
        }

        public ResultReport SelectResultReportByIdReport(int IdReport)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ResultReport>("SelectResultReportByIdReport", IdReport);
        }
    }
}
