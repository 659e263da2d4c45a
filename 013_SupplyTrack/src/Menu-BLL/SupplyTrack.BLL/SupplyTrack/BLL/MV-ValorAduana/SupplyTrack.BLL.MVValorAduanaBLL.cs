/*
 * Business access to MVValorAduana records. Most methods forward to one MVValorAduanaDAL held per
 * instance, and six of them catch any exception, log it through ErrorLogBLL with the inherited
 * login info and return null, -1 or nothing. The totals, existence and update-procedure methods
 * call the database directly through DataSetHelper with a typed int parameter and let exceptions
 * escape. UpdateInsertMVValorAduanaByIdNManifestacionValor uses the existence count to choose
 * between the DAL's update and its insert.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Esta clase MVValorAduana-BLL tiene la implementación de su clase
    /// </summary>
    public class MVValorAduanaBLL : GenericBLL<MVValorAduana, MVValorAduanaDAL, System.Int32, MVValorAduana>
    {
        /// <summary>
        /// Created with each BLL instance and shared by all of its DAL-based methods.
        /// </summary>
        private MVValorAduanaDAL objMVValorAduanaDAL = new MVValorAduanaDAL();

        public MVValorAduanaBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// On failure the exception is logged and not rethrown, so a null result may stand for an
        /// error.
        /// </summary>
        public MVValorAduana SelectMVValorAduanaById(Int32 IdMVValorAduana)
        {
            try
            {
                return objMVValorAduanaDAL.SelectMVValorAduanaById(IdMVValorAduana);
            }
            catch (Exception exp)
            {
                ErrorLogBLL.InsertErrorLog(exp, li);
                return null;
            }
        }

        public MVValorAduana SelectMVValorAduanaByIdNManifestacionValor(Int32 IdNManifestacionValor)
        {
            try
            {
                return objMVValorAduanaDAL.SelectMVValorAduanaByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception exp)
            {
                ErrorLogBLL.InsertErrorLog(exp, li);
                return null;
            }
        }
        /// <summary>
        /// Este metodo devuelve los datos del objeto ST_MVValorAduana dadp un idNmanifestacionvalor,
        ///en esta versión, los totales de los campos que muestra el reporte de Valor de la Factura Factura
        ///ya no se multiplican por el tipo de cambio.
        /// </summary>
        /// <param name="IdNManifestacionValor"></param>
        /// <returns></returns>
        public MVValorAduana SelectMVValorAduanaByIdNManifestacionValorClean(Int32 IdNManifestacionValor)
        {
            try
            {
                return objMVValorAduanaDAL.SelectMVValorAduanaByIdNManifestacionValorClean(IdNManifestacionValor);
            }
            catch (Exception exp)
            {
                ErrorLogBLL.InsertErrorLog(exp, li);
                return null;
            }
        }

        public DataSet SelectTotalsByIdNManifestacionValor(Int32 IdNManifestacionValor)
        {
            // The id goes into a typed SqlParameter instead of being joined into SQL text; the
            // existence and update-procedure methods below do the same.
            SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@IdNManifestacionValor", SqlDbType.Int) };
            sqlParams[0].Value = IdNManifestacionValor;
            try
            {
                String strSQL = @"DECLARE @TipoCambio AS DECIMAL(16,3) = (SELECT ROUND(ISNULL(TipoCambioP,1), 3, 1) FROM ST_NManifestacionValor WHERE IdNManifestacionValor= @IdNManifestacionValor)
                                    SELECT 
                                     IdMVValorAduana	
                                    ,IdNManifestacionValor	
                                    ,CAST(ROUND(totalPrecioPagado * @TipoCambio, 3, 1) AS DECIMAL(18,3)) AS totalPrecioPagado
                                    ,CAST(ROUND(totalPrecioPorPagar * @TipoCambio, 3, 1) AS DECIMAL(18,3)) AS totalPrecioPorPagar
                                    ,CAST(ROUND(totalIncrementables * @TipoCambio, 3, 1) AS DECIMAL(18,3)) AS totalIncrementables
                                    ,CAST(ROUND(totalDecrementables * @TipoCambio, 3, 1) AS DECIMAL(18,3)) AS totalDecrementables
                                    ,CAST(ROUND(totalValorAduana * @TipoCambio, 3, 1) AS DECIMAL(18,3)) AS totalValorAduana
                                    ,CreatedDateML	
                                    ,ModifiedDateML
                                    FROM ST_MVValorAduana 
                                    WHERE IdNManifestacionValor = @IdNManifestacionValor";

                // Runs the stored procedure with the single id parameter and returns its whole
                // DataSet; any exception goes back to the caller instead of being logged.
                DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_SelectTotalsByIdNManifestacionValor", sqlParams); // strSQL as a procedure (db/modules/04-customs.sql)
                return ds;
            }
            catch (Exception exp)
            {
                throw exp;
            }

        }

        /// <summary>
        /// A failed delete is only logged, so the caller gets no sign that nothing was removed.
        /// </summary>
        public void DeleteMVValorAduanaById(Int32 IdMVValorAduana)
        {
            try
            {
                objMVValorAduanaDAL.DeleteMVValorAduanaById(IdMVValorAduana);
            }
            catch (Exception exp)
            {
                ErrorLogBLL.InsertErrorLog(exp, li);
            }
        }

        public bool ExistsMVValorAduanaByIdNManifestacionValor(Int32 IdNManifestacionValor)
        {
            bool Exists = false;
            SqlParameter[] sqlParams = new SqlParameter[] {
                        new SqlParameter("@IdNManifestacionValor", SqlDbType.Int)
                    };
            sqlParams[0].Value = IdNManifestacionValor;
            try
            {
                // COUNT(*) comes back as an object and is converted through its text to int; any
                // count above zero, such as 1 or 3, means a record exists.
                Exists = Convert.ToInt32(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM ST_MVValorAduana WHERE IdNManifestacionValor = @IdNManifestacionValor", sqlParams).ToString()) > 0;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return Exists;
        }

        public DataSet GetValorAduanaTotalsByIdNManifestacionValor(Int32 IdNManifestacionValor)
        {
            SqlParameter[] sqlParams = new SqlParameter[] {
                        new SqlParameter("@IdNManifestacionValor", SqlDbType.Int)
                    };
            sqlParams[0].Value = IdNManifestacionValor;
            try
            {
                // Runs ST_UpdateMVValorAduana for the id and returns whatever result sets that
                // procedure produces.
                DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_UpdateMVValorAduana", sqlParams);
                return ds;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Exactly one branch runs: a count above zero updates the row by manifestation id,
        /// otherwise a new row is inserted. Nothing is caught here, so errors from the count or the
        /// DAL reach the caller, and the id returned by the insert is discarded.
        /// </summary>
        public void UpdateInsertMVValorAduanaByIdNManifestacionValor(MVValorAduana obj)
        {
            if (ExistsMVValorAduanaByIdNManifestacionValor(obj.IdNManifestacionValor))
            {
                objMVValorAduanaDAL.UpdateMVValorAduanaByIdNManifestacionValor(obj);
            }
            else
            {
                objMVValorAduanaDAL.InsertMVValorAduana(obj);
            }
        }

        /// <summary>
        /// Returns the new id, or -1 when the insert threw and the exception was logged.
        /// </summary>
        public Int32 InsertMVValorAduana(MVValorAduana obj)
        {
            try
            {
                return objMVValorAduanaDAL.InsertMVValorAduana(obj);
            }
            catch (Exception exp)
            {
                ErrorLogBLL.InsertErrorLog(exp, li);
                return -1;
            }
        }

        /// <summary>
        /// Calls the same DAL method as SelectMVValorAduanaByIdNManifestacionValor with the same
        /// logging, so the two give the same result.
        /// </summary>
        public MVValorAduana SelectObjMVValorAduanaByIdNManifestacionValor(Int32 IdNManifestacionValor)
        {
            try
            {
                return objMVValorAduanaDAL.SelectMVValorAduanaByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception exp)
            {
                ErrorLogBLL.InsertErrorLog(exp, li);
                return null;
            }
        }
    }
}
