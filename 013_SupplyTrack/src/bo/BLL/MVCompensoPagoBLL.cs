/*
 * Stores, reads and deletes MVCompensoPago rows tied to an MVInformacionCove record, mostly
 * through one DAL instance held in a field. The DAL-backed methods log failures with ErrorLogBLL
 * and then return 0, null or nothing instead of throwing. getCompensoPagoByIdMVInformacionCove
 * runs its own parameterized SQL and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class MVCompensoPagoBLL : GenericBLL<MVCompensoPago, MVCompensoPagoDAL, int, MVCompensoPago>
    {
        /// <summary>
        /// Single DAL instance created with the BLL and used by the insert, select and delete
        /// methods.
        /// </summary>
        MVCompensoPagoDAL objMVCompensoPagoDAL = new MVCompensoPagoDAL();

        public MVCompensoPagoBLL(LoginInfo li)
            : base(li)
        {

        }


        #region Métodos generados

        public int InsertMVCompensoPago(MVCompensoPago obj)
        {
            int res = 0;
            try
            {
                // The DAL result goes through Convert.ToInt32. On any failure the error is logged
                // and res keeps 0, so a caller sees 0 when the insert failed.
                res = Convert.ToInt32(objMVCompensoPagoDAL.InsertMVCompensoPago(obj));
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }           
            return res;
        }

        public IList<MVCompensoPago> SelectMVCompensoPagoByIdMVInformacionCove(int IdMVInformacionCove)
        {
            try
            {
                return objMVCompensoPagoDAL.SelectMVCompensoPagoByIdMVInformacionCove(IdMVInformacionCove);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                // null here means the query threw and the error was logged.
                return null;
            }
        }

        public MVCompensoPago SelectMVCompensoPagoById(int IdMVCompensoPago)
        {
            try
            {
                return objMVCompensoPagoDAL.SelectMVCompensoPagoById(IdMVCompensoPago);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }        

        #endregion

        #region Métodos personalizados

        public DataSet getCompensoPagoByIdMVInformacionCove(int IdMVInformacionCove, string culture)
        {
            SqlParameter[] _params = new SqlParameter[2];
            _params[0] = new SqlParameter("@IdMVInformacionCove", SqlDbType.Int);
            _params[1] = new SqlParameter("@Culture", SqlDbType.VarChar);
            _params[0].Value = IdMVInformacionCove;
            _params[1].Value = culture;

            try
            {
                // The pay type text comes from the ST_MVTipoPagoLng row for @Culture, with
                // DescripcionDefault in the CASE as the other branch. The WHERE clause keeps only
                // rows whose TL.Culture equals @Culture.
                string Query = @"SELECT 
									P.IdMVCompensoPago,
									P.Fecha,
									P.Motivo,
									P.PrestacionMercancia,
									(CASE WHEN TL.Culture = @Culture THEN TL.Descripcion
												ELSE  TP.DescripcionDefault
												END) AS TipoPago,
									P.Especifique 
									FROM ST_MVCompensoPago P
									INNER JOIN ST_MVTipoPago TP ON P.IdTipoPago = TP.IdMVTipoPago
									LEFT JOIN ST_MVTipoPagoLng TL ON TP.IdMVTipoPago = TL.IdMVTipoPago
									WHERE P.IdMVInformacionCove = @IdMVInformacionCove AND TL.Culture = @Culture";

                // Runs on ApplicationSettings.ConnectionString, outside the DAL and its session,
                // and returns one DataSet with the result table.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, Query, _params);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void DeleteMVCompensoPagoById(int IdMVCompensoPago)
        {
            try
            {
                // Failures are logged and swallowed, so a failed delete returns normally.
                objMVCompensoPagoDAL.DeleteMVCompensoPagoById(IdMVCompensoPago);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        #endregion

    }
}
