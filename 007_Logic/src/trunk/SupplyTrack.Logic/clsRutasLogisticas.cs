/*
 * Sends logistic routes, their waypoints, tabulador records, cost ranges and extra charges to SQL
 * Server stored procedures, and reads them back. Each static method builds a fixed SqlParameter
 * array and runs one procedure through SqlHelper on the connection string cNet. Write methods
 * return the id the procedure yields as a scalar, or nothing for deletes, and then record the
 * procedure name and an id through clsActionLog.Insert, so a log entry is written only after the
 * database call returns without error. Optional inputs use marker values (Int32.MinValue, -1,
 * float.MinValue or an empty string) that leave the matching parameter without a value. Query
 * methods return the procedure's DataSet as is, while ConsultarTiempoMaximoXRuta and the two
 * validation methods read the first row of such a result to convert or compare fields.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Resources;
using SupplyTrack.Exceptions;
#endregion

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// The class keeps no fields and every method is static, so calls share no state and need no
    /// particular order; an instance carries nothing.
    /// </summary>
    public class clsRutasLogisticas
    {
        public clsRutasLogisticas() { }
        /// <summary>
        /// Sends a route's fields to ST_AplicarRutaLogistica and returns the id the procedure
        /// selects. idRutaLogistica, idOrigen and idDestinoFinal count as not given when
        /// Int32.MinValue, idTipoTransporte when -1; the postal codes, activo and numero are always
        /// assigned, and five more values are bound straight from the arguments.
        /// </summary>
        public static int Aplicar(string cNet, int idRutaLogistica, int idTipoTransporte, int idOrigen, string CPOrigen, int idDestinoFinal, string CPDestinoFinal, float distancia, int idUMDistancia, bool activo, string numero, int idCompany, bool visibleParaTodos, float TransitTime)
        {
            try
            {
                // Values are set by index further down, so adding or reordering a parameter means
                // shifting every later index to match.
                SqlParameter[] arrParam = new SqlParameter[13];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@idTipoTransporte", SqlDbType.Int);
                arrParam[2] = new SqlParameter("@idOrigen", SqlDbType.Int);
                arrParam[3] = new SqlParameter("@CPOrigen", SqlDbType.VarChar);
                arrParam[4] = new SqlParameter("@idDestinoFinal", SqlDbType.Int);
                arrParam[5] = new SqlParameter("@CPDestinoFinal", SqlDbType.VarChar);
                // Built from their values, so SqlParameter infers the SQL type (a float becomes
                // Real, an int becomes Int, a bool becomes Bit); these have no marker check and
                // are always sent, as are idCompany, visibleParaTodos and TransitTime below.
                arrParam[6] = new SqlParameter("@distancia", distancia);
                arrParam[7] = new SqlParameter("@idUMDistancia", idUMDistancia);
                arrParam[8] = new SqlParameter("@activo", SqlDbType.Bit);
                arrParam[9] = new SqlParameter("@numero", SqlDbType.VarChar);
                arrParam[10] = new SqlParameter("@idCompany", idCompany);
                arrParam[11] = new SqlParameter("@visibleParaTodos", visibleParaTodos);
                arrParam[12] = new SqlParameter("@TransitTime", TransitTime);

                // A parameter whose Value stays unset makes the procedure use its own default for
                // it. Note the markers differ: idTipoTransporte uses -1, so passing Int32.MinValue
                // for it is sent as that number, while 0 for any of these ids is sent as 0.
                if (!idRutaLogistica.Equals(Int32.MinValue)) arrParam[0].Value = idRutaLogistica;
                if (!idTipoTransporte.Equals(-1)) arrParam[1].Value = idTipoTransporte;
                if (!idOrigen.Equals(Int32.MinValue)) arrParam[2].Value = idOrigen;
                // Postal codes and numero are assigned without checks; a null string leaves the
                // parameter unset like a marker, while an empty string is sent as empty text.
                arrParam[3].Value = CPOrigen;
                if (!idDestinoFinal.Equals(Int32.MinValue)) arrParam[4].Value = idDestinoFinal;
                arrParam[5].Value = CPDestinoFinal;
                arrParam[8].Value = activo;
                arrParam[9].Value = numero;

                // ExecuteScalar yields the first column of the first row; its text is parsed as
                // the id, so a result that is not integer text throws and never reaches the log
                // call.
                int id = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_AplicarRutaLogistica", arrParam).ToString());
                // Logged with kind 0 after the procedure returns; if this insert throws, the
                // caller gets the exception but the route write made above is not undone here.
                clsActionLog.Insert(cNet, 0, "ST_AplicarRutaLogistica", id);
                return id;
            }
            catch (SqlException sqlex)
            {
                // SQL Server error 2627 is a unique or primary key violation; it is turned into
                // the resource code BLL237, and any other SQL error becomes a validation exception
                // carrying the server message.
                if (sqlex.Number == 2627) { throw new SupplyTrackValidationException("BLL237"); } //Llave duplicada
                else { throw new SupplyTrackValidationException(sqlex.Message); }
            }
            catch (Exception e) { throw e; }
        }

        public static int AplicarTabulador(string cNet, int idTabulador, int idEntidad, int idProveedorTransporte, int idEquipo, int idTipoCarga, int idUC, int idTipoRuta, int idServicio, float tiempoTransito, string UMTiempo, int idMoneda, int idContrato, float montoMinimo, string numReferencia, string tipoRango, bool activo, bool valida, int idRutaLogistica, string fecha, string login)
        {
            try
            {
                // Twenty parameters filled by index below; @creadoPor at index 19 takes the login
                // argument.
                SqlParameter[] arrParam = new SqlParameter[20];
                arrParam[0] = new SqlParameter("@idTabulador", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@idEntidad", SqlDbType.Int);
                arrParam[2] = new SqlParameter("@idProveedorTransporte", SqlDbType.Int);
                arrParam[3] = new SqlParameter("@idEquipo", SqlDbType.Int);
                arrParam[4] = new SqlParameter("@idTipoCarga", SqlDbType.Int);
                arrParam[5] = new SqlParameter("@idUC", SqlDbType.Int);
                arrParam[6] = new SqlParameter("@idTipoRuta", SqlDbType.Int);
                arrParam[7] = new SqlParameter("@idServicio", SqlDbType.Int);
                arrParam[8] = new SqlParameter("@tiempoTransito", SqlDbType.Float);
                arrParam[9] = new SqlParameter("@UMTiempo", SqlDbType.VarChar);
                arrParam[10] = new SqlParameter("@idMoneda", SqlDbType.Int);
                arrParam[11] = new SqlParameter("@idContrato", SqlDbType.Int);
                arrParam[12] = new SqlParameter("@montoMinimo", SqlDbType.Float);
                arrParam[13] = new SqlParameter("@numReferencia", SqlDbType.VarChar);
                arrParam[14] = new SqlParameter("@tipoRango", SqlDbType.VarChar);
                arrParam[15] = new SqlParameter("@activo", SqlDbType.Bit);
                arrParam[16] = new SqlParameter("@valida", SqlDbType.Bit);
                arrParam[17] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);
                arrParam[18] = new SqlParameter("@fecha", SqlDbType.VarChar);
                arrParam[19] = new SqlParameter("@creadoPor", SqlDbType.VarChar);

                if (!idTabulador.Equals(Int32.MinValue)) arrParam[0].Value = idTabulador;
                // The lookup ids use -1 as the marker, so a caller passing Int32.MinValue for
                // idEntidad sends that value as a real id.
                if (!idEntidad.Equals(-1)) arrParam[1].Value = idEntidad;
                if (!idProveedorTransporte.Equals(-1)) arrParam[2].Value = idProveedorTransporte;
                if (!idEquipo.Equals(-1)) arrParam[3].Value = idEquipo;
                if (!idTipoCarga.Equals(-1)) arrParam[4].Value = idTipoCarga;
                if (!idUC.Equals(-1)) arrParam[5].Value = idUC;
                if (!idTipoRuta.Equals(-1)) arrParam[6].Value = idTipoRuta;
                if (!idServicio.Equals(-1)) arrParam[7].Value = idServicio;
                // Skipped only when exactly float.MinValue; 0 or a negative transit time is sent
                // as given, and the same holds for montoMinimo.
                if (!tiempoTransito.Equals(float.MinValue)) arrParam[8].Value = tiempoTransito;
                arrParam[9].Value = UMTiempo;
                if (!idMoneda.Equals(-1)) arrParam[10].Value = idMoneda;
                if (!idContrato.Equals(-1)) arrParam[11].Value = idContrato;
                if (!montoMinimo.Equals(float.MinValue)) arrParam[12].Value = montoMinimo;
                // Equals is called on numReferencia, so it must not be null; an empty string
                // leaves @numReferencia at the procedure default.
                if (!numReferencia.Equals(string.Empty)) arrParam[13].Value = numReferencia;
                if (!tipoRango.Equals(float.MinValue)) arrParam[14].Value = tipoRango;
                // Both flags are always sent; a null login leaves @creadoPor unset.
                arrParam[15].Value = activo;
                arrParam[16].Value = valida;
                if (!idRutaLogistica.Equals(Int32.MinValue)) arrParam[17].Value = idRutaLogistica;
                if (!fecha.Equals(Int32.MinValue)) arrParam[18].Value = fecha;
                arrParam[19].Value = login;

                // Same scalar handling as the route save: the first cell is parsed as an int, then
                // logged with kind 0.
                int id = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_AplicarTabulador", arrParam).ToString());
                clsActionLog.Insert(cNet, 0, "ST_AplicarTabulador", id);
                return id;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A SQL error whose message text contains BLL309 becomes a validation exception
                // with that code; other SQL errors are rethrown as they are.
                if (ex.Message.Contains("BLL309")) throw new SupplyTrackValidationException("BLL309");
                else throw ex;
            }
            catch (Exception e) { throw e; }
        }

        public static int AplicarCostosXTabulador(string cNet, int id, int idTabulador, float de, float hasta, float costo, int idServicio, int idAnexo)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[7];
                arrParam[0] = new SqlParameter("@id", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@idTabulador", SqlDbType.Int);
                arrParam[2] = new SqlParameter("@de", SqlDbType.Float);
                arrParam[3] = new SqlParameter("@hasta", SqlDbType.Float);
                arrParam[4] = new SqlParameter("@costo", SqlDbType.Float);
                arrParam[5] = new SqlParameter("@idServicio", SqlDbType.Int);
                arrParam[6] = new SqlParameter("@idAnexo", SqlDbType.Int);

                if (!id.Equals(Int32.MinValue)) arrParam[0].Value = id;
                if (!idTabulador.Equals(Int32.MinValue)) arrParam[1].Value = idTabulador;
                // Bounds are sent as given, e.g. de = 0 and hasta = 100 both go to the procedure,
                // while hasta = float.MinValue leaves the upper bound to its default.
                if (!de.Equals(float.MinValue)) arrParam[2].Value = de;
                if (!hasta.Equals(float.MinValue)) arrParam[3].Value = hasta;
                if (!costo.Equals(float.MinValue)) arrParam[4].Value = costo;
                if (!idServicio.Equals(Int32.MinValue)) arrParam[5].Value = idServicio;
                if (!idAnexo.Equals(Int32.MinValue)) arrParam[6].Value = idAnexo;

                int idCosto = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_AplicarCostosXTabulador", arrParam).ToString());
                // Logged with kind 0, as after every save in this class; the deletes log with kind
                // 1.
                clsActionLog.Insert(cNet, 0, "ST_AplicarCostosXTabulador", idCosto);
                return idCosto;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Deletes cost rows through ST_EliminarCostosXTabulador; either key may be Int32.MinValue,
        /// which leaves it at the procedure default. The log records idTabulador rather than id.
        /// </summary>
        public static void EliminarCostosXTabulador(string cNet, int id, int idTabulador)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[2];
                arrParam[0] = new SqlParameter("@id", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@idTabulador", SqlDbType.Int);

                if (!id.Equals(Int32.MinValue)) arrParam[0].Value = id;
                if (!idTabulador.Equals(Int32.MinValue)) arrParam[1].Value = idTabulador;

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "ST_EliminarCostosXTabulador", arrParam);
                clsActionLog.Insert(cNet, 1, "ST_EliminarCostosXTabulador", idTabulador);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Sends an extra charge for a tabulador to ST_AplicarCargosExtraXTabulador and returns its
        /// id. Only id and idPais have an Int32.MinValue marker; the other six arguments are bound
        /// straight from their values with no marker check.
        /// </summary>
        public static int AplicarCargosExtraXTabulador(string cNet, int id, int idTabulador, int idServicio, int idAnexo, float costo, string tipo, float total, int idPais)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[8];
                arrParam[0] = new SqlParameter("@id", SqlDbType.Int);
                // The value constructor infers the SQL type from the argument: int to Int, float
                // to Real, string to NVarChar.
                arrParam[1] = new SqlParameter("@idTabulador", idTabulador);
                arrParam[2] = new SqlParameter("@idServicio", idServicio);
                arrParam[3] = new SqlParameter("@idAnexo", idAnexo);
                arrParam[4] = new SqlParameter("@costo", costo);
                arrParam[5] = new SqlParameter("@tipo", tipo);
                arrParam[6] = new SqlParameter("@total", total);
                arrParam[7] = new SqlParameter("@idPais", SqlDbType.Int);

                if (!id.Equals(Int32.MinValue)) arrParam[0].Value = id;

                if (!idPais.Equals(Int32.MinValue)) arrParam[7].Value = idPais;

                int idCargo = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_AplicarCargosExtraXTabulador", arrParam).ToString());
                clsActionLog.Insert(cNet, 0, "ST_AplicarCargosExtraXTabulador", idCargo);
                return idCargo;
            }
            catch (Exception e) { throw e; }
        }

        public static void EliminarCargosExtraXTabulador(string cNet, int id)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[1];
                arrParam[0] = new SqlParameter("@id", SqlDbType.Int);

                if (!id.Equals(Int32.MinValue)) arrParam[0].Value = id;

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "ST_EliminarCargosExtraXTabulador", arrParam);
                clsActionLog.Insert(cNet, 1, "ST_EliminarCargosExtraXTabulador", id);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Sends one waypoint of a route, its position orden, a port id and a postal code, to
        /// ST_AplicarViasXRutaLogistica. Each call handles a single waypoint and returns nothing,
        /// and the log records the route id rather than the waypoint.
        /// </summary>
        public static void AplicarViasXRutaLogistica(string cNet, int idRutaLogistica, int orden, int idPuerto, string CP)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[4];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@Orden", SqlDbType.Int);
                arrParam[2] = new SqlParameter("@idPuerto", SqlDbType.Int);
                arrParam[3] = new SqlParameter("@CP", SqlDbType.VarChar);

                if (!idRutaLogistica.Equals(Int32.MinValue)) arrParam[0].Value = idRutaLogistica;
                if (!orden.Equals(Int32.MinValue)) arrParam[1].Value = orden;
                if (!idPuerto.Equals(Int32.MinValue)) arrParam[2].Value = idPuerto;
                arrParam[3].Value = CP;

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "ST_AplicarViasXRutaLogistica", arrParam);
                clsActionLog.Insert(cNet, 0, "ST_AplicarViasXRutaLogistica", idRutaLogistica);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Runs ST_EliminarViasXRutaLogistica for a route id and logs kind 1 against that route;
        /// Int32.MinValue leaves the id at the procedure default.
        /// </summary>
        public static void EliminarViasXRutaLogistica(string cNet, int idRutaLogistica)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[1];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);

                if (!idRutaLogistica.Equals(Int32.MinValue)) arrParam[0].Value = idRutaLogistica;

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "ST_EliminarViasXRutaLogistica", arrParam);
                clsActionLog.Insert(cNet, 1, "ST_EliminarViasXRutaLogistica", idRutaLogistica);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Searches tabulador records through ST_ConsultarTabuladores with optional filters. Every
        /// id filter uses -1 as "any", valida arrives as text, and activo and culture are always
        /// sent.
        /// </summary>
        public static DataSet ConsultarTabulador(string cNet, int idRutaLogistica, int idEntidad, int idProveedorTransporte, int idEquipo, int idTipoCarga, int idServicio, int idMoneda, string valida, bool activo, string culture, int idVerTambien)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[11];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@idEntidad", SqlDbType.Int);
                arrParam[2] = new SqlParameter("@idProveedorTransporte", SqlDbType.Int);
                arrParam[3] = new SqlParameter("@idEquipo", SqlDbType.Int);
                arrParam[4] = new SqlParameter("@idTipoCarga", SqlDbType.Int);
                arrParam[5] = new SqlParameter("@idServicio", SqlDbType.Int);
                arrParam[6] = new SqlParameter("@idMoneda", SqlDbType.Int);
                arrParam[7] = new SqlParameter("@valida", SqlDbType.Bit);
                arrParam[8] = new SqlParameter("@activo", activo);
                arrParam[9] = new SqlParameter("@culture", culture);
                arrParam[10] = new SqlParameter("@idVerTambien", SqlDbType.Int);

                if (!idRutaLogistica.Equals(-1)) arrParam[0].Value = idRutaLogistica;
                if (!idEntidad.Equals(-1)) arrParam[1].Value = idEntidad;
                if (!idProveedorTransporte.Equals(-1)) arrParam[2].Value = idProveedorTransporte;
                if (!idEquipo.Equals(-1)) arrParam[3].Value = idEquipo;
                if (!idTipoCarga.Equals(-1)) arrParam[4].Value = idTipoCarga;
                if (!idServicio.Equals(-1)) arrParam[5].Value = idServicio;
                if (!idMoneda.Equals(-1)) arrParam[6].Value = idMoneda;
                // Parsed only when not empty; Boolean.Parse accepts "true" or "false" in any
                // letter case, so text such as "1" throws FormatException.
                if (!valida.Equals(string.Empty)) arrParam[7].Value = Boolean.Parse(valida);
                // Unlike the -1 markers above, idVerTambien is sent only when positive, so 0 and
                // every negative value leave it unset.
                if (idVerTambien > 0) arrParam[10].Value = idVerTambien;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarTabuladores", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Looks up tabulador records of a route by reference number with the same
        /// ST_ConsultarTabuladores procedure. All three values are assigned without marker checks,
        /// so -1 for idRutaLogistica reaches the procedure as -1, and the other filters are not
        /// passed at all.
        /// </summary>
        public static DataSet ConsultarTabulador(string cNet, int idRutaLogistica, string numReferencia, string culture)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[3];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@numReferencia", SqlDbType.VarChar);
                arrParam[2] = new SqlParameter("@culture", SqlDbType.VarChar);

                arrParam[0].Value = idRutaLogistica;
                arrParam[1].Value = numReferencia;
                arrParam[2].Value = culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarTabuladores", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Reads one tabulador by id through ST_ConsultarTabulador; ActivaValidacion reads Activo
        /// and Fecha from the first row of its first table.
        /// </summary>
        public static DataSet ConsultarTabulador(string cNet, int idTabulador, string culture)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[2];
                arrParam[0] = new SqlParameter("@idTabulador", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@culture", SqlDbType.VarChar);

                arrParam[0].Value = idTabulador;
                arrParam[1].Value = culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarTabulador", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Reads one route by id through ST_ConsultarRutaLogistica; ActivaValidacionRuta relies on
        /// its first table holding Activo and VisibleForEveryone columns.
        /// </summary>
        public static DataSet Consultar(string cNet, int idRutaLogistica, string culture)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[2];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@culture", SqlDbType.VarChar);

                arrParam[0].Value = idRutaLogistica;
                arrParam[1].Value = culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarRutaLogistica", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Searches routes via ST_ConsultarRutasLogisticas. Country, city, origin, destination and
        /// transport type filters use -1 as "any", the provider and entidad filters use
        /// Int32.MinValue, and text filters use an empty string, so -1 passed for idEntidad is sent
        /// as -1.
        /// </summary>
        public static DataSet Consultar(string cNet, int idPaisOrigen, int idPaisDestino, int idCdOrigen, int idCdDestino, int idOrigen, int idDestino, string CPOrigen, string CPDestino, int idTipoTransporte, bool activo, string culture, string numero, int idProveedorTransporte, int idEntidad, int idCompany, bool verTodas, string lstIdCities, bool includelstIdCities)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[18];
                arrParam[0] = new SqlParameter("@idPaisOrigen", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@idPaisDestino", SqlDbType.Int);
                arrParam[2] = new SqlParameter("@idCdOrigen", SqlDbType.Int);
                arrParam[3] = new SqlParameter("@idCdDestino", SqlDbType.Int);
                arrParam[4] = new SqlParameter("@idOrigen", SqlDbType.Int);
                arrParam[5] = new SqlParameter("@idDestino", SqlDbType.Int);
                arrParam[6] = new SqlParameter("@CPOrigen", SqlDbType.VarChar);
                arrParam[7] = new SqlParameter("@CPDestino", SqlDbType.VarChar);
                arrParam[8] = new SqlParameter("@idTipoTransporte", SqlDbType.Int);
                arrParam[9] = new SqlParameter("@activo", SqlDbType.Bit);
                arrParam[10] = new SqlParameter("@culture", SqlDbType.VarChar);
                arrParam[11] = new SqlParameter("@numero", SqlDbType.VarChar);
                arrParam[12] = new SqlParameter("@idProveedorTransporte", SqlDbType.Int);
                arrParam[13] = new SqlParameter("@idEntidad", SqlDbType.Int);
                // Bound by value and always sent, with no marker.
                arrParam[14] = new SqlParameter("@idCompany", idCompany);
                arrParam[15] = new SqlParameter("@verTodas", verTodas);
                arrParam[16] = new SqlParameter("@lstIdCities", SqlDbType.VarChar);
                arrParam[17] = new SqlParameter("@includelstIdCities", SqlDbType.Bit);

                if (!idPaisOrigen.Equals(-1)) arrParam[0].Value = idPaisOrigen;
                if (!idPaisDestino.Equals(-1)) arrParam[1].Value = idPaisDestino;
                if (!idCdOrigen.Equals(-1)) arrParam[2].Value = idCdOrigen;
                if (!idCdDestino.Equals(-1)) arrParam[3].Value = idCdDestino;
                if (!idOrigen.Equals(-1)) arrParam[4].Value = idOrigen;
                if (!idDestino.Equals(-1)) arrParam[5].Value = idDestino;
                // Equals is called on each string filter, so CPOrigen, CPDestino, numero and
                // lstIdCities must not be null; an empty string means no filter.
                if (!CPOrigen.Equals(string.Empty)) arrParam[6].Value = CPOrigen;
                if (!CPDestino.Equals(string.Empty)) arrParam[7].Value = CPDestino;
                if (!idTipoTransporte.Equals(-1)) arrParam[8].Value = idTipoTransporte;
                arrParam[9].Value = activo;
                arrParam[10].Value = culture;
                if (!numero.Equals(string.Empty)) arrParam[11].Value = numero;
                if (!idProveedorTransporte.Equals(Int32.MinValue)) arrParam[12].Value = idProveedorTransporte;
                if (!idEntidad.Equals(Int32.MinValue)) arrParam[13].Value = idEntidad;
                // The city list goes as a single VarChar text; includelstIdCities is always sent,
                // even when the list itself is left unset.
                if (!lstIdCities.Equals(string.Empty)) arrParam[16].Value = lstIdCities;
                arrParam[17].Value = includelstIdCities;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarRutasLogisticas", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the waypoints stored for a route; the id has no marker check and is sent with
        /// culture.
        /// </summary>
        public static DataSet ConsultarViasXRutaLogistica(string cNet, int idRutaLogistica, string culture)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[2];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);
                arrParam[1] = new SqlParameter("@culture", SqlDbType.VarChar);

                arrParam[0].Value = idRutaLogistica;
                arrParam[1].Value = culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarViasXRutaLogistica", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the cost ranges of one tabulador; the id is sent as given.
        /// </summary>
        public static DataSet ConsultarCostosXTabulador(string cNet, int idTabulador)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[1];
                arrParam[0] = new SqlParameter("@idTabulador", SqlDbType.Int);

                arrParam[0].Value = idTabulador;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarCostosXTabulador", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the extra charges of one tabulador; the id is sent as given.
        /// </summary>
        public static DataSet ConsultarCargosExtraXTabulador(string cNet, int idTabulador)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[1];
                arrParam[0] = new SqlParameter("@idTabulador", SqlDbType.Int);

                arrParam[0].Value = idTabulador;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarCargosExtraXTabulador", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the packing list rows tied to one tabulador through
        /// ST_ConsultarPackingListXTabulador.
        /// </summary>
        public static DataSet ConsultarPackingListXTabulador(string cNet, int idTabulador)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[1];
                arrParam[0] = new SqlParameter("@idTabulador", SqlDbType.Int);

                arrParam[0].Value = idTabulador;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarPackingListXTabulador", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the transport document rows for a route through ST_ConsultarDocTransporteXRuta.
        /// </summary>
        public static DataSet ConsultarDocTransporteXRuta(string cNet, int idRutaLogistica)
        {
            try
            {
                SqlParameter[] arrParam = new SqlParameter[1];
                arrParam[0] = new SqlParameter("@idRutaLogistica", SqlDbType.Int);

                arrParam[0].Value = idRutaLogistica;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDocTransporteXRuta", arrParam);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the HorasTransito value from the first row of ST_ConsultarTiempoMaximoXRuta as a
        /// float, or 0 when there is no row or the field is blank or null. There is no try block
        /// here, so exceptions reach the caller directly.
        /// </summary>
        public static float ConsultarTiempoMaximoXRuta(string cNet, int IdRuta, int IdDocumentoTransporte)
        {
            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@IdRuta", SqlDbType.Int);
            arrParam[1] = new SqlParameter("@IdDocumentoTransporte", SqlDbType.Int);

            arrParam[0].Value = IdRuta;
            // The document filter is optional: Int32.MinValue leaves it unset, while IdRuta is
            // always sent.
            if(!IdDocumentoTransporte.Equals(Int32.MinValue)) arrParam[1].Value = IdDocumentoTransporte;
            DataSet ds = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarTiempoMaximoXRuta", arrParam);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A null column gives empty text and so 0; otherwise float.Parse uses the current
                // thread culture, and text that is not a number throws FormatException.
                if (ds.Tables[0].Rows[0]["HorasTransito"].ToString().Trim() != String.Empty) return float.Parse(ds.Tables[0].Rows[0]["HorasTransito"].ToString());
                else return 0;
            }
            else return 0;

        }

        /// <summary>
        /// Returns true only when the stored route's Activo and VisibleForEveryone both equal the
        /// arguments, e.g. stored (true, false) checked against (true, true) gives false. It reads
        /// the first row from Consultar, so an id with no row throws at Rows[0].
        /// </summary>
        public static bool ActivaValidacionRuta(string cNet, int idRutaLogistica, bool Activo, bool visibleforEveryone, string culture)
        {
            try
            {
                DataTable dt = Consultar(cNet, idRutaLogistica, culture).Tables[0];
                // Bit columns come back as "True" or "False" text, which Boolean.Parse reads; a
                // null column gives empty text and throws FormatException.
                if (Boolean.Parse(dt.Rows[0]["Activo"].ToString()) == Activo && Boolean.Parse(dt.Rows[0]["VisibleForEveryone"].ToString()) == visibleforEveryone)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns true only when the tabulador's Activo equals activo and its Fecha, written as
        /// two-digit day, two-digit month and four-digit year, equals the fecha text exactly; a
        /// time part or a one-digit day in fecha makes the result false.
        /// </summary>
        public static bool ActivaValidacion(string cNet, int idTabulador, string culture, bool activo, string fecha)
        {
            try
            {
                DataTable dt = ConsultarTabulador(cNet, idTabulador, culture).Tables[0];
                // In a custom format the slash stands for the current culture's date separator, so
                // the text produced, and therefore the match, depends on the thread culture; a
                // null Fecha makes Convert.ToDateTime throw.
                if (Boolean.Parse(dt.Rows[0]["Activo"].ToString()) == activo && Convert.ToDateTime(dt.Rows[0]["Fecha"]).ToString("dd/MM/yyyy") == fecha)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e) { throw e; }
        }
    }
}
