/*
 * Business layer for MVPrecioPagado payment records tied to an MVInformacionCove id. Select,
 * insert and delete go through one DAL instance held in a field. These methods log failures
 * through ErrorLogBLL with the login and return a fallback: null, 0 or nothing.
 * getPrecioPagadoByIdMVInformacionCove instead runs its own parameterized SQL and rethrows any
 * error.
 */
using System;
using System.Collections.Generic;
using DAL = SupplyTrack.DAL;
using Objs = SupplyTrack.Objects;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class MVPrecioPagadoBLL : GenericBLL<Objs.MVPrecioPagado, DAL.MVPrecioPagadoDAL, int, Objs.MVPrecioPagado>
    {
        private DAL.MVPrecioPagadoDAL objMVPrecioPagadoDAL = new DAL.MVPrecioPagadoDAL();

        public MVPrecioPagadoBLL(Objs.LoginInfo li)
            : base(li)
        { }

        public Objs.MVPrecioPagado SelectMVPrecioPagadoById(int IdMVPrecioPagado)
        {
            try
            {
                return objMVPrecioPagadoDAL.SelectMVPrecioPagadoById(IdMVPrecioPagado);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                // A caller cannot tell this null apart from a DAL that found no row, so every
                // caller must null-check.
                return null;
            }
        }

        public IList<Objs.MVPrecioPagado> SelectMVPrecioPagadoByIdMVInformacionCove(int IdMVInformacionCove)
        {
            try
            {
                return objMVPrecioPagadoDAL.SelectMVPrecioPagadoByIdMVInformacionCove(IdMVInformacionCove);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                // On failure the result is null rather than an empty list.
                return null;
            }
        }

        public int InsertMVPrecioPagado(Objs.MVPrecioPagado obj)
        {
            try
            {
                // Convert.ToInt32 turns whatever numeric id the DAL returns into an int, so 42m
                // becomes 42. A value beyond int range throws an OverflowException, which the
                // catch below logs before returning 0.
                int result = Convert.ToInt32(objMVPrecioPagadoDAL.InsertMVPrecioPagado(obj));

                return result;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return 0;
            }
        }

        public DataSet getPrecioPagadoByIdMVInformacionCove(int IdMVInformacionCove, string culture)
        {
            // Both values are bound as SQL parameters rather than placed in the query text. The
            // culture parameter is VarChar with no explicit size.
            SqlParameter[] parameters = { new SqlParameter("@IdMVInformacionCove", SqlDbType.Int)  
                                          ,new SqlParameter("@Culture", SqlDbType.VarChar)   };

            parameters[0].Value = IdMVInformacionCove;
            parameters[1].Value = culture;

            try
            {
                // Payment type text comes from the language row when its Culture equals @Culture,
                // otherwise from TP.DescripcionDefault. Currency text is StringVar2 of the
                // GT_Catalogos row whose id is the payment's IdTipoMoneda. Rows are filtered by
                // the given cove id and culture.
                string query = ("SELECT " + 
					                "P.IdMVPrecioPagado, "+
					                "P.FechaPago, "+
					                "P.Total, "+
					                "(CASE WHEN TL.Culture = @Culture THEN TL.Descripcion " +
					                "ELSE  TP.DescripcionDefault " +
					                "END) AS TipoPago, "+
					                "P.Especifique, "+
                                    "TM.StringVar2 AS TipoMoneda, "+
                                    "P.TipoCambio "+
				                "FROM ST_MVPrecioPagado P "+
				                "INNER JOIN ST_MVTipoPago TP ON P.IdTipoPago = TP.IdMVTipoPago " +
                                "LEFT JOIN ST_MVTipoPagoLng TL ON TP.IdMVTipoPago = TL.IdMVTipoPago " +
                                "LEFT JOIN GT_Catalogos AS TM ON TM.IdCatalogo = P.IdTipoMoneda "+
                                "WHERE P.IdMVInformacionCove = @IdMVInformacionCove AND TL.Culture = @Culture");

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, query, parameters);                            
                    
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteMVPrecioPagadoById(int IdMVPrecioPagado)
        {
            try
            {
                objMVPrecioPagadoDAL.DeleteMVPrecioPagadoById(IdMVPrecioPagado);
            }
            catch (Exception ex)
            {
                // Delete failures are logged and swallowed, so the caller is not told that the row
                // may remain.
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }
    }
}
