/*
 * Feeds the operations analysis dashboards. Two methods call stored procedures directly through
 * SqlHelper, using a connection string the caller passes in, and one queries suppliers through the
 * iBatis mapper. The two dashboard calls build the same five parameters from an OperationsAnalysis
 * object (company, date range, supplier and culture). One returns only the first result table,
 * while the other returns the whole DataSet. The constructor sets no statement names.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using Microsoft.ApplicationBlocks.Data;
using System.Data;

namespace SupplyTrack.DAL
{
    public class OperationsAnalysisDAL:GenericDAL<OperationsAnalysis, int, OperationsAnalysisFinder>
    {
        public OperationsAnalysisDAL()
            : base()
        {
           
        }

        public DataTable ST_GetOperations(String CNet, OperationsAnalysis param)
        {

            DataSet DS = new DataSet();
            // The stored procedure binds these parameters by name, so the names and types must
            // stay as written.
            SqlParameter[] arrParam = new SqlParameter[5];
            arrParam[0] = new SqlParameter("@idcompany", SqlDbType.Int);
            arrParam[1] = new SqlParameter("@dateini", SqlDbType.DateTime);
            arrParam[2] = new SqlParameter("@dateend", SqlDbType.DateTime);
            arrParam[3] = new SqlParameter("@idsupplier", SqlDbType.Int);
            arrParam[4] = new SqlParameter("@culture", SqlDbType.VarChar);

            arrParam[0].Value = param.IdCompany;
            arrParam[1].Value = param.DateIni;
            arrParam[2].Value = param.DateEnd;
            arrParam[3].Value = param.IdSupplier;
            arrParam[4].Value = param.Culture;
            // An IdSupplier of 0 is sent as null rather than zero. Any other id, such as 17, is
            // passed unchanged.
            if (param.IdSupplier == 0)
                arrParam[3].Value = null;

            
            /* get all data */
            DS = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                                            "ST_GetOperationsDashboard", arrParam);
            // Only the first result table is handed back. If the procedure yields no tables, the
            // caller gets an empty DataTable instead of an index error.
            if (DS.Tables.Count > 0)
            {
               return DS.Tables[0];
            }
            else
            {
               return new DataTable();
            }         
        }

        public DataSet ST_GetExceptions(String CNet, OperationsAnalysis param)
        {
            SqlParameter[] arrParam = new SqlParameter[5];
            arrParam[0] = new SqlParameter("@idcompany", SqlDbType.Int);
            arrParam[1] = new SqlParameter("@dateini", SqlDbType.DateTime);
            arrParam[2] = new SqlParameter("@dateend", SqlDbType.DateTime);
            arrParam[3] = new SqlParameter("@idsupplier", SqlDbType.Int);
            arrParam[4] = new SqlParameter("@culture", SqlDbType.VarChar);

            arrParam[0].Value = param.IdCompany;
            arrParam[1].Value = param.DateIni;
            arrParam[2].Value = param.DateEnd;
            arrParam[3].Value = param.IdSupplier;
            arrParam[4].Value = param.Culture;
            // Same zero-to-null rule for the supplier as in ST_GetOperations.
            if (param.IdSupplier == 0)
                arrParam[3].Value = null;

            // Unlike ST_GetOperations, this returns the whole DataSet, so every table the
            // procedure produces reaches the caller and no empty-result check is made.
            return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
           "ST_GetExceptionsDashboard", arrParam);
        }


        public IList<SupplyTrack.Servicios.OpAnalysis.AnalyticsSupplier> SelectSuppliersByResponsibleAndCompany(SupplyTrack.Servicios.OpAnalysis.AnalyticsFilters filters)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The filters object is the statement's parameter, and each row is mapped to an
            // AnalyticsSupplier. The statement id is used exactly as written and must exist in the
            // map.
            return mapper.QueryForList<SupplyTrack.Servicios.OpAnalysis.AnalyticsSupplier>("SelectSuppliersByResponsibleAndCompa", filters);

        }


        
    }
}
