/*
 * Records and reads material group history. Inserts go through MaterialGroupHistoricDAL on the
 * shared mapper, while reads call the ST_GetMaterialGroupHistory stored procedure directly with
 * caller-built parameters and return the raw DataSet.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data;
namespace SupplyTrack.BLL
{
    public class MaterialGroupHistoricBLL : GenericBLL<MaterialGroupHistoric, MaterialGroupHistoricDAL, int, MaterialGroupHistoric>
    {
        public MaterialGroupHistoricBLL(LoginInfo info) : base(info) {}
        /// <summary>
        /// Inserts MaterialGroupHistory.
        /// </summary>
        /// <param name="param">MaterialGroupHistoric object</param>
        /// <returns>Inserted row</returns>
        public int InsertMaterialGroupHistory(MaterialGroupHistoric param)
        {
            try
            {
                // The DAL shares the BLL mapper, but no transaction is begun or committed here,
                // unlike the GLBatchJournalBLL methods.
                MaterialGroupHistoricDAL objDAL = new MaterialGroupHistoricDAL { Map = mapper };
                return objDAL.Insert(param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets MaterialGroupHistory.
        /// </summary>
        /// <param name="arrParameters">Array of parameters</param>
        /// <returns>DataSet with the history rows</returns>
        public DataSet GetMaterialGroupHistory(SqlParameter[] arrParameters)
        {
            try
            {
                // This query bypasses the mapper and DAL and uses the connection string from
                // ApplicationSettings; the caller's parameter array is passed through unchanged
                // and must match the procedure's parameters.
                DataSet dsResult = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,CommandType.StoredProcedure, "ST_GetMaterialGroupHistory", arrParameters);
                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
