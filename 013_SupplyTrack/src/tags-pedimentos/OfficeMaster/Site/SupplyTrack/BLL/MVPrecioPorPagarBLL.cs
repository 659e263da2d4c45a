/*
 * Handles payment-price records of a COVE value declaration, stored in ST_MVPrecioPorPagar and
 * keyed by IdMVInformacionCove. Select, insert and delete go through one DAL instance held by the
 * class. On failure they log the exception through ErrorLogBLL with the current login and return
 * null, 0 or nothing, so callers must check results. getPrecioPorPagarByIdMVInformacionCove
 * instead runs its own SQL through DataSetHelper and lets exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class MVPrecioPorPagarBLL : GenericBLL<MVPrecioPorPagar, MVPrecioPorPagarDAL, int, MVPrecioPorPagar>
    {
        /// <summary>
        /// Shared by the select, insert and delete methods; the DataSet query does not use it.
        /// </summary>
        private MVPrecioPorPagarDAL objMVPrecioPorPagarDAL = new MVPrecioPorPagarDAL();

        public MVPrecioPorPagarBLL(LoginInfo li)
            : base(li)
        { }

        /// <summary>
        /// Selecciona un objecto MVPrecioPorPagarByIdMVInformacionCove.
        /// </summary>
        /// <returns>Objeto de tipo MVPrecioPorPagar</returns>
        public IList<MVPrecioPorPagar> SelectMVPrecioPorPagarByIdMVInformacionCove(int IdMVInformacionCove)
        {
            try
            {
                return objMVPrecioPorPagarDAL.SelectMVPrecioPorPagarByIdMVInformacionCove(IdMVInformacionCove);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so null means either a failure or
                // whatever the DAL returns for no rows.
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Inserta un registro en ST_MVPrecioPorPagar.
        /// </summary>
        /// <param name="obj">Objeto de tipo MVPrecioPorPagar</param>
        /// <returns>Nuevo registro insertado</returns>
        public int InsertMVPrecioPorPagar(MVPrecioPorPagar obj)
        {
            // Stays 0 when the insert throws, so 0 signals a failed insert to the caller.
            int result = 0;
            
            try
            {
                // The DAL result is converted to int to give the new record's id.
                result = Convert.ToInt32(objMVPrecioPorPagarDAL.InsertMVPrecioPorPagar(obj));
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return result;
        }

        /// <summary>
        /// Obtiene el precio por pagar por su informacion COVE
        /// </summary>
        /// <param name="IdMVInformacionCove">Id de la información COVE</param>
        /// <param name="culture">Idioma en el que se mostraran los datos</param>
        public DataSet getPrecioPorPagarByIdMVInformacionCove(int IdMVInformacionCove, string culture)
        {
            SqlParameter[] objSqlParameters = new SqlParameter[2];
            objSqlParameters[0] = new SqlParameter("@IdMVInformacionCove", SqlDbType.Int);
            objSqlParameters[1] = new SqlParameter("@Culture", SqlDbType.VarChar);
            objSqlParameters[0].Value = IdMVInformacionCove;
            objSqlParameters[1].Value = culture;

            try
            {
                // The CASE chooses the localized payment type when its culture matches, else the
                // default text. The WHERE also requires TL.Culture to equal @Culture, so rows with
                // no translation in that culture are left out and the localized text is what
                // appears. TipoMoneda is null when no catalog row matches the currency id.
                string SqlString = @"SELECT 
									P.IdMVPrecioPorPagar,
									P.FechaPago,
									P.Total,
									CASE WHEN TL.Culture = @Culture THEN TL.Descripcion ELSE  TP.DescripcionDefault END AS TipoPago,
									P.SituacionNoFechaPago,
									P.Especifique,
                                    TM.StringVar2 AS TipoMoneda,
                                    P.TipoCambio 
									FROM ST_MVPrecioPorPagar P
									INNER JOIN ST_MVTipoPago TP ON P.IdTipoPago = TP.IdMVTipoPago
									LEFT JOIN ST_MVTipoPagoLng TL ON TP.IdMVTipoPago = TL.IdMVTipoPago
                                     LEFT JOIN GT_Catalogos AS TM ON TM.IdCatalogo = P.IdTipoMoneda
									WHERE P.IdMVInformacionCove = @IdMVInformacionCove AND TL.Culture = @Culture";

                // Parameters are bound as @IdMVInformacionCove and @Culture rather than
                // concatenated into the SQL text.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, SqlString, objSqlParameters);
            }
            catch (Exception ex)
            {
                // No logging here; the caught exception is thrown again to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Selecciona un objecto MVPrecioPorPagarById.
        /// </summary>
        /// <returns>Objeto de tipo MVPrecioPorPagar</returns>
        public MVPrecioPorPagar SelectMVPrecioPorPagarById(int IdMVPrecioPorPagar)
        {
            try
            {
                return objMVPrecioPorPagarDAL.SelectMVPrecioPorPagarById(IdMVPrecioPorPagar);
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the other selects, so a failure returns null.
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Realiza una eliminacion de tipo fisica a un registro en ST_MVPrecioPorPagar.
        /// </summary>
        /// <param name="IdMVPrecioPorPagar">Id del precio por pagar</param>
        public void DeleteMVPrecioPorPagarById(int IdMVPrecioPorPagar)
        {
            try
            {
                objMVPrecioPorPagarDAL.DeleteMVPrecioPorPagarById(IdMVPrecioPorPagar);
            }
            catch (Exception ex)
            {
                // A failed delete is only logged; the caller gets no signal that the row still
                // exists.
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }
    }
}
