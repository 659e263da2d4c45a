/*
 * Business-layer access to the ST_MVLog confirmation log, filtered by IdNManifestacionValor.
 * Select by id, delete and insert go through MVLogDAL and swallow failures after logging them with
 * ErrorLogBLL.InsertErrorLog and the login info. The three DataSet methods bypass the DAL and run
 * parameterised SQL text through DataSetHelper on ApplicationSettings.ConnectionString. They let
 * exceptions propagate to the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;


using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    [System.ComponentModel.DataObject]
    public class MVLogBLL : GenericBLL<SupplyTrack.Objects.MVLog, SupplyTrack.DAL.MVLogDAL, System.Int32, SupplyTrack.Objects.MVLog>
    {
        private SupplyTrack.DAL.MVLogDAL objMVLogDAL = new SupplyTrack.DAL.MVLogDAL();

        public MVLogBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// On failure the error is logged and null is returned, so a caller cannot tell a failed
        /// read from a null result of the DAL.
        /// </summary>
        public SupplyTrack.Objects.MVLog SelectMVLogById(int IdMVLog)
        {
            try
            {
                return objMVLogDAL.SelectMVLogById(IdMVLog);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// A failed delete is logged and swallowed, so the caller gets no sign that it failed.
        /// </summary>
        public void DeleteMVLogById(int IdMVLog)
           {
            try
            {
                objMVLogDAL.DeleteMVLogById(IdMVLog);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
             }
        }

        public DataSet SelectAllMVLog(int IdNManifestacionValor)
        {
            // The id is sent as a typed Int parameter, not joined into the SQL text.
            SqlParameter[] sqlParameters = { new SqlParameter("@IdNManifestacionValor", SqlDbType.Int) };
            sqlParameters[0].Value = IdNManifestacionValor;

            try
            {
                string Consulta = @"SELECT 
									ConfirmationUser,
									ConfirmationDate
									FROM ST_MVLog WHERE IdNManifestacionValor = @IdNManifestacionValor";

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, Consulta, sqlParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The inner join to GT_USERS drops any log row whose ConfirmationUser has no matching
        /// LOGIN. Rows come back highest IdMVLog first.
        /// </summary>
        public DataSet SelectAllMVLogWithName(int IdNManifestacionValor)
        {
            SqlParameter[] sqlParameters = { new SqlParameter("@IdNManifestacionValor", SqlDbType.Int) };
            sqlParameters[0].Value = IdNManifestacionValor;

            try
            {
                string Consulta = @"SELECT 
									U.UserName AS [Name],
									MV.ConfirmationDate AS [Date]								
									FROM ST_MVLog MV 
									INNER JOIN GT_USERS U ON U.LOGIN = MV.ConfirmationUser
									WHERE IdNManifestacionValor = @IdNManifestacionValor ORDER BY IdMVLog DESC";
                
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, Consulta, sqlParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void InsertMVLog(MVLog objMVLog)
        {
            try
            {
                 // Uses a local DAL, not the field. A failed insert is logged and not rethrown.
                 MVLogDAL objMVLogDAL = new MVLogDAL();
                 objMVLogDAL.InsertMVLog(objMVLog);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        public DataSet SelectTOPMVLog(int IdNManifestacionValor)
        {
            SqlParameter[] sqlParameters = { new SqlParameter("@IdNManifestacionValor", SqlDbType.Int) };
            sqlParameters[0].Value = IdNManifestacionValor;

            try
            {
                // TOP 1 with ORDER BY IdMVLog DESC keeps only the row with the highest id: ids 3,
                // 7 and 5 give the row for 7. With no match, the result table has no rows.
                string Consulta = @"SELECT 
									TOP 1 U.UserName AS [Name],
									MV.ConfirmationDate AS [Date]
									FROM ST_MVLog MV 
									INNER JOIN GT_USERS U ON U.LOGIN = MV.ConfirmationUser
									WHERE IdNManifestacionValor = @IdNManifestacionValor ORDER BY IdMVLog DESC ";

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, Consulta, sqlParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
