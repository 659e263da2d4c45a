/*
 * Wraps a set of SQL Server stored procedures that save, search and delete cuota records and their
 * links to tratados, catálogos, fracciones and perfiles aduaneros. Each static method builds a
 * fixed SqlParameter array and fills only the arguments that differ from a sentinel: int.MinValue,
 * float.MinValue or an empty string. It then passes the array, with the connection string CNet, to
 * SqlHelper. Write methods record the call through clsActionLog.Insert after the procedure
 * returns, so a failing call leaves no log entry. No state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Exceptions;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Stateless gateway: callers pass the connection string on every call, and each method maps
    /// one set of arguments onto one stored procedure call, rethrowing any failure to the caller.
    /// </summary>
    public class clsCuotas
    {
        /// <summary>
        /// Every member is static, so an instance holds nothing and is never needed to call a
        /// method.
        /// </summary>
        public clsCuotas()
        { 
        }

        /// <summary>
        /// Saves one cuota through ST_AplicarCuotas and returns the integer the procedure yields as
        /// its scalar result, which is also what gets logged. Passing int.MinValue for idCuota or
        /// idMoneda leaves that parameter without a value, while idPais and activo are always sent
        /// as given. The text arguments are assigned with no check, so an empty string reaches the
        /// procedure as an empty string rather than being omitted.
        /// </summary>
        public static int Aplicar(string CNet, int idCuota,
            string clave, string descripcion, string description,
            string nivel, string codigoAduana, string codigoNumerico,
            string tipoAplicacion, float aplicacion, int idMoneda, string tipoOperacion,   
            int idPais, bool activo)
        {
            try
            {
                // Thirteen slots, one per procedure parameter; each value below is set by index,
                // so the order here and the assignments must stay in step.
                SqlParameter[] parameters = new SqlParameter[13];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@clave", SqlDbType.VarChar);
                parameters[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parameters[3] = new SqlParameter("@description", SqlDbType.VarChar);
                parameters[4] = new SqlParameter("@nivel", SqlDbType.VarChar);
                parameters[5] = new SqlParameter("@codigoAduana", SqlDbType.VarChar);
                parameters[6] = new SqlParameter("@codigoNumerico", SqlDbType.VarChar);
                parameters[7] = new SqlParameter("@tipoAplicacion", SqlDbType.VarChar);
                parameters[8] = new SqlParameter("@aplicacion", SqlDbType.VarChar);
                parameters[9] = new SqlParameter("@idMoneda", SqlDbType.Int);
                parameters[10] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
                parameters[11] = new SqlParameter("@idPais", SqlDbType.Int);
                parameters[12] = new SqlParameter("@activo", SqlDbType.Bit);

                // int.MinValue is the "not supplied" marker: the parameter keeps a null Value
                // instead of a number. For example, idCuota = 0 is sent as 0, but idCuota =
                // int.MinValue is not sent as a value.
                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                parameters[1].Value = clave;
                parameters[2].Value = descripcion;
                parameters[3].Value = description;
                parameters[4].Value = nivel;
                parameters[5].Value = codigoAduana;
                parameters[6].Value = codigoNumerico;
                parameters[7].Value = tipoAplicacion;
                parameters[8].Value = aplicacion;
                if (!idMoneda.Equals(int.MinValue)) parameters[9].Value = idMoneda;
                parameters[10].Value = tipoOperacion;
                parameters[11].Value = idPais;
                parameters[12].Value = activo;

                // ExecuteScalar returns the first column of the first row. It is turned into text
                // and parsed, so a result of 42 becomes 42. A non-numeric result makes int.Parse
                // throw, and that exception falls to the general catch below.
                int result = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure,
                   "ST_AplicarCuotas", parameters).ToString());
                // Runs only after the procedure succeeded; the apply-style methods here pass 0 as
                // the second argument, and this one passes the returned result as the id.
                clsActionLog.Insert(CNet, 0, "ST_AplicarCuotas", result);
                return result;
            }
            catch (SqlException sql)
            {
                // SQL Server error 2627 is a primary key or unique constraint violation. It is
                // turned into a validation exception so callers get a duplicate-data message
                // instead of a database error. Any other SqlException is rethrown with its type
                // unchanged.
                if (sql.Number.Equals(2627))
                    throw new SupplyTrackValidationException("Información Repetida");
                throw sql;
            }
            catch (Exception ex)
            {
                // Non-SQL failures, such as a parse failure of the scalar result, are rethrown to
                // the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Searches cuotas via ST_ConsultarCuotas. An empty string or int.MinValue means "no
        /// filter" and leaves that parameter without a value. activo is always sent, so this method
        /// cannot ask for active and inactive rows together. Text arguments must not be null,
        /// because Equals is called on them before any check.
        /// </summary>
        public static DataSet Consultar(string CNet, string clave, string descripcion, string description,
            int idPais, bool activo, string codigoAduana, string codigoNumerico)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[7];
                parameters[0] = new SqlParameter("@clave", SqlDbType.VarChar);
                parameters[1] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parameters[2] = new SqlParameter("@description", SqlDbType.VarChar);
                parameters[3] = new SqlParameter("@idPais", SqlDbType.Int);
                parameters[4] = new SqlParameter("@activo", SqlDbType.Bit);
                parameters[5] = new SqlParameter("@codigoAduana", SqlDbType.VarChar);
                parameters[6] = new SqlParameter("@codigoNumerico", SqlDbType.VarChar);

                // The filters are shaped differently. clave and codigoAduana get a trailing '%',
                // so "AB" becomes "AB%". descripcion and description are wrapped on both sides, so
                // "caja" becomes "%caja%". codigoNumerico is sent exactly as given.
                if (!clave.Equals(string.Empty)) parameters[0].Value = clave + '%';
                if (!descripcion.Equals(string.Empty)) parameters[1].Value = '%' + descripcion + '%';
                if (!description.Equals(string.Empty)) parameters[2].Value = '%' + description + '%';
                if (!idPais.Equals(int.MinValue)) parameters[3].Value = idPais;
                parameters[4].Value = activo;
                if (!codigoAduana.Equals(string.Empty)) parameters[5].Value = codigoAduana + '%';
                if (!codigoNumerico.Equals(string.Empty)) parameters[6].Value = codigoNumerico;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarCuotas", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes through ST_EliminarConfiguracionCuotas using cuota, tratado and país; any of the
        /// three ids can be left out with int.MinValue. Delete methods here pass 1 as the log's
        /// second argument. This overload always logs idCuota, even when it was int.MinValue and so
        /// not sent.
        /// </summary>
        public static void EliminarConfiguracionCuotas(string CNet, int idCuota, int idTratado, int idPais)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[3];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idTratado", SqlDbType.Int);
                parameters[2] = new SqlParameter("@idPais", SqlDbType.Int);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idTratado.Equals(int.MinValue)) parameters[1].Value = idTratado;
                if (!idPais.Equals(int.MinValue)) parameters[2].Value = idPais;

                // The affected-row count from ExecuteNonQuery is discarded, so a delete that
                // matches nothing returns normally and is still logged.
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarConfiguracionCuotas", parameters);
                clsActionLog.Insert(CNet, 1, "ST_EliminarConfiguracionCuotas", idCuota);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EliminarConfiguracionCuotas(string CNet, int idCuota, int idDominio)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idDominio", SqlDbType.Int);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idDominio.Equals(int.MinValue)) parameters[1].Value = idDominio;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarConfiguracionCuotas", parameters);
                clsActionLog.Insert(CNet, 1, "ST_EliminarConfiguracionCuotas", idCuota);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EliminarConfiguracionCuotas(string CNet, int idConfiguracion)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter("@idconfiguracion", SqlDbType.Int);

                if (!idConfiguracion.Equals(int.MinValue)) parameters[0].Value = idConfiguracion;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarConfiguracionCuotas", parameters);
                clsActionLog.Insert(CNet, 1, "ST_EliminarConfiguracionCuotas", idConfiguracion);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EliminarConfiguracionClavePerfilAduaneroXCuota(string CNet, int idCuota, int idPerfilAduanero)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idPerfilAduanero", SqlDbType.Int);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idPerfilAduanero.Equals(int.MinValue)) parameters[1].Value = idPerfilAduanero;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarConfiguracionCuotas", parameters);
                clsActionLog.Insert(CNet, 1, "ST_EliminarConfiguracionCuotas", idPerfilAduanero);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Links a cuota to a catálogo entry through ST_AplicarConfiguracionCuotas and returns
        /// nothing. The overload with desde and hasta reads a result instead.
        /// </summary>
        public static void AplicarConfiguracionCuotas(string CNet, int idCuota, int idCatalogo)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idCatalogo", SqlDbType.Int);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idCatalogo.Equals(int.MinValue)) parameters[1].Value = idCatalogo;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarConfiguracionCuotas", parameters);
                clsActionLog.Insert(CNet, 0, "ST_AplicarConfiguracionCuotas", idCuota);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void AplicarConfiguracionFraccionesCuotas(string CNet, int idCuota, int idFraccion)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idFraccion", SqlDbType.Int);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idFraccion.Equals(int.MinValue)) parameters[1].Value = idFraccion;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarConfiguracionCuotas", parameters);
                clsActionLog.Insert(CNet, 0, "ST_AplicarConfiguracionCuotas", idCuota);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a desde/hasta range with the configuration and returns the procedure's scalar
        /// result, which is also logged. float.MinValue marks an omitted bound, so passing it for
        /// hasta sends only the lower limit.
        /// </summary>
        public static int AplicarConfiguracionCuotas(string CNet, int idConfiguracion, int idCuota, int idCatalogo, float desde, float hasta)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[5];
                parameters[0] = new SqlParameter("@idconfiguracion", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[2] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                parameters[3] = new SqlParameter("@desde", SqlDbType.Money);
                parameters[4] = new SqlParameter("@hasta", SqlDbType.Money);

                if (!idConfiguracion.Equals(int.MinValue)) parameters[0].Value = idConfiguracion;
                if (!idCuota.Equals(int.MinValue)) parameters[1].Value = idCuota;
                if (!idCatalogo.Equals(int.MinValue)) parameters[2].Value = idCatalogo;
                // Exact equality with float.MinValue works because the marker is passed in
                // unchanged rather than computed. Any other value, including 0, is sent.
                if (!desde.Equals(float.MinValue)) parameters[3].Value = desde;
                if (!hasta.Equals(float.MinValue)) parameters[4].Value = hasta;

                int result = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure,
                    "ST_AplicarConfiguracionCuotas", parameters).ToString());
                clsActionLog.Insert(CNet, 0, "ST_AplicarConfiguracionCuotas", result);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarTratadosXCuota(string CNet, int idCuota, string culture)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!culture.Equals(string.Empty)) parameters[1].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarTratadosXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same argument rules as ConsultarTratadosXCuota, applied to
        /// ST_ConsultarPerfilesAduanerosXCuota.
        /// </summary>
        public static DataSet ConsultarPerfilesAduanerosXCuota(string CNet, int idCuota, string culture)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!culture.Equals(string.Empty)) parameters[1].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarPerfilesAduanerosXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// nivel is always assigned, unlike the ids. An empty string is therefore sent as a value
        /// and not treated as "no filter".
        /// </summary>
        public static DataSet ConsultarClavesTratadosXCuota(string CNet, int idCuota, int idTratado, int idPais, string nivel)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[4];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idTratado", SqlDbType.Int);
                parameters[2] = new SqlParameter("@idPais", SqlDbType.Int);
                parameters[3] = new SqlParameter("@nivel", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idTratado.Equals(int.MinValue)) parameters[1].Value = idTratado;
                if (!idPais.Equals(int.MinValue)) parameters[2].Value = idPais;
                parameters[3].Value = nivel;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarClavesTratadosXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarCatalogoXCuota(string CNet, int idCuota, int idDominio, string culture)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[3];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idDominio", SqlDbType.Int);
                parameters[2] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idDominio.Equals(int.MinValue)) parameters[1].Value = idDominio;
                if (!culture.Equals(string.Empty)) parameters[2].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarCatalogoXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarCatalogoXCuota(string CNet, int idCuota, int idDominio, int idPais, string culture)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[4];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idDominio", SqlDbType.Int);
                parameters[2] = new SqlParameter("@idPais", SqlDbType.Int);
                parameters[3] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idDominio.Equals(int.MinValue)) parameters[1].Value = idDominio;
                if (!idPais.Equals(int.MinValue)) parameters[2].Value = idPais;
                if (!culture.Equals(string.Empty)) parameters[3].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarCatalogoXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarFraccionesXCuota(string CNet, int idCuota, string culture)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!culture.Equals(string.Empty)) parameters[1].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarFraccionesXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarFraccionesXCuota(string CNet, int idCuota, int idFraccion)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idFraccion", SqlDbType.Int);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idFraccion.Equals(int.MinValue)) parameters[1].Value = idFraccion;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarFraccionesXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same argument handling as the other culture lookups, against ST_ConsultarMaxMinXCuota.
        /// </summary>
        public static DataSet ConsultarMaxMinXCuota(string CNet, int idCuota, string culture)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!culture.Equals(string.Empty)) parameters[1].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarMaxMinXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors ConsultarClavesTratadosXCuota, with idPerfilAduanero in place of idTratado and
        /// nivel always sent. It calls a procedure whose name starts with GT_ rather than ST_.
        /// </summary>
        public static DataSet ConsultarClavesPerfilAduaneroXCuota(string CNet, int idCuota, int idPerfilAduanero, int idPais, string nivel)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[4];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idPerfilAduanero", SqlDbType.Int);
                parameters[2] = new SqlParameter("@idPais", SqlDbType.Int);
                parameters[3] = new SqlParameter("@nivel", SqlDbType.VarChar);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idPerfilAduanero.Equals(int.MinValue)) parameters[1].Value = idPerfilAduanero;
                if (!idPais.Equals(int.MinValue)) parameters[2].Value = idPais;
                parameters[3].Value = nivel;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "GT_ConsultarClavesPerfilAduaneroXCuota", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void AplicarConfiguracionPerfilAduaneroCuotas(string CNet, int idCuota, int idClavePerfilAduanero)
        {
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@idCuota", SqlDbType.Int);
                parameters[1] = new SqlParameter("@idClavePerfilAduanero", SqlDbType.Int);

                if (!idCuota.Equals(int.MinValue)) parameters[0].Value = idCuota;
                if (!idClavePerfilAduanero.Equals(int.MinValue)) parameters[1].Value = idClavePerfilAduanero;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarConfiguracionCuotas", parameters);
                clsActionLog.Insert(CNet, 0, "ST_AplicarConfiguracionCuotas", idCuota);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
