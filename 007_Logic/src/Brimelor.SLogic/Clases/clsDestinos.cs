/*
 * Wraps SQL Server stored procedures for destinations and LOCODE functions in static methods. Each
 * method builds a SqlParameter array, runs one procedure through SqlHelper on the connection
 * string CNet, and returns a DataSet, a scalar or nothing. The query methods treat Int32.MinValue
 * (or -1 in one overload) and empty strings as "no filter" and leave that parameter's Value unset;
 * text filters are wrapped in % wildcards. The write methods add an entry with clsActionLog.Insert
 * only after the procedure succeeds, so a failed call logs nothing. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects.Logger;
using MELTEMEX.Shared;

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsDestinos
    {
        public clsDestinos()
        {
        }
        /// <summary>
        /// Searches destinations with optional filters. No string argument may be null, because
        /// each one is tested with Equals on the instance, and that throws NullReferenceException
        /// on null. activo and culture are sent whatever their value.
        /// </summary>
        public static DataSet Consultar(string CNet, int idPais, int idEstado, int idCiudad, string LOCODE, string nombre, string name, string IATA, bool activo, string culture, string funcionesOficiales, string funcionesSinRegistro, string Latitud, string Longitud)
        {
            try
            {
                // Parameters are bound by name, so the slots need not follow declaration order:
                // @name sits in slot 10, after @nombre in slot 4. All 13 slots are filled before
                // the call.
                SqlParameter[] prms = new SqlParameter[13];
                prms[0] = new SqlParameter("@idPais", SqlDbType.Int);
                prms[1] = new SqlParameter("@idEstado", SqlDbType.Int);
                prms[2] = new SqlParameter("@idCiudad", SqlDbType.Int);
                prms[3] = new SqlParameter("@LOCODE", SqlDbType.VarChar);
                prms[4] = new SqlParameter("@nombre", SqlDbType.VarChar);
                prms[10] = new SqlParameter("@name", SqlDbType.VarChar);
                prms[5] = new SqlParameter("@IATA", SqlDbType.VarChar);
                prms[6] = new SqlParameter("@activo", SqlDbType.Bit);
                prms[7] = new SqlParameter("@culture", SqlDbType.Char);
                prms[8] = new SqlParameter("@funcionesOficiales", SqlDbType.Char);
                prms[9] = new SqlParameter("@funcionesSinRegistro", SqlDbType.Char);
                prms[11] = new SqlParameter("@latitud", SqlDbType.VarChar);
                prms[12] = new SqlParameter("@longitud", SqlDbType.VarChar);

                // Int32.MinValue means no filter: the parameter gets no Value, so the procedure
                // falls back to its declared default instead of receiving a number. Any other
                // value, including 0, is sent.
                if (!idPais.Equals(Int32.MinValue)) prms[0].Value = idPais;
                if (!idEstado.Equals(Int32.MinValue)) prms[1].Value = idEstado;
                if (!idCiudad.Equals(Int32.MinValue)) prms[2].Value = idCiudad;
                // Adding a '%' char to each side of a string gives a string, so "MEX" is sent as
                // "%MEX%". IATA below is sent as given, without wildcards.
                if (!LOCODE.Equals(String.Empty)) prms[3].Value = '%' + LOCODE + '%';
                if (!nombre.Equals(String.Empty)) prms[4].Value = '%' + nombre + '%';
                if (!name.Equals(String.Empty)) prms[10].Value = '%' + name + '%';
                if (!IATA.Equals(String.Empty)) prms[5].Value = IATA;
                prms[6].Value = activo;
                prms[7].Value = culture;
                if (!funcionesOficiales.Equals(String.Empty)) prms[8].Value = funcionesOficiales;
                if (!funcionesSinRegistro.Equals(String.Empty)) prms[9].Value = funcionesSinRegistro;
                // Coordinates are filtered as text with the same wildcard wrapping, so "19.4" is
                // sent as "%19.4%".
                if (!Latitud.Equals(String.Empty)) prms[11].Value = '%' + Latitud + '%';
                if (!Longitud.Equals(String.Empty)) prms[12].Value = '%' + Longitud + '%';

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDestinos", prms);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Saves a destination and returns the integer the procedure yields. Unlike Consultar, the
        /// text values have no empty checks and no wildcards, so an empty string is sent as an
        /// empty string rather than left unset.
        /// </summary>
        public static int Aplicar(string CNet, int idDestino, int idCiudad, string LOCODE, string nombre, string name, string IATA, bool activo, string latitud, string longitud)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[9];
                prms[0] = new SqlParameter("@idDestino", SqlDbType.Int);
                prms[1] = new SqlParameter("@idCiudad", SqlDbType.Int);
                prms[2] = new SqlParameter("@LOCODE", SqlDbType.VarChar);
                prms[3] = new SqlParameter("@nombre", SqlDbType.VarChar);
                prms[6] = new SqlParameter("@name", SqlDbType.VarChar);
                prms[4] = new SqlParameter("@IATA", SqlDbType.VarChar);
                prms[5] = new SqlParameter("@activo", SqlDbType.Bit);
                prms[7] = new SqlParameter("@latitud", SqlDbType.VarChar);
                prms[8] = new SqlParameter("@longitud", SqlDbType.VarChar);

                // Int32.MinValue leaves @idDestino without a value so the procedure's default
                // applies.
                if (!idDestino.Equals(Int32.MinValue)) prms[0].Value = idDestino;
                if (!idCiudad.Equals(Int32.MinValue)) prms[1].Value = idCiudad;
                prms[2].Value = LOCODE;
                prms[3].Value = nombre;
                prms[6].Value = name;
                prms[4].Value = IATA;
                prms[5].Value = activo;
                prms[7].Value = latitud;
                prms[8].Value = longitud;

                // The scalar goes through ToString and int.Parse, so the procedure must return a
                // non-null value whose text is an integer. Otherwise an exception is thrown before
                // anything is logged.
                int result= int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarDestinos", prms).ToString());
                // Written only after both the procedure and the parse succeed. The returned
                // integer is the record reference of the INS entry.
                clsActionLog.Insert(CNet, (int)clsActionLog.LogAction.INS, "ST_AplicarDestinos", result);
                return result;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Consulta los destinos dependiendo del tipo de transporte
        /// </summary>
        public static DataSet Consultar(string CNet, int idTipoTransporte, int idPais, string nombre, bool activo, string culture)
        {
            // Follows the same conventions as the other Consultar: Int32.MinValue ids and an empty
            // nombre leave their parameters unset, and nombre must not be null.
            try
            {
                SqlParameter[] prms = new SqlParameter[5];
                prms[0] = new SqlParameter("@idTipoTransporte", SqlDbType.Int);
                prms[1] = new SqlParameter("@idPais", SqlDbType.Int);
                prms[2] = new SqlParameter("@nombre", SqlDbType.VarChar);
                // This constructor infers the SQL type from the value (Bit for the bool, NVarChar
                // for the string), and the value is always set.
                prms[3] = new SqlParameter("@activo", activo);
                prms[4] = new SqlParameter("@culture", culture);
                if (!idTipoTransporte.Equals(Int32.MinValue)) prms[0].Value = idTipoTransporte;
                if (!idPais.Equals(Int32.MinValue)) prms[1].Value = idPais;
                if (!nombre.Equals(String.Empty)) prms[2].Value = '%' + nombre + '%';

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDestinosXTipoTransporte", prms);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the LOCODE function rows linked to one destination. idDestino is sent without
        /// any sentinel check.
        /// </summary>
        public static DataSet ConsultarFuncionesLOCODEXOrigenDestino(string CNet, int idDestino)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[1];
                prms[0] = new SqlParameter("@idDestino", SqlDbType.Int);
                prms[0].Value = idDestino;
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFuncionesLOCODEXOrigenDestino", prms);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Removes the LOCODE function links of one destination, then writes a DEL log entry keyed
        /// by idDestino.
        /// </summary>
        public static void EliminarFuncionesLOCODEXOrigenDestino(string CNet, int idDestino)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[1];
                prms[0] = new SqlParameter("@idDestino", SqlDbType.Int);
                prms[0].Value = idDestino;
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarFuncionesLOCODEXOrigenDestino", prms);
                clsActionLog.Insert(CNet, (int)clsActionLog.LogAction.DEL, "ST_EliminarFuncionesLOCODEXOrigenDestino", idDestino);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Adds one function code to a destination, with oficial sent as a bit. The INS log entry
        /// is keyed by idDestino, not by the code.
        /// </summary>
        public static void AplicarFuncionesLOCODEXOrigenDestino(string CNet, int idDestino, string codigo, bool oficial)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[3];
                prms[0] = new SqlParameter("@idDestino", SqlDbType.Int);
                prms[1] = new SqlParameter("@codigo", SqlDbType.VarChar);
                prms[2] = new SqlParameter("@oficial", SqlDbType.Bit);
                prms[0].Value = idDestino;
                prms[1].Value = codigo;
                prms[2].Value = oficial;
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarFuncionesLOCODEXOrigenDestino", prms);
                clsActionLog.Insert(CNet, (int)clsActionLog.LogAction.INS, "ST_AplicarFuncionesLOCODEXOrigenDestino", idDestino);
            }
            catch (Exception ex) { throw ex; }
        }

        public static DataSet ConsultarFuncionesLOCODE(string CNet, bool activo, string culture)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[2];
                prms[0] = new SqlParameter("@activo", activo);
                prms[1] = new SqlParameter("@culture", culture);
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFuncionesLOCODE", prms);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Sends idTipoTransporte as given, so -1 and Int32.MinValue arrive as real values here.
        /// </summary>
        public static DataSet ConsultarFuncionesLOCODE(string CNet, int idTipoTransporte)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[1];
                prms[0] = new SqlParameter("@idTipoTransporte", SqlDbType.Int);
                prms[0].Value = idTipoTransporte;
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFuncionesLOCODE", prms);
            }
            catch (Exception ex) { throw ex; }
        }

        public static void AplicarFuncionesLOCODE(string CNet, string codigo, string descripcion, string description, int idTipoTransporte, bool activo)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[5];
                prms[0] = new SqlParameter("@codigo", codigo);
                prms[1] = new SqlParameter("@descripcion", descripcion);
                prms[2] = new SqlParameter("@description", description);
                prms[3] = new SqlParameter("@idTipoTransporte", idTipoTransporte);
                prms[4] = new SqlParameter("@activo", activo);
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarFuncionesLOCODE", prms);
                // The log description carries the code: codigo "CF1" gives
                // "ST_AplicarFuncionesLOCODE:codigo=CF1". idTipoTransporte is the record
                // reference.
                clsActionLog.Insert(CNet, (int)clsActionLog.LogAction.INS, "ST_AplicarFuncionesLOCODE:codigo=" + codigo, idTipoTransporte);
            }
            catch (SqlException ex)
            {

                // SQL Server error 2627 is a PRIMARY KEY or UNIQUE constraint violation. It is
                // turned into a validation exception with the key errCodigoRepetido. Other
                // SqlExceptions are rethrown, and non-SQL exceptions are not caught here.
                if (ex.Number.Equals(2627)) throw new global::SupplyTrack.Exceptions.SupplyTrackValidationException("errCodigoRepetido");

                throw ex;
            }
        }

        /// <summary>
        /// Filtered search of LOCODE functions. Here -1, not Int32.MinValue, is the "no filter"
        /// value for idTipoTransporte.
        /// </summary>
        public static DataSet ConsultarFuncionesLOCODE(string CNet, string codigo, string descripcion, string description, int idTipoTransporte,bool activo,string culture)
        {
            try
            {
                SqlParameter[] prms = new SqlParameter[6];
                prms[0] = new SqlParameter("@codigo", SqlDbType.VarChar);
                prms[1] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                prms[2] = new SqlParameter("@description", SqlDbType.VarChar);
                prms[3] = new SqlParameter("@idTipoTransporte", SqlDbType.VarChar);
                prms[4] = new SqlParameter("@activo",activo);
                prms[5] = new SqlParameter("@culture", culture);

                // Uses != rather than Equals, so null strings do not throw. A null codigo becomes
                // a null Value, but a null descripcion or description becomes "%%", because
                // concatenating null yields an empty string.
                if (codigo != String.Empty) prms[0].Value = codigo;
                if (descripcion != String.Empty) prms[1].Value = '%' + descripcion + '%';
                if (description != String.Empty) prms[2].Value = '%' + description + '%';
                // -1 means no transport type filter. Any other value, including 0, is sent.
                if (idTipoTransporte != -1) prms[3].Value = idTipoTransporte;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFuncionesLOCODE", prms);
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
