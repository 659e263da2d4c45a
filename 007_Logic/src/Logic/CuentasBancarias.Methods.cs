/*
 * Wraps the bank-account stored procedures and one scalar SQL function behind static methods, each
 * of which builds a SqlParameter array, runs it through SqlHelper on the connection string passed
 * as CNet, and returns a DataSet, a new id or nothing. Optional filters use sentinel values
 * (int.MinValue, -1, 0 or an empty string); a parameter matched to its sentinel keeps no Value, so
 * ADO.NET omits it and the procedure's own default applies. The write methods (Aplicar,
 * AplicarAutorizacion, AplicarMovimiento and the two Eliminar methods) call clsActionLog.Insert
 * after the database call succeeds. No state is shared between calls, so the methods can be called
 * in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

using SupplyTrack.Exceptions;

namespace MELTEMEX.SupplyTrack.Clases
{
	/// <summary>
	/// Stateless holder of static data-access methods; the public constructor keeps no fields, so
	/// creating an instance adds nothing.
	/// </summary>
	public class clsCuentasBancarias
	{
        public clsCuentasBancarias(){}


        /// <summary>
        /// Returns the account balance for today by running the scalar function through a Text
        /// command rather than a stored procedure. The result is converted to a string and then
        /// parsed as a decimal. If the function yields NULL, ExecuteScalar returns DBNull, its
        /// string is empty, and decimal.Parse throws FormatException. The parse uses the current
        /// culture.
        /// </summary>
        public static decimal GetFinalBalance(string CNet, int idCuenta)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[2];
                paramArray[0] = new SqlParameter("@fechainicial", System.Data.SqlDbType.DateTime);
                paramArray[1] = new SqlParameter("@idCuenta", idCuenta);
                // Only the date part is sent: DateTime.Today has a midnight time, so every call on
                // the same day passes the same value.
                paramArray[0].Value = DateTime.Today;
                return decimal.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.Text, "select dbo.ST_GetFinalBalance(@idCuenta,@fechainicial)", paramArray).ToString()); 


            }
            catch (Exception ex)
            {
                // Every method in this class ends with a catch that rethrows, so any failure,
                // including a parse or conversion error, reaches the caller.
                throw ex;
            }
        }
        /// <summary>
        /// Searches accounts with ST_ConsultarCuentasBancarias in one of two modes. If idcuenta is
        /// set, only that key is sent and every other argument is ignored, including activo and
        /// culture. Otherwise each filter is sent only when it differs from its sentinel. Null
        /// strings are not allowed in that branch: calling Equals on a null sucursal, numeroCuenta,
        /// ABA or SWIFT throws NullReferenceException.
        /// </summary>
        public static DataSet Consultar(string CNet, int idEntidad, int idBanco, string sucursal, string numeroCuenta, string ABA, string SWIFT, bool activo, string culture,int idcuenta)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[9];
                paramArray[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@idBanco", SqlDbType.Int);
                paramArray[2] = new SqlParameter("@sucursal", SqlDbType.VarChar);
                paramArray[3] = new SqlParameter("@numeroCuenta", SqlDbType.VarChar);
                paramArray[4] = new SqlParameter("@ABA", SqlDbType.VarChar);
                paramArray[5] = new SqlParameter("@SWIFT", SqlDbType.VarChar);
                paramArray[6] = new SqlParameter("@activo", SqlDbType.Bit);
                paramArray[7] = new SqlParameter("@culture", SqlDbType.Char);
                paramArray[8] = new SqlParameter("@idcuenta", SqlDbType.Int);

                // int.MinValue is the sentinel for no specific account. Any other value, including
                // 0 or a negative number, selects the single-account mode.
                if (!idcuenta.Equals(int.MinValue))
                {
                    paramArray[8].Value = idcuenta;                    
                }
                else
                {
                
                    if (!idEntidad.Equals(Int32.MinValue)) paramArray[0].Value = idEntidad;
                    if (!idBanco.Equals(Int32.MinValue)) paramArray[1].Value = idBanco;
                    // The text filters become prefix patterns, for example sucursal "Centro" is
                    // sent as "Centro%", so the procedure can match any branch name that starts
                    // with it. An empty string sends nothing, so the procedure receives no pattern
                    // at all.
                    if (!sucursal.Equals(String.Empty)) paramArray[2].Value = sucursal + '%';
                    if (!numeroCuenta.Equals(String.Empty)) paramArray[3].Value = numeroCuenta + '%';
                    if (!ABA.Equals(String.Empty)) paramArray[4].Value = ABA + '%';
                    if (!SWIFT.Equals(String.Empty)) paramArray[5].Value = SWIFT + '%';
                    // activo and culture have no sentinel in this branch, so they are always sent
                    // when filtering by criteria.
                    paramArray[6].Value = activo;
                    paramArray[7].Value = culture;
                    
                }

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCuentasBancarias", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataSet Consultar(string CNet, int idEntidad, bool activo, string culture,double SaldoConsultar,string Moneda)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[5];
                paramArray[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
               
                paramArray[1] = new SqlParameter("@activo", SqlDbType.Bit);
                paramArray[2] = new SqlParameter("@culture", SqlDbType.Char);
                paramArray[3] = new SqlParameter("@SaldoMCero", SqlDbType.Float);
                paramArray[4] = new SqlParameter("@Moneda",SqlDbType.VarChar);
                // An idEntidad equal to int.MinValue leaves the entity filter to the procedure's
                // default.
                if (!idEntidad.Equals(Int32.MinValue)) paramArray[0].Value = idEntidad;
                paramArray[1].Value = activo;
                paramArray[2].Value = culture;
                paramArray[3].Value = SaldoConsultar;
                if (!Moneda.Equals(string.Empty)) paramArray[4].Value = Moneda;




                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCuentasBancarias", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The shortest search overload: an optional entity filter plus the always-sent activo flag
        /// and culture, all passed to ST_ConsultarCuentasBancarias.
        /// </summary>
        public static DataSet Consultar(string CNet, int idEntidad, bool activo, string culture)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[3];
                paramArray[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@activo", SqlDbType.Bit);
                paramArray[2] = new SqlParameter("@culture", SqlDbType.Char);


                if (!idEntidad.Equals(Int32.MinValue)) paramArray[0].Value = idEntidad;
                paramArray[1].Value = activo;
                paramArray[2].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCuentasBancarias", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Looks up accounts for a transfer between an origin entity and a destination entity. Each
        /// of the four ids is optional: int.MinValue leaves that parameter unset, so any
        /// combination of the four can be sent, including none at all.
        /// </summary>
        public static DataSet ConsultarCuentaXEntidadDestino(string CNet, int IdEntidadOrigen, int IdEntidadDestino, int IdCuentaOrigen, int IdCuentaDestino)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[4];
                paramArray[0] = new SqlParameter("@IdEntidadOrigen", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@IdEntidadDestino", SqlDbType.Int);
                paramArray[2] = new SqlParameter("@IdCuentaOrigen", SqlDbType.Int);
                paramArray[3] = new SqlParameter("@IdCuentaDestino", SqlDbType.Int);

                if (!IdEntidadOrigen.Equals(int.MinValue)) paramArray[0].Value = IdEntidadOrigen;
                if (!IdEntidadDestino.Equals(int.MinValue)) paramArray[1].Value = IdEntidadDestino;
                if (!IdCuentaOrigen.Equals(int.MinValue)) paramArray[2].Value = IdCuentaOrigen;
                if (!IdCuentaDestino.Equals(int.MinValue)) paramArray[3].Value = IdCuentaDestino;


                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultaCuentaXEntidadDestino", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Inserts or updates an account through ST_AplicarCuentasBancarias and returns the id the
        /// procedure yields as a scalar. The sentinels are not uniform: idCuenta and idEntidad use
        /// int.MinValue, idBanco, idPais, idEstado, idCiudad and IdMoneda use -1, BalanceDay uses
        /// 0, and ResponsableCuenta and ClaveBanco use the empty string. The branch, address and
        /// contact strings plus activo and MinimumBalance are always sent. A null ResponsableCuenta
        /// or ClaveBanco throws NullReferenceException.
        /// </summary>
        public static int Aplicar(string CNet, int idCuenta, int idEntidad, int idBanco, string sucursal, string numeroCuenta, string ResponsableCuenta,
            string ABA, string SWIFT, string ejecutivo, string domicilio, int idPais, int idEstado, int idCiudad,
            string telefono, string fax, string email, bool activo, int IdMoneda, decimal MinimumBalance, int BalanceDay, string ClaveBanco, string PECE)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[22];
                paramArray[0] = new SqlParameter("@idCuenta", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@idEntidad", SqlDbType.Int);
                paramArray[2] = new SqlParameter("@idBanco", SqlDbType.Int);
                paramArray[3] = new SqlParameter("@sucursal", SqlDbType.VarChar);
                paramArray[4] = new SqlParameter("@numeroCuenta", SqlDbType.VarChar);
                paramArray[5] = new SqlParameter("@ABA", SqlDbType.VarChar);
                paramArray[6] = new SqlParameter("@SWIFT", SqlDbType.VarChar);
                paramArray[7] = new SqlParameter("@ejecutivo", SqlDbType.VarChar);
                paramArray[8] = new SqlParameter("@domicilio", SqlDbType.VarChar);
                paramArray[9] = new SqlParameter("@idPais", SqlDbType.Int);
                paramArray[10] = new SqlParameter("@idEstado", SqlDbType.Int);
                paramArray[11] = new SqlParameter("@idCiudad", SqlDbType.Int);
                paramArray[12] = new SqlParameter("@telefono", SqlDbType.VarChar);
                paramArray[13] = new SqlParameter("@fax", SqlDbType.VarChar);
                paramArray[14] = new SqlParameter("@email", SqlDbType.VarChar);
                paramArray[15] = new SqlParameter("@activo", SqlDbType.Bit);
                paramArray[16] = new SqlParameter("@ResponsableCuenta", SqlDbType.VarChar);
                paramArray[17] = new SqlParameter("@IdMoneda", SqlDbType.Int);
                paramArray[18] = new SqlParameter("@MinimumBalance", SqlDbType.Decimal);
                paramArray[19] = new SqlParameter("@DayBalance", SqlDbType.Int);
                paramArray[20] = new SqlParameter("@ClaveBanco", SqlDbType.VarChar);
                paramArray[21] = new SqlParameter("@PECE", SqlDbType.VarChar);

                // An idCuenta of int.MinValue sends no account id.
                if (!idCuenta.Equals(Int32.MinValue)) paramArray[0].Value = idCuenta;
                if (!idEntidad.Equals(Int32.MinValue)) paramArray[1].Value = idEntidad;
                if (!idBanco.Equals(-1)) paramArray[2].Value = idBanco;
                paramArray[3].Value = sucursal;
                paramArray[4].Value = numeroCuenta;
                paramArray[5].Value = ABA;
                paramArray[6].Value = SWIFT;
                paramArray[7].Value = ejecutivo;
                paramArray[8].Value = domicilio;
                if (!idPais.Equals(-1)) paramArray[9].Value = idPais;
                if (!idEstado.Equals(-1)) paramArray[10].Value = idEstado;
                if (!idCiudad.Equals(-1)) paramArray[11].Value = idCiudad;
                paramArray[12].Value = telefono;
                paramArray[13].Value = fax;
                paramArray[14].Value = email;
                paramArray[15].Value = activo;

                if (!ResponsableCuenta.Equals(string.Empty)) paramArray[16].Value = ResponsableCuenta;

                if (!IdMoneda.Equals(-1)) paramArray[17].Value = IdMoneda;
                paramArray[18].Value = MinimumBalance;
                // BalanceDay uses 0, not -1, as its sentinel, so a day of 0 can never be stored
                // through this method.
                if (!BalanceDay.Equals(0)) paramArray[19].Value = BalanceDay;
                if (!ClaveBanco.Equals(string.Empty)) paramArray[20].Value = ClaveBanco;
                if (!ClaveBanco.Equals(string.Empty)) paramArray[21].Value = PECE;


                // The scalar result is converted to a string and parsed, so a NULL or non-numeric
                // result throws instead of returning an id. The action log row is written only
                // after a successful parse, and the method passes 0 as the second argument, as
                // every apply method here does.
                int id = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarCuentasBancarias", paramArray).ToString());
                clsActionLog.Insert(CNet, 0, "ST_AplicarCuentasBancarias", id);
                return id;
            }
            catch (SqlException ex)
            {
                // SqlException number 2627 is turned into a SupplyTrackValidationException
                // carrying the resource key "errCuentaRepetida". Every other SQL error is rethrown
                // as it is.
                if (ex.Number.Equals(2627)) throw new SupplyTrackValidationException("errCuentaRepetida");
                throw ex;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches one account by id from a separate procedure. Both arguments are always sent, and
        /// their SQL types are inferred from the .NET values.
        /// </summary>
        public static DataSet Consultar(string CNet, int idCuenta,string culture)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[2];
                paramArray[0] = new SqlParameter("@idCuenta", idCuenta);
                paramArray[1] = new SqlParameter("@culture", culture);
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCuentaBancariaXId", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Creates or updates a date-bounded authorization that links an account to a patente, and
        /// returns the new or existing id. idAutorizacion is optional through int.MinValue and
        /// fechaFinal through the empty string. fechaInicial is always sent as a string, so its
        /// format must be one the procedure accepts. A null fechaFinal is not equal to the empty
        /// string, so it is assigned as a null Value and left out as well.
        /// </summary>
        public static int AplicarAutorizacion(string CNet, int idAutorizacion, int idCuenta, int idPatente, string fechaInicial, string fechaFinal)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[5];
                paramArray[0] = new SqlParameter("@idAutorizacion", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@idCuenta", idCuenta);
                paramArray[2] = new SqlParameter("@idPatente", idPatente);
                paramArray[3] = new SqlParameter("@fechaInicial", fechaInicial);
                paramArray[4] = new SqlParameter("@fechaFinal", SqlDbType.VarChar);
                
                if (idAutorizacion != Int32.MinValue) paramArray[0].Value = idAutorizacion;
                if (fechaFinal != string.Empty) paramArray[4].Value = fechaFinal;
                int id = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarAutorizacionesCuentasBancarias", paramArray).ToString());
                // The log call runs only after the id has been parsed, so a failed save writes no
                // log entry.
                clsActionLog.Insert(CNet, 0, "ST_AplicarAutorizacionesCuentasBancarias", id);
                return id;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists the authorizations of one account. The patente and date-range filters are optional
        /// through int.MinValue and empty strings, and the dates stay as strings and are not
        /// converted here.
        /// </summary>
        public static DataSet ConsultarAutorizaciones(string CNet, int idCuenta, int idPatente, string fechaInicial, string fechaFinal, string culture)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[5];
                paramArray[0] = new SqlParameter("@idCuenta", idCuenta);
                paramArray[1] = new SqlParameter("@idPatente", SqlDbType.Int);
                paramArray[2] = new SqlParameter("@fechaInicial", SqlDbType.VarChar);
                paramArray[3] = new SqlParameter("@fechaFinal", SqlDbType.VarChar);
                paramArray[4] = new SqlParameter("@culture", culture);

                if (idPatente != Int32.MinValue) paramArray[1].Value = idPatente;
                if (fechaInicial != string.Empty) paramArray[2].Value = fechaInicial;
                if (fechaFinal != string.Empty) paramArray[3].Value = fechaFinal;


                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarAutorizacionesCuentasBancarias", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes one authorization, then logs the deletion with 1 as the second argument, as both
        /// delete methods here do. If the procedure call throws, no log entry is written.
        /// </summary>
        public static void EliminarAutorizacion(string CNet, int idAutorizacion)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[1];
                paramArray[0] = new SqlParameter("@idAutorizacion", idAutorizacion);
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarAutorizacionCuentaBancaria", paramArray);
                clsActionLog.Insert(CNet, 1, "ST_EliminarAutorizacionCuentaBancaria", idAutorizacion);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves a movement on an account through ST_AplicarMovimientoCuentas and returns the
        /// resulting id. Only idMovimiento and idPedimento are optional, through int.MinValue.
        /// importe is a float, so the parameter is inferred as a single-precision Real, and an
        /// amount such as 0.1 is sent with float rounding. The date goes through as a string.
        /// </summary>
        public static int AplicarMovimiento(string CNet, int idMovimiento, int idCuenta, int idPedimento, string referencia, string fecha, float importe, string concepto, string login, string tipo)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[9];
                paramArray[0] = new SqlParameter("@idMovimiento", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@idCuenta", idCuenta);
                paramArray[2] = new SqlParameter("@idPedimento", SqlDbType.Int);
                paramArray[3] = new SqlParameter("@referencia", referencia);
                paramArray[4] = new SqlParameter("@fecha", fecha);
                paramArray[5] = new SqlParameter("@importe", importe);
                paramArray[6] = new SqlParameter("@concepto", concepto);
                paramArray[7] = new SqlParameter("@login", login);
                paramArray[8] = new SqlParameter("@tipo", tipo);
                
                if (idMovimiento != Int32.MinValue) paramArray[0].Value = idMovimiento;
                if (idPedimento != Int32.MinValue) paramArray[2].Value = idPedimento;

                int id = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarMovimientoCuentas", paramArray).ToString());
                clsActionLog.Insert(CNet, 0, "ST_AplicarMovimientoCuentas", id);
                return id;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes a movement, and passes eliminarImagenes along for the procedure to act on, then
        /// logs the deletion under the movement id.
        /// </summary>
        public static void EliminarMovimiento(string CNet, int idMovimiento, bool eliminarImagenes)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[2];
                paramArray[0] = new SqlParameter("@idMovimiento", idMovimiento);
                paramArray[1] = new SqlParameter("@eliminarImagenes", eliminarImagenes);
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarMovimientoCuentas", paramArray);
                clsActionLog.Insert(CNet, 1, "ST_EliminarMovimientoCuentas", idMovimiento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Queries the movements of an account. Each filter is optional: idCuenta uses
        /// int.MinValue, and referencia, fecha, tipo and the two range bounds use the empty string.
        /// A null idmovimiento gives the parameter a null Value, so it is omitted like any other
        /// unset parameter.
        /// </summary>
        public static DataSet ConsultarMovimientos(string CNet, int idCuenta, string referencia, string fecha, string tipo, string culture,int? idmovimiento,string FechaInicial, string FechaFinal)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[8];
                paramArray[0] = new SqlParameter("@idCuenta", SqlDbType.VarChar);
                paramArray[1] = new SqlParameter("@referencia", SqlDbType.VarChar);
                paramArray[2] = new SqlParameter("@fecha", SqlDbType.VarChar);
                paramArray[3] = new SqlParameter("@tipo", SqlDbType.VarChar);
                paramArray[4] = new SqlParameter("@culture", culture);
                paramArray[5] = new SqlParameter("@idmovimiento", idmovimiento);
                paramArray[6] = new SqlParameter("@fechaInical", SqlDbType.DateTime);
                paramArray[7] = new SqlParameter("@fechaFinal", SqlDbType.DateTime);


                if (idCuenta != Int32.MinValue) paramArray[0].Value = idCuenta;
                if (referencia != string.Empty) paramArray[1].Value = referencia;
                if (fecha != string.Empty) paramArray[2].Value = fecha;
                if (tipo != string.Empty) paramArray[3].Value = tipo;
                // The range bounds are parsed with Convert.ToDateTime under the current culture.
                // For example, "01/02/2024" is read as January or February depending on that
                // culture, and text that cannot be parsed throws FormatException before the query
                // runs. A null bound is not equal to the empty string, so Convert.ToDateTime
                // receives null and returns DateTime.MinValue, which is sent as the bound.
                if (FechaInicial!=string.Empty) paramArray[6].Value = Convert.ToDateTime(FechaInicial);
                if (FechaFinal!=string.Empty) paramArray[7].Value = Convert.ToDateTime(FechaFinal);


                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarMovimientosCuentas", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Searches by exact account number within a company. All four parameters are always sent
        /// with inferred types, so an empty cuenta is sent as an empty string and not left to the
        /// default.
        /// </summary>
        public static DataSet Consultar(string CNet, string cuenta, bool activo, int idCompania, string culture)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[4];
                paramArray[0] = new SqlParameter("@numeroCuenta", cuenta);
                paramArray[1] = new SqlParameter("@activo", activo);
                paramArray[2] = new SqlParameter("@idCompania", idCompania);
                paramArray[3] = new SqlParameter("@culture", culture);
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCuentasBancarias", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Company-scoped search with contains-style patterns. For example, banco "nor" becomes
        /// "%nor%", so the match can fall anywhere in the text. Empty strings leave the matching
        /// filter out, while activo, idCompania and culture are always sent.
        /// </summary>
        public static DataSet Consultar(string CNet, string cuenta,string banco, string razonSocial, bool activo, int idCompania, string culture)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[6];
                paramArray[0] = new SqlParameter("@numeroCuenta", SqlDbType.VarChar);
                paramArray[1] = new SqlParameter("@banco", SqlDbType.VarChar);
                paramArray[2] = new SqlParameter("@razonSocial", SqlDbType.VarChar);
                paramArray[3] = new SqlParameter("@activo", activo);
                paramArray[4] = new SqlParameter("@idCompania", idCompania);
                paramArray[5] = new SqlParameter("@culture", culture);

                if (cuenta != string.Empty) paramArray[0].Value ='%'+ cuenta + '%';
                if (banco != string.Empty) paramArray[1].Value = '%' + banco + '%';
                if (razonSocial != string.Empty) paramArray[2].Value = '%' + razonSocial + '%';

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCuentasBancarias", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the data for printing a bank reconciliation for one month. day is optional
        /// through -1, and 0 is still sent as a day. The procedure must return at least four result
        /// sets, because each of the first four is renamed, and fewer tables makes the indexer
        /// throw. Any result sets after the fourth keep their default names.
        /// </summary>
        public static DataSet ConsultarDatosImpresionConciliacionBancaria(string CNet, int idCuenta, int mes, int año, int idCompania, string culture,int day)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[6];
                paramArray[0] = new SqlParameter("@idCuenta", idCuenta);
                paramArray[1] = new SqlParameter("@mes", mes);
                paramArray[2] = new SqlParameter("@anio", año);
                paramArray[3] = new SqlParameter("@idCompania", idCompania);
                paramArray[4] = new SqlParameter("@culture", culture);
                paramArray[5] = new SqlParameter("@day", SqlDbType.Int);

                if (!day.Equals(-1)) paramArray[5].Value = day;

                DataSet ds = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionConciliacionBancaria", paramArray);
                
                // The fixed names Encabezado, Detalle, Patentes and Aduanas let callers, such as a
                // report bound by table name, find each result set without relying on its
                // position.
                ds.Tables[0].TableName = "Encabezado";
                ds.Tables[1].TableName = "Detalle";
                ds.Tables[2].TableName = "Patentes";
                ds.Tables[3].TableName = "Aduanas";
                
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches deposits with GT_ConsultaDepositos. IdEntidad and IdIdioma are always sent.
        /// NumeroCuenta, the date strings and Deposito are optional through the empty string, and
        /// IdBanco through -1. A null string argument in those checks throws
        /// NullReferenceException.
        /// </summary>
        public static DataSet ConsultarDeposito(string CNet, int IdEntidad, string NumeroCuenta, int IdBanco, string FechaInicial, string FechaFinal, string IdIdioma, string Deposito)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[7];
                paramArray[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@NumeroCuenta", SqlDbType.VarChar);
                paramArray[2] = new SqlParameter("@IdBanco", SqlDbType.Int);
                paramArray[3] = new SqlParameter("@FechaInicial", SqlDbType.VarChar);
                paramArray[4] = new SqlParameter("@FechaFinal", SqlDbType.VarChar);
                paramArray[5] = new SqlParameter("@IdIdioma", SqlDbType.VarChar);
                paramArray[6] = new SqlParameter("@Deposito", SqlDbType.VarChar);

                paramArray[0].Value = IdEntidad;
                if (!NumeroCuenta.Equals(string.Empty)) paramArray[1].Value = NumeroCuenta;
                if (!IdBanco.Equals(-1)) paramArray[2].Value = IdBanco;
                if (!FechaInicial.Equals(string.Empty)) paramArray[3].Value = FechaInicial;
                if (!FechaFinal.Equals(string.Empty)) paramArray[4].Value = FechaFinal;
                if (!Deposito.Equals(string.Empty)) paramArray[6].Value = Deposito;
                paramArray[5].Value = IdIdioma;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultaDepositos", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches a single deposit by id from the same procedure as the search overload. All three
        /// values are always sent, and the search filters are left out so the procedure uses its
        /// defaults for them.
        /// </summary>
        public static DataSet ConsultarDeposito(string CNet, int IdEntidad, int IdDeposito, string IdIdioma)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[3];
                paramArray[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                paramArray[1] = new SqlParameter("@IdDeposito", SqlDbType.Int);
                paramArray[2] = new SqlParameter("@IdIdioma", SqlDbType.VarChar);

                paramArray[0].Value = IdEntidad;
                paramArray[1].Value = IdDeposito;
                paramArray[2].Value = IdIdioma;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultaDepositos", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the minimum-balance query for one account, filtered by activo. Both values are
        /// always sent with inferred types.
        /// </summary>
        public static DataSet ConsultarSaldoMinimo(string CNet, int idcuenta, bool activo)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[2];
                paramArray[0] = new SqlParameter("@idCuenta", idcuenta);
                paramArray[1] = new SqlParameter("@activo", activo);
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarSaldoMinimo", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks for accounts that match the given number, branch, entity and bank, with all four
        /// values always sent, so a caller can check for a duplicate before calling Aplicar. An
        /// empty string is sent as an empty value and is not treated as a wildcard.
        /// </summary>
        public static DataSet ConsultaNumeroCuentaDuplicada(string CNet, string numerocuenta, string sucursal, int idEntidad, int idBanco)
        {
            try
            {
                SqlParameter[] paramArray = new SqlParameter[4];
                paramArray[0] = new SqlParameter("@NumeroCuenta",numerocuenta);
                paramArray[1] = new SqlParameter("@IdEntidad", idEntidad);
                paramArray[2] = new SqlParameter("@IdBanco", idBanco);
                paramArray[3] = new SqlParameter("@Sucursal", sucursal);

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarNumeroCuentaDuplicada", paramArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
