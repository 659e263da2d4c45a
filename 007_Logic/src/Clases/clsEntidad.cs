/*
 * Static data-access methods for entities and their related records: customs patents, customs
 * offices per patent, catalog links, customs profiles, parent and child entities, contacts and
 * customs-agent minimums. Each method takes a connection string, builds an array of SqlParameter
 * objects, runs one named stored procedure through SqlHelper (or DataSetHelper in two methods),
 * and returns a DataSet, an int or nothing. The class keeps no state, so calls can come in any
 * order. The write methods log their action through clsActionLog only after the procedure returns
 * without error. Sentinel inputs such as int.MinValue, -1, "-1" or an empty string mark a filter
 * as not given and leave that parameter's value unset, and text filters usually get '%' characters
 * before or after the typed text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Holds only static methods, so callers use it without creating an instance, and every method
    /// gets its connection through the string passed on each call.
    /// </summary>
    public class clsEntidad
    {

        /// <summary>
        /// The constructor does nothing; the instance has no fields and every other member is
        /// static.
        /// </summary>
        public clsEntidad()
        {
        }

        #region"CRUD de Entidad"
        /// <summary>
        /// Saves one entity through GT_AplicarEntidad and returns the entity id the procedure hands
        /// back, then writes an action-log entry for that id. Parameters are matched to the
        /// procedure by name, not by position. Some inputs are sentinels that leave a parameter
        /// unset instead of sending the value given.
        /// </summary>
        public static int Aplicar(string cNet, int idEntidad, string tipo, string numeroEntidad, string numeroCorporativo, string razonSocial,

            string dir1, string dir2, int idPais, string estado, int idCiudad, int idEstado, string cp, string telefono1, string telefono2,

            string fax, string rfc, string contacto, string email, string pgWeb1, string pgWeb2, string siglas, bool activo, int idCompania,

            string urlLogo, string CURP, int IdGiro, bool Productor, string NombreCorto, string loginContacto, string representanteLegal,
            string rfcRepresentanteLegal, /*SREP-34 - Vinculacion entre expedientes*/int vinculacion, int idTimeZone,
            int idDefaultLocation, bool isDummy)
        {
            // The catch blocks throughout this class rethrow the same exception object to the
            // caller, so failures from SqlHelper, parsing or logging reach the caller with their
            // original type.
            try
            {
                // The array has exactly 35 slots and each index from 0 to 34 is filled below;
                // adding a parameter means growing this size as well, or the new index is out of
                // range.
                SqlParameter[] ArrayParametros = new SqlParameter[35];

                ArrayParametros[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[2] = new SqlParameter("@numeroEntidad", SqlDbType.VarChar);
                ArrayParametros[3] = new SqlParameter("@numeroCorporativo", SqlDbType.VarChar);
                ArrayParametros[4] = new SqlParameter("@razonSocial", SqlDbType.VarChar);

                ArrayParametros[5] = new SqlParameter("@dir1", SqlDbType.VarChar);
                ArrayParametros[6] = new SqlParameter("@dir2", SqlDbType.VarChar);
                ArrayParametros[7] = new SqlParameter("@idPais", SqlDbType.Int);
                ArrayParametros[8] = new SqlParameter("@estado", SqlDbType.VarChar);
                ArrayParametros[9] = new SqlParameter("@idCiudad", SqlDbType.Int);

                ArrayParametros[10] = new SqlParameter("@idEstado", SqlDbType.Int);
                ArrayParametros[11] = new SqlParameter("@CP", SqlDbType.VarChar);
                ArrayParametros[12] = new SqlParameter("@telefono1", SqlDbType.VarChar);
                ArrayParametros[13] = new SqlParameter("@telefono2", SqlDbType.VarChar);
                ArrayParametros[14] = new SqlParameter("@fax", SqlDbType.VarChar);

                ArrayParametros[15] = new SqlParameter("@RFC", SqlDbType.VarChar);
                ArrayParametros[16] = new SqlParameter("@contacto", SqlDbType.VarChar);
                ArrayParametros[17] = new SqlParameter("@email", SqlDbType.VarChar);
                ArrayParametros[18] = new SqlParameter("@pgWeb1", SqlDbType.VarChar);
                ArrayParametros[19] = new SqlParameter("@pgWeb2", SqlDbType.VarChar);

                ArrayParametros[20] = new SqlParameter("@siglas", SqlDbType.VarChar);
                ArrayParametros[21] = new SqlParameter("@Activo", SqlDbType.Bit);
                ArrayParametros[22] = new SqlParameter("@IdCompania", SqlDbType.Int);
                ArrayParametros[23] = new SqlParameter("@urlLogo", SqlDbType.VarChar);
                ArrayParametros[24] = new SqlParameter("@CURP", SqlDbType.VarChar);

                ArrayParametros[25] = new SqlParameter("@IdGiro", SqlDbType.Int);
                ArrayParametros[26] = new SqlParameter("@Productor", SqlDbType.Bit);
                ArrayParametros[27] = new SqlParameter("@NombreCorto", SqlDbType.VarChar);
                ArrayParametros[28] = new SqlParameter("@loginContacto", SqlDbType.VarChar);
                // Unlike the typed constructors above, these four take their value directly, so
                // the SQL type is inferred from the argument and the value is set at once, with no
                // later assignment.
                ArrayParametros[29] = new SqlParameter("@representanteLegal", representanteLegal);
                ArrayParametros[30] = new SqlParameter("@rfcRepresentanteLegal", rfcRepresentanteLegal);
                /*REQUERIMIENTO SREP-34 - Vinculacion entre expedientes*/
                ArrayParametros[31] = new SqlParameter("@vinculacion", vinculacion);
                // idTimeZone is always sent, including 0 or negative numbers, because no sentinel
                // check guards it.
                ArrayParametros[32] = new SqlParameter("@idTimeZone", idTimeZone);
                // @idDefaultLocation is typed here but gets a value only through the check on
                // idDefaultLocation further down.
                ArrayParametros[33] = new SqlParameter("@idDefaultLocation", SqlDbType.Int);
                ArrayParametros[34] = new SqlParameter("@IsDummy", SqlDbType.Bit);

                
                // int.MinValue means the caller gives no entity id, so @idEntidad keeps no value;
                // any other number, including 0, is sent as it is.
                if (!idEntidad.Equals(int.MinValue)) ArrayParametros[0].Value = idEntidad;
                ArrayParametros[1].Value = tipo;
                ArrayParametros[2].Value = numeroEntidad;
                ArrayParametros[3].Value = numeroCorporativo;
                ArrayParametros[4].Value = razonSocial;
                ArrayParametros[5].Value = dir1;
                ArrayParametros[6].Value = dir2;
                ArrayParametros[7].Value = idPais;
                ArrayParametros[8].Value = estado;
                ArrayParametros[9].Value = idCiudad;
                ArrayParametros[10].Value = idEstado;
                ArrayParametros[11].Value = cp;
                ArrayParametros[12].Value = telefono1;
                ArrayParametros[13].Value = telefono2;
                ArrayParametros[14].Value = fax;
                ArrayParametros[15].Value = rfc;
                ArrayParametros[16].Value = contacto;
                ArrayParametros[17].Value = email;
                ArrayParametros[18].Value = pgWeb1;
                ArrayParametros[19].Value = pgWeb2;
                ArrayParametros[20].Value = siglas;
                ArrayParametros[21].Value = activo;
                // The same int.MinValue rule applies to the company id: int.MinValue leaves
                // @IdCompania unset, and every other value is passed through.
                if (!idCompania.Equals(int.MinValue)) ArrayParametros[22].Value = idCompania;
                ArrayParametros[23].Value = urlLogo;
                ArrayParametros[24].Value = CURP;
                ArrayParametros[25].Value = IdGiro;
                ArrayParametros[26].Value = Productor;
                ArrayParametros[27].Value = NombreCorto;
                // The string "-1" marks no contact login, so @loginContacto keeps no value; any
                // other string, including an empty one, is assigned as given.
                if (loginContacto != "-1") ArrayParametros[28].Value = loginContacto;
                // Only positive location ids are sent: 7 is assigned, while 0 or -3 leave
                // @idDefaultLocation unset.
                if (idDefaultLocation > 0) ArrayParametros[33].Value = idDefaultLocation;
                ArrayParametros[34].Value = isDummy;

                // ExecuteScalar returns the first column of the first row the procedure produces;
                // its text is parsed as an int. A null result makes ToString throw, and
                // non-numeric text makes int.Parse throw a FormatException, so in both cases no
                // log entry is written.
                int idEntidadAplicado = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarEntidad", ArrayParametros).ToString());

                // Logging runs only after the save has returned an id, so the log entry records
                // the id actually applied, which may differ from the idEntidad passed in.
                clsActionLog.Insert(cNet, 0, "GT_AplicarEntidad", idEntidadAplicado);

                return idEntidadAplicado;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one entity by id through GT_ConsultarEntidad; here the id is sent even if it is
        /// int.MinValue, because there is no sentinel check.
        /// </summary>
        public static DataSet Consultar(string cNet, int idEntidad)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[1];
                ArrayParametros[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
                ArrayParametros[0].Value = idEntidad;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads an entity together with its parent through ST_ConsultarEntidadYPadre, passing the
        /// id unchanged.
        /// </summary>
        public static DataSet ConsultarEntidadYPadre(string cNet, Int32 IdEntidad)
        {

            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[1];
                ArrayParametros[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                ArrayParametros[0].Value = IdEntidad;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarEntidadYPadre", ArrayParametros);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Filters GT_ConsultarEntidad by type and active flag only; the array has three slots but
        /// only two parameters are created and filled.
        /// </summary>
        public static DataSet Consultar(string cNet, string tipo, bool activo)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];
                ArrayParametros[0] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[1] = new SqlParameter("@activo", SqlDbType.Bit);

                ArrayParametros[0].Value = tipo;
                ArrayParametros[1].Value = activo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Filters GT_ConsultarEntidad by type and company id; both values are sent without
        /// sentinel checks.
        /// </summary>
        public static DataSet Consultar(string cNet, string tipo, int idCompania)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];
                ArrayParametros[0] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[1] = new SqlParameter("@idCompania", SqlDbType.Int);

                ArrayParametros[0].Value = tipo;
                ArrayParametros[1].Value = idCompania;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches business units through dbo.GT_ConsultaUnidadNegocio. RazonSocial gets a
        /// trailing wildcard, so "ACME" is sent as "ACME%". Empty strings and int.MinValue leave
        /// their parameters unset. A null RazonSocial or Tipo throws on the Equals call before any
        /// query runs.
        /// </summary>
        public static DataSet Consultar(string CNet, string RazonSocial, string Tipo, bool Activo, int strCompania)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[4];
                ArrayParametros[0] = new SqlParameter("@RazonSocial", SqlDbType.VarChar);
                ArrayParametros[1] = new SqlParameter("@Tipo", SqlDbType.VarChar);
                ArrayParametros[2] = new SqlParameter("@Activo", SqlDbType.Bit);
                ArrayParametros[3] = new SqlParameter("@Compania", SqlDbType.Int);

                // Only a non-empty name is sent; an empty name leaves @RazonSocial with no value
                // rather than sending "%".
                if (!RazonSocial.Equals(string.Empty)) ArrayParametros[0].Value = RazonSocial + "%";
                if (!Tipo.Equals(string.Empty)) ArrayParametros[1].Value = Tipo;
                ArrayParametros[2].Value = Activo;
                // int.MinValue leaves @Compania unset; any other company id, including 0, is
                // passed.
                if (!strCompania.Equals(int.MinValue)) ArrayParametros[3].Value = strCompania;

                DataSet response = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultaUnidadNegocio", ArrayParametros);

                return response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Filters GT_ConsultarEntidad by type, company and active flag, all sent as given.
        /// </summary>
        public static DataSet Consultar(string cNet, string tipo, int idCompania, bool activo)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];
                ArrayParametros[0] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[1] = new SqlParameter("@idCompania", SqlDbType.Int);
                ArrayParametros[2] = new SqlParameter("@activo", SqlDbType.Bit);

                ArrayParametros[0].Value = tipo;
                ArrayParametros[1].Value = idCompania;
                ArrayParametros[2].Value = activo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the type, company and active filter above, with a country id added as a fourth
        /// parameter; none of the four has a sentinel check.
        /// </summary>
        public static DataSet ConsultarxPais(string cNet, string tipo, int idCompania, bool activo, int idPais)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[4];
                ArrayParametros[0] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[1] = new SqlParameter("@idCompania", SqlDbType.Int);
                ArrayParametros[2] = new SqlParameter("@activo", SqlDbType.Bit);
                ArrayParametros[3] = new SqlParameter("@idPais", SqlDbType.Int);

                ArrayParametros[0].Value = tipo;
                ArrayParametros[1].Value = idCompania;
                ArrayParametros[2].Value = activo;
                ArrayParametros[3].Value = idPais;
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists transport providers through GT_ConsultarProveedoresTransporte, filtered by parent
        /// entity, transport type and active flag.
        /// </summary>
        public static DataSet ConsultarProveedoresTransporte(string cNet, int idEntidadP, int idTipoTransporte, bool activo)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];
                ArrayParametros[0] = new SqlParameter("@idEntidadP", SqlDbType.Char);
                ArrayParametros[1] = new SqlParameter("@idTipoTransporte", SqlDbType.Int);
                ArrayParametros[2] = new SqlParameter("@activo", SqlDbType.Bit);

                // int.MinValue on either id leaves that parameter unset, so a caller can omit the
                // parent entity, the transport type or both while still filtering on the active
                // flag.
                if (!idEntidadP.Equals(int.MinValue)) ArrayParametros[0].Value = idEntidadP;
                if (!idTipoTransporte.Equals(int.MinValue)) ArrayParametros[1].Value = idTipoTransporte;
                ArrayParametros[2].Value = activo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarProveedoresTransporte", ArrayParametros);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Queries GT_ConsultarEntidad by entity id, type and company, with all three values sent
        /// unchanged.
        /// </summary>
        public static DataSet ConsultarDatosEntidad(string cNet, string Tipo, int idEntidad, int IdCompania)
        {
            try
            {
            SqlParameter[] ArrayParametros = new SqlParameter[3];
            ArrayParametros[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
            ArrayParametros[1] = new SqlParameter("@tipo", SqlDbType.VarChar);
            ArrayParametros[2] = new SqlParameter("@idCompania", SqlDbType.VarChar);

            ArrayParametros[0].Value = idEntidad;
            ArrayParametros[1].Value = Tipo;
            ArrayParametros[2].Value = IdCompania;

            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Searches producers through GT_ConsultarProductores. Number fields get a trailing
        /// wildcard and name fields get wildcards on both sides. An empty type and an int.MinValue
        /// company leave those parameters unset. The culture is passed straight through.
        /// </summary>
        public static DataSet ConsultarProductores(string cNet, string numeroEntidad, string numeroCorporativo, string razonSocial, string tipo, int idCompania, bool activo, string NombreCorto, string culture, bool isDummy)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[9];
                ArrayParametros[0] = new SqlParameter("@numeroEntidad", SqlDbType.VarChar);
                ArrayParametros[1] = new SqlParameter("@numeroCorporativo", SqlDbType.VarChar);
                ArrayParametros[2] = new SqlParameter("@razonSocial", SqlDbType.VarChar);
                ArrayParametros[3] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[4] = new SqlParameter("@IdCompania", SqlDbType.Int);
                ArrayParametros[5] = new SqlParameter("@activo", SqlDbType.Bit);
                ArrayParametros[6] = new SqlParameter("@NombreCorto", SqlDbType.VarChar);
                ArrayParametros[7] = new SqlParameter("@culture", culture);
                ArrayParametros[8] = new SqlParameter("@isDummy", SqlDbType.Bit);

                // Adding a char to a string gives a string, so "12" becomes "12%" and an empty
                // number becomes "%".
                ArrayParametros[0].Value = numeroEntidad + '%';
                ArrayParametros[1].Value = numeroCorporativo + '%';
                // Wildcards on both sides: "Sol" is sent as "%Sol%", and an empty name becomes
                // "%%".
                ArrayParametros[2].Value = '%' + razonSocial + '%';
                // Only the type uses a string.Empty check here; the number and name fields are
                // always sent with their wildcards.
                if (tipo != string.Empty) ArrayParametros[3].Value = tipo;
                if (!idCompania.Equals(int.MinValue)) ArrayParametros[4].Value = idCompania;
                ArrayParametros[5].Value = activo;
                ArrayParametros[6].Value = '%' + NombreCorto + '%';
                ArrayParametros[8].Value = isDummy;
               
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarProductores", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same producer search as the overload above, with an RFC filter added. The RFC is wrapped
        /// in wildcards on both sides, so "ABC" becomes "%ABC%".
        /// </summary>
        public static DataSet ConsultarProductores(string cNet, string numeroEntidad, string numeroCorporativo, string razonSocial, string tipo, int idCompania, bool activo, string NombreCorto, string culture, string RFC, bool isDummy)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[10];
                ArrayParametros[0] = new SqlParameter("@numeroEntidad", SqlDbType.VarChar);
                ArrayParametros[1] = new SqlParameter("@numeroCorporativo", SqlDbType.VarChar);
                ArrayParametros[2] = new SqlParameter("@razonSocial", SqlDbType.VarChar);
                ArrayParametros[3] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[4] = new SqlParameter("@IdCompania", SqlDbType.Int);
                ArrayParametros[5] = new SqlParameter("@activo", SqlDbType.Bit);
                ArrayParametros[6] = new SqlParameter("@NombreCorto", SqlDbType.VarChar);
                ArrayParametros[7] = new SqlParameter("@culture", culture);
                ArrayParametros[8] = new SqlParameter("@RFC", SqlDbType.VarChar);
                ArrayParametros[9] = new SqlParameter("@isDummy", SqlDbType.VarChar);

                ArrayParametros[0].Value = numeroEntidad + '%';
                ArrayParametros[1].Value = numeroCorporativo + '%';
                ArrayParametros[2].Value = '%' + razonSocial + '%';
                if (tipo != string.Empty) ArrayParametros[3].Value = tipo;
                if (!idCompania.Equals(int.MinValue)) ArrayParametros[4].Value = idCompania;
                ArrayParametros[5].Value = activo;
                ArrayParametros[6].Value = '%' + NombreCorto + '%';
                // Unlike the number fields, the RFC gets a leading '%' too, so it can match text
                // anywhere in the value.
                ArrayParametros[8].Value = '%' + RFC + '%';
                ArrayParametros[9].Value = isDummy;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarProductores", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// General entity search on GT_ConsultarEntidad that also carries the parent-entity switch
        /// and the user's entity id. The optional flags choose whether wildcards are added to the
        /// entity number, corporate number and company name. It runs through DataSetHelper and
        /// wraps a SqlException in SqlExceptionWrap.
        /// </summary>
        public static DataSet Consultar(string cNet, string numeroEntidad, string numeroCorporativo, string razonSocial, string tipo, 
                                        int idCompania, bool activo, string NombreCorto, string culture, bool ConsultarDeEntidadPadre, int IdEntidadUsuario, 
                                        bool mostrarCompania = false, bool addWildcardEntityNumber = true, bool addWildcardCorporateNumber = true, bool addWildcardRazonSocial = true)
        {
            try
            {
                // Eleven parameters are created, indices 0 to 10, inside an array sized for
                // twelve.
                SqlParameter[] ArrayParametros = new SqlParameter[12];
                ArrayParametros[0] = new SqlParameter("@numeroEntidad", SqlDbType.VarChar);
                ArrayParametros[1] = new SqlParameter("@numeroCorporativo", SqlDbType.VarChar);
                ArrayParametros[2] = new SqlParameter("@razonSocial", SqlDbType.VarChar);
                ArrayParametros[3] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[4] = new SqlParameter("@IdCompania", SqlDbType.Int);
                ArrayParametros[5] = new SqlParameter("@activo", SqlDbType.Bit);
                ArrayParametros[6] = new SqlParameter("@NombreCorto", SqlDbType.VarChar);
                ArrayParametros[7] = new SqlParameter("@culture", culture);
                // The parent-entity switch is passed by value, so its SQL type follows the bool
                // argument.
                ArrayParametros[8] = new SqlParameter("@ConsultarDeEntidadPadre", ConsultarDeEntidadPadre);
                ArrayParametros[9] = new SqlParameter("@IdEntidadUsuario", SqlDbType.Int);
                ArrayParametros[10] = new SqlParameter("@mostrarCompania", SqlDbType.Bit);


                // With addWildcardEntityNumber true, "A10" is sent as "A10%"; with it false, the
                // exact text "A10" is sent.
                ArrayParametros[0].Value = numeroEntidad + (addWildcardEntityNumber ? "%" : string.Empty);
                ArrayParametros[1].Value = numeroCorporativo + (addWildcardCorporateNumber ? "%" : string.Empty);
                // The same flag controls both sides of the name: with it true "Sol" becomes
                // "%Sol%", with it false "Sol" is sent as it is.
                ArrayParametros[2].Value = (addWildcardRazonSocial ? "%" : string.Empty) + razonSocial + (addWildcardRazonSocial ? "%" : string.Empty);
                // The if/else gives @mostrarCompania the same value as the flag; false is the
                // default when a caller omits it.
                if (mostrarCompania)
                    ArrayParametros[10].Value = true;
                else
                    ArrayParametros[10].Value = false;
                if (tipo != string.Empty) ArrayParametros[3].Value = tipo;
                if (!idCompania.Equals(int.MinValue)) ArrayParametros[4].Value = idCompania;
                ArrayParametros[5].Value = activo;
                // int.MinValue means no user entity, so @IdEntidadUsuario keeps no value; any
                // other id is sent.
                if (!IdEntidadUsuario.Equals(int.MinValue)) ArrayParametros[9].Value = IdEntidadUsuario;
                // NombreCorto is always wrapped on both sides, whatever the wildcard flags say,
                // because no flag covers it.
                ArrayParametros[6].Value = '%' + NombreCorto + '%';
                try
                {
                    // This overload goes through DataSetHelper, not SqlHelper, so any behavior
                    // specific to that helper applies only here and in the culture overload
                    // further down.
                    return global::SupplyTrack.Tools.DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
                }
                catch(SqlException sqlEx)
                {
                    // Only SqlException is wrapped; the wrapper then passes through the outer
                    // catch and is rethrown unchanged, while other exceptions skip this block.
                    throw new global::SupplyTrack.Tools.SqlExceptionWrap(sqlEx);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Entity search like the overload above, with RFC and dummy-flag filters added. It always
        /// adds wildcards: a trailing one on the two number fields and wildcards on both sides of
        /// the name, short name and RFC. It uses SqlHelper directly and has no SqlException
        /// wrapping.
        /// </summary>
        public static DataSet Consultar(string cNet, string numeroEntidad, string numeroCorporativo, string razonSocial, string tipo,
                                        int idCompania, bool activo, string NombreCorto, string culture, bool ConsultarDeEntidadPadre, int IdEntidadUsuario, string RFC, bool isDummy,
                                        bool mostrarCompania = false)
        {
            try
            {
                // All thirteen slots, indices 0 to 12, are created and filled.
                SqlParameter[] ArrayParametros = new SqlParameter[13];
                ArrayParametros[0] = new SqlParameter("@numeroEntidad", SqlDbType.VarChar);
                ArrayParametros[1] = new SqlParameter("@numeroCorporativo", SqlDbType.VarChar);
                ArrayParametros[2] = new SqlParameter("@razonSocial", SqlDbType.VarChar);
                ArrayParametros[3] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[4] = new SqlParameter("@IdCompania", SqlDbType.Int);
                ArrayParametros[5] = new SqlParameter("@activo", SqlDbType.Bit);
                ArrayParametros[6] = new SqlParameter("@NombreCorto", SqlDbType.VarChar);
                ArrayParametros[7] = new SqlParameter("@culture", culture);
                ArrayParametros[8] = new SqlParameter("@ConsultarDeEntidadPadre", ConsultarDeEntidadPadre);
                ArrayParametros[9] = new SqlParameter("@IdEntidadUsuario", SqlDbType.Int);
                ArrayParametros[10] = new SqlParameter("@mostrarCompania", SqlDbType.Bit);
                ArrayParametros[11] = new SqlParameter("@RFC", SqlDbType.VarChar);
                ArrayParametros[12] = new SqlParameter("@isDummy", SqlDbType.Bit);

                // Fixed wildcards here: "12" becomes "12%" and "Sol" becomes "%Sol%", with no way
                // for the caller to turn them off.
                ArrayParametros[0].Value = numeroEntidad + '%';
                ArrayParametros[1].Value = numeroCorporativo + '%';
                ArrayParametros[2].Value = '%' + razonSocial + '%';
                if (mostrarCompania)
                    ArrayParametros[10].Value = true;
                else
                    ArrayParametros[10].Value = false;
                if (tipo != string.Empty) ArrayParametros[3].Value = tipo;
                if (!idCompania.Equals(int.MinValue)) ArrayParametros[4].Value = idCompania;
                ArrayParametros[5].Value = activo;
                // The same int.MinValue rule as the overload above: a missing user entity leaves
                // @IdEntidadUsuario unset.
                if (!IdEntidadUsuario.Equals(int.MinValue)) ArrayParametros[9].Value = IdEntidadUsuario;
                ArrayParametros[6].Value = '%' + NombreCorto + '%';
                // An empty RFC becomes "%%" and is still sent, unlike the filters that check for
                // string.Empty.
                ArrayParametros[11].Value = '%' + RFC + '%';
                ArrayParametros[12].Value = isDummy;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Queries GT_ConsultarEntidad with the active flag as its only filter.
        /// </summary>
        public static DataSet Consultar(string cNet, bool activo)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[1];
                ArrayParametros[0] = new SqlParameter("@activo", SqlDbType.Bit);

                ArrayParametros[0].Value = activo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarUsuario(string cNet, string Login, bool activo)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];
                ArrayParametros[0] = new SqlParameter("@Login", SqlDbType.VarChar);
                ArrayParametros[1] = new SqlParameter("@Activo", SqlDbType.Bit);

                if (!Login.Equals(string.Empty)) ArrayParametros[0].Value = Login;
                ArrayParametros[1].Value = activo;
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadXUsuario", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region"Patentes"
        /// <summary>
        /// Searches patents for one entity through GT_ConsultarPatentesXEntidad. Each filter has
        /// its own "not given" marker: an empty string for number, name, RFC and CURP, "-1" for
        /// type, and -1 for country. Only the given filters get a value.
        /// </summary>
        public static DataSet ConsultarPatentesXEntidad(string cNet, int idEntidad, string numero, string nombre, string tipo, int idPais, bool activo, string culture, string rfc, string curp)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[9];
                // The entity id and active flag are set through the value constructor, so both are
                // always sent, with their SQL types inferred from the arguments.
                ArrayParametros[0] = new SqlParameter("@idEntidad", idEntidad);
                ArrayParametros[1] = new SqlParameter("@numero", SqlDbType.VarChar);
                ArrayParametros[2] = new SqlParameter("@nombre", SqlDbType.VarChar);
                ArrayParametros[3] = new SqlParameter("@tipo", SqlDbType.VarChar);
                ArrayParametros[4] = new SqlParameter("@idPais", SqlDbType.Int);
                ArrayParametros[5] = new SqlParameter("@activo", activo);
                ArrayParametros[6] = new SqlParameter("@culture", culture);
                ArrayParametros[7] = new SqlParameter("@rfc", SqlDbType.VarChar);
                ArrayParametros[8] = new SqlParameter("@curp", SqlDbType.VarChar);


                if (!numero.Equals(string.Empty)) ArrayParametros[1].Value = numero;
                // The name is matched on both sides, so "Norte" becomes "%Norte%".
                if (!nombre.Equals(string.Empty)) ArrayParametros[2].Value = '%' + nombre + '%';
                if (!tipo.Equals("-1")) ArrayParametros[3].Value = tipo;
                // Here -1 means no country, unlike the int.MinValue marker used by most methods in
                // this class.
                if (!idPais.Equals(-1)) ArrayParametros[4].Value = idPais;
                // RFC and CURP get only a trailing wildcard: "ABC" becomes "ABC%".
                if (!rfc.Equals(string.Empty)) ArrayParametros[7].Value = rfc + '%';
                if (!curp.Equals(string.Empty)) ArrayParametros[8].Value = curp + '%';

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPatentesXEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists an entity's patents, filtered only by active flag and culture. idEntidad is a
        /// nullable int; a null value boxes to a null parameter value, which is how the session
        /// helper at the end of the class passes an absent entity.
        /// </summary>
        public static DataSet ConsultarPatentesXEntidad(string cNet, int? idEntidad, bool activo, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];
                ArrayParametros[0] = new SqlParameter("@idEntidad", idEntidad);
                ArrayParametros[1] = new SqlParameter("@activo", activo);
                ArrayParametros[2] = new SqlParameter("@culture", culture);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPatentesXEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarPatentes(string cNet, int idCompany, bool activo, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];
                ArrayParametros[0] = new SqlParameter("@activo", activo);
                ArrayParametros[1] = new SqlParameter("@culture", culture);
                ArrayParametros[2] = new SqlParameter("@idCompany", idCompany);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPatentesXEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region"Catalogos"
        
        /// <summary>
        /// Reads the catalog entries linked to an entity within a domain. int.MinValue on either id
        /// and an empty culture each leave their parameter unset.
        /// </summary>
        public static DataSet ConsultarCatalogoXEntidad(string cNet, int idEntidad, int idDominio, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];
                ArrayParametros[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@idDominio", SqlDbType.Int);
                ArrayParametros[2] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idEntidad.Equals(int.MinValue)) ArrayParametros[0].Value = idEntidad;
                if (!idDominio.Equals(int.MinValue)) ArrayParametros[1].Value = idDominio;
                if (!culture.Equals(string.Empty)) ArrayParametros[2].Value = culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogoXEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Links a catalog entry to an entity within a domain. When the insert succeeds, the action
        /// is logged with the entity id in the text and the catalog id as the logged id.
        /// </summary>
        public static void InsertarCatalogoXEntidad(string CNet, int IdEntidad, int IdCatalogo, int IdDominio)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];

                ArrayParametros[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@IdCatalogo", SqlDbType.Int);
                ArrayParametros[2] = new SqlParameter("@IdDominio", SqlDbType.Int);

                ArrayParametros[0].Value = IdEntidad;
                ArrayParametros[1].Value = IdCatalogo;
                ArrayParametros[2].Value = IdDominio;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "GT_InsertarCatalogoXEntidad", ArrayParametros);
                
                // Logging follows the insert, so a failed insert throws before any log entry is
                // written.
                clsActionLog.Insert(CNet, 2, "GT_InsertarCatalogoXEntidad: IdEntidad=" + IdEntidad.ToString(), IdCatalogo);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        #endregion

        #region"Perfiles"

        /// <summary>
        /// Applies a customs profile to an entity through GT_AplicarPerfilesAduanerosXEntidad.
        /// int.MinValue for the link id and -1 for the sector leave those parameters unset. A
        /// duplicate-key error is turned into a validation exception for the caller.
        /// </summary>
        public static void AplicarPerfilesAduanerosXEntidad(string CNet, int idPerfilXEntidad, int idEntidad, int idPerfil, string autorizacion, string fechaAutorizacion, int idSector)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[6];

                ArrayParametros[0] = new SqlParameter("@idPerfilXEntidad", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@idEntidad", idEntidad);
                ArrayParametros[2] = new SqlParameter("@idPerfil", idPerfil);
                ArrayParametros[3] = new SqlParameter("@autorizacion", autorizacion);
                // The authorization date is passed as a string, so its SQL type follows the string
                // argument and any conversion to a date happens on the server.
                ArrayParametros[4] = new SqlParameter("@fechaAutorizacion", fechaAutorizacion);
                ArrayParametros[5] = new SqlParameter("@idSector", SqlDbType.Int);

                if (!idPerfilXEntidad.Equals(int.MinValue)) ArrayParametros[0].Value = idPerfilXEntidad;
                if (!idSector.Equals(-1)) ArrayParametros[5].Value = idSector;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "GT_AplicarPerfilesAduanerosXEntidad", ArrayParametros);
                // Logged only after the procedure succeeds, with the entity and profile ids in the
                // text and -1 as the logged id.
                clsActionLog.Insert(CNet, 0, "GT_InsertarCatalogoXEntidad: IdEntidad=" + idEntidad.ToString() + ",idPerfil=" + idPerfil.ToString(), -1);
            }
            catch (SqlException sEx)
            {
                // SQL Server error 2627 is a unique or primary key violation, so an entity that
                // already has this profile produces a SupplyTrackValidationException with a
                // readable message. This catch must stay before the general one, or it would never
                // run.
                if(sEx.Number.Equals(2627))
                {
                    throw new global::SupplyTrack.Exceptions.SupplyTrackValidationException("Información Repetida");
                }
                else
                {
                    // Any other SQL error is rethrown as it is.
                    throw sEx;
                }
                
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region"Relaciones"
        /// <summary>
        /// Removes an entity's catalog links for one domain, then logs the domain in the text and
        /// the entity as the logged id.
        /// </summary>
        public static void EliminarRelacionesCatalogosXEntidad(string CNet, int IdEntidad, int IdDominio)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];

                ArrayParametros[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@IdDominio", SqlDbType.Int);

                ArrayParametros[0].Value = IdEntidad;
                ArrayParametros[1].Value = IdDominio;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "GT_EliminarRelacionesCatalogosXEntidad", ArrayParametros);

                clsActionLog.Insert(CNet, 1, "GT_EliminarRelacionesCatalogosXEntidad: IdDominio=" + IdDominio.ToString(), IdEntidad);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the catalog links of an entity within a domain; both ids are sent with no sentinel
        /// check.
        /// </summary>
        public static DataSet ConsultarCatalogosXEntidades(string CNet, int IdEntidad, int IdDominio)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];

                ArrayParametros[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@IdDominio", SqlDbType.Int);

                ArrayParametros[0].Value = IdEntidad;
                ArrayParametros[1].Value = IdDominio;
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultarCatalogosXEntidades", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarEntidadesHijas(string cNet, int idEntidadP, string tipo, bool activo)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];
                ArrayParametros[0] = new SqlParameter("@IdEntidadP", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@tipo", SqlDbType.VarChar);
                ArrayParametros[2] = new SqlParameter("@activo", SqlDbType.Bit);


                ArrayParametros[0].Value = idEntidadP;
                if (tipo != string.Empty) ArrayParametros[1].Value = tipo;
                ArrayParametros[2].Value = activo;


                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadesHijas", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the parent of a child entity through GT_ConsultarEntidadPadre.
        /// </summary>
        public static DataSet ConsultarEntidadPadre(string cNet, int idEntidadH)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[1];
                ArrayParametros[0] = new SqlParameter("@IdEntidadH", SqlDbType.Int);

                ArrayParametros[0].Value = idEntidadH;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadPadre", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarEntidadesHijas(string cNet, int idEntidadP, bool activo)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];
                ArrayParametros[0] = new SqlParameter("@IdEntidadP", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@activo", SqlDbType.Bit);


                ArrayParametros[0].Value = idEntidadP;
                ArrayParametros[1].Value = activo;


                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadesHijas", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Reads one entity by id with a culture through GT_ConsultarEntidadXIdEntidad; like the
        /// wildcard overload, it runs through DataSetHelper.
        /// </summary>
        public static DataSet Consultar(string cNet, Int32 IdEntidad, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];
                ArrayParametros[0] = new SqlParameter("@IdEntidad", IdEntidad);
                ArrayParametros[1] = new SqlParameter("@culture", culture);

                // mend: through DataSetHelper (SqlHelper), which MariaDB serves, as the class's other queries run
                DataSet ds = global::SupplyTrack.Tools.DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadXIdEntidad", ArrayParametros);
                return ds;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// This overload has no try/catch, so exceptions reach the caller directly; with the
        /// rethrowing catches elsewhere the visible result is the same exception.
        /// </summary>
        public static DataSet Consultar(string cNet, Int32 IdEntidad, string tipo, string culture)
        {
            SqlParameter[] ArrayParametros = new SqlParameter[3];
            ArrayParametros[0] = new SqlParameter("@IdEntidad", IdEntidad);
            ArrayParametros[1] = new SqlParameter("@culture", culture);
            ArrayParametros[2] = new SqlParameter("@tipo", tipo);
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
        }

        /// <summary>
        /// Lists producer entities through GT_ConsultarEntidadProductor, filtered by type, company,
        /// active flag and country, all sent as given.
        /// </summary>
        public static DataSet ConsultarProductor(string cNet, string tipo, int idCompania, bool activo, int idPais)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[4];
                ArrayParametros[0] = new SqlParameter("@tipo", SqlDbType.Char);
                ArrayParametros[1] = new SqlParameter("@idCompania", SqlDbType.Int);
                ArrayParametros[2] = new SqlParameter("@activo", SqlDbType.Bit);
                ArrayParametros[3] = new SqlParameter("@idPais", SqlDbType.Int);

                ArrayParametros[0].Value = tipo;
                ArrayParametros[1].Value = idCompania;
                ArrayParametros[2].Value = activo;
                ArrayParametros[3].Value = idPais;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadProductor", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static Int32 ConsultarPaisdEntidad(string cNet, int idEntidad)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[1];
                ArrayParametros[0] = new SqlParameter("@idEntidad", SqlDbType.Int);
                if (!idEntidad.Equals(int.MinValue)) ArrayParametros[0].Value = idEntidad;
                Int32 IdPais = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_ConsultarPaisdEntidad", ArrayParametros).ToString());
                return IdPais;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches an entity's customs profiles through the same procedure as the unfiltered
        /// lookup below, adding optional filters for profile, authorization and date.
        /// </summary>
        public static DataSet ConsultarPerfilesAduanerosXFiltros(string cNet, int idEntidad, string culture, int idPerfil, string Authorization, DateTime DateAuthorization)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[5];

                ArrayParametros[0] = new SqlParameter("@idEntidad", idEntidad);
                ArrayParametros[1] = new SqlParameter("@culture", culture);
                ArrayParametros[2] = new SqlParameter("@idPerfil", SqlDbType.Int);
                ArrayParametros[3] = new SqlParameter("@Autorizacion", SqlDbType.VarChar);
                ArrayParametros[4] = new SqlParameter("@DateAutorization", SqlDbType.DateTime);

                // Any profile id below 0 leaves @idPerfil unset: -1 skips the filter, while 0 and
                // above are sent.
                if (idPerfil > -1) ArrayParametros[2].Value = idPerfil;
                if (Authorization != string.Empty) ArrayParametros[3].Value = Authorization;
                // DateTime.MinValue marks no date, so @DateAutorization keeps no value.
                if (!DateAuthorization.Equals(DateTime.MinValue)) ArrayParametros[4].Value = DateAuthorization;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPerfilesAduanerosXEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists every customs profile of an entity with only the entity id and culture, leaving
        /// the filters used above unsent.
        /// </summary>
        public static DataSet ConsultarPerfilesAduanerosXEntidad(string cNet, int idEntidad, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];

                ArrayParametros[0] = new SqlParameter("@idEntidad", idEntidad);
                ArrayParametros[1] = new SqlParameter("@culture", culture);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPerfilesAduanerosXEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes customs profiles named by one string, which is passed to the procedure unchanged
        /// as a single parameter, then logs that string with -1 as the logged id.
        /// </summary>
        public static void EliminarPerfilesAduanerosXEntidad(string cNet, string perfiles)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[1];

                ArrayParametros[0] = new SqlParameter("@perfiles", perfiles);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarPerfilesAduanerosXEntidad", ArrayParametros);

                clsActionLog.Insert(cNet, 0, "GT_EliminarPerfilesAduanerosXEntidad:perfiles=" + perfiles, -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region"Patentes"
        
        /// <summary>
        /// Removes customs offices from a patent, with the office list sent as one string, then
        /// logs the patent id.
        /// </summary>
        public static void EliminarAduanasXPatente(string cNet, int idPatente, string aduanas)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];

                ArrayParametros[0] = new SqlParameter("@idPatente", idPatente);
                ArrayParametros[1] = new SqlParameter("@aduanas", aduanas);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarAduanasXPatente", ArrayParametros).ToString();

                clsActionLog.Insert(cNet, 0, "GT_EliminarAduanasXPatente", idPatente);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the customs offices attached to a patent through GT_ConsultarAduanasXPatente.
        /// </summary>
        public static DataSet ConsultarAduanasXPatente(string cNet, int idPatente, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];

                ArrayParametros[0] = new SqlParameter("@idPatente",idPatente);
                ArrayParametros[1] = new SqlParameter("@culture", culture);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarAduanasXPatente", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Patent and culture lookup like the method above, but it calls a different procedure,
        /// GT_AduanasXPatenteConsultar.
        /// </summary>
        public static DataSet AduanasXPatenteConsulta(string cNet, int idPatente, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];

                ArrayParametros[0] = new SqlParameter("@idPatente", idPatente);
                ArrayParametros[1] = new SqlParameter("@culture", culture);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_AduanasXPatenteConsultar", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists customs offices of a country that can still be added to a patent, passing country,
        /// patent and culture.
        /// </summary>
        public static DataSet ConsultarAduanasParaAgregar(string cNet, int idPais, int idPatente, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];

                ArrayParametros[0] = new SqlParameter("@idPais", idPais);
                ArrayParametros[1] = new SqlParameter("@idPatente", idPatente);
                ArrayParametros[2] = new SqlParameter("@culture", culture);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarAduanasParaAgregar", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Attaches one customs office to a patent, then logs the office id in the text and the
        /// patent id as the logged id.
        /// </summary>
        public static void AplicarAduanasXPatente(string CNet, int idPatente, int idAduana)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[2];

                ArrayParametros[0] = new SqlParameter("@idPatente", idPatente);
                ArrayParametros[1] = new SqlParameter("@idAduana", idAduana);

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "GT_AplicarAduanasXPatente", ArrayParametros);

                    clsActionLog.Insert(CNet, 0, "GT_AplicarAduanasXPatente: idAduana=" + idAduana.ToString(), idPatente);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region"Contacto"
        /// <summary>
        /// Reads an entity's contact data, passing the single parameter straight to SqlHelper
        /// without building an array.
        /// </summary>
        public static DataSet ConsultarContactoEntidad(string CNet, int idEntidad)
        {
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultarContactoEntidad", new SqlParameter("@idEntidad", idEntidad));
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Searches GT_ConsultarEntidad by entity number within a type and company. The active flag
        /// is fixed to true, so inactive entities are never asked for here. The number is wrapped
        /// on both sides, so "12" is sent as "%12%", not "12%" as in the other searches.
        /// </summary>
        public static DataSet Consultar(string cNet, string numeroEntidad, string tipo, int idCompania, string culture)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[5];
                ArrayParametros[0] = new SqlParameter("@numeroEntidad", SqlDbType.VarChar);
                ArrayParametros[1] = new SqlParameter("@tipo", tipo);
                ArrayParametros[2] = new SqlParameter("@idCompania", idCompania);
                ArrayParametros[3] = new SqlParameter("@culture", culture);
                ArrayParametros[4] = new SqlParameter("@activo", true);


                ArrayParametros[0].Value = '%' + numeroEntidad + '%';

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidad", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the patents registered for a country through ST_ConsultarPatentesXPais.
        /// </summary>
        public static DataSet ConsultarPatentesXPais(string CNet, int IdPais)
        {
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarPatentesXPais", new SqlParameter("@IdPais", IdPais));
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Reads the customs-agent fee minimums stored for an entity.
        /// </summary>
        public static DataSet ConsultaMinimosAgenteAduanal(string CNet, int IdEntidad)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[1];

                ArrayParametros[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);

                ArrayParametros[0].Value = IdEntidad;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultaMinimosAgenteAduanal", ArrayParametros);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Stores a customs agent's minimum fee and fee percentage as SQL floats, then logs the
        /// entity id once the procedure returns.
        /// </summary>
        public static void AplicarMinimosAgenteAduanal(string cNet, int IdEntidad, float MinimoHonorarios, float PorcentajeHonorarios)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[3];

                ArrayParametros[0] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                ArrayParametros[1] = new SqlParameter("@MinimoHonorarios", SqlDbType.Float);
                ArrayParametros[2] = new SqlParameter("@PorcentajeHonorarios", SqlDbType.Float);

                ArrayParametros[0].Value = IdEntidad;
                ArrayParametros[1].Value = MinimoHonorarios;
                ArrayParametros[2].Value = PorcentajeHonorarios;

                // Runs through ExecuteScalar, but the returned value is not read, so the call acts
                // as a plain execution.
                SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarAgenteAduanalHonorarios", ArrayParametros);

                clsActionLog.Insert(cNet, 0, "GT_AplicarAgenteAduanalHonorarios", IdEntidad);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Searches entities through GT_ConsultarEntidadesWS. Every argument is sent by value
        /// exactly as given, with no wildcards added and no sentinel checks, so any pattern
        /// characters must come from the caller.
        /// </summary>
        public static DataSet ConsultarEntidadesByWS(string cNet, string razonSocial, string direccion, string codigoPostal, string nombreCorto , string culture, int idEntidadP)
        {
            try
            {
                SqlParameter[] ArrayParametros = new SqlParameter[6];
                ArrayParametros[0] = new SqlParameter("@razonSocial", razonSocial);
                ArrayParametros[1] = new SqlParameter("@direccion", direccion);
                ArrayParametros[2] = new SqlParameter("@codigoPostal", codigoPostal);
                ArrayParametros[3] = new SqlParameter("@nombreCorto", nombreCorto);
                ArrayParametros[4] = new SqlParameter("@culture", culture);
                ArrayParametros[5] = new SqlParameter("@idEntidadP", idEntidadP);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadesWS", ArrayParametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /*Dado que hay procesos en los que no esta claro si mmva junto con la  org type y el org code  al navigate
        * Se crea este proceso para que lo haga definiendo de antemano si el proceso esta listo para cargar todas las entidades o no
        */
        public static DataSet ConsultarPatentePorEntidadSesion(string cnet, global::SupplyTrack.Objects.LoginInfo currentLoginInfo, string TipoSesion, int? IdEntidad)
        {
            // The empty DataSet is replaced by whichever query runs, so the method returns that
            // query's result.
            DataSet PatentesCompany = new DataSet();

            // Only the exact session type "C" picks the company-wide query; any other value,
            // including null, falls to the entity query with IdEntidad, which may itself be null.
            if (TipoSesion == "C")
            {
                //Compañia -- Se consultan todas las patentes de la compañia
                PatentesCompany = clsEntidad.ConsultarPatentes(cnet, currentLoginInfo.IdCompany, true, currentLoginInfo.Culture);
            }
            else
            {
                //Entidad
                //Se validan todas las patentes asociadas the la entidad
                PatentesCompany = clsEntidad.ConsultarPatentesXEntidad(cnet, IdEntidad, true, currentLoginInfo.Culture);
            }
            // Both branches ask only for active patents in the login's culture; the company branch
            // also uses the login's company id.
            return PatentesCompany;
        }
    
    }
}
