/*
 * Wraps the stored procedures ST_AplicarCodigo and ST_ConsultarCodigo behind static methods that
 * each build a SqlParameter array, fill in only the values the caller supplied, and run the
 * procedure through SqlHelper on the connection string passed in as CNet. Aplicar writes one code
 * record, returns the id the procedure yields and logs the action through clsActionLog. The
 * Consultar overloads differ only in which subset of parameters they send, and each returns the
 * procedure's result as a DataSet. No state is kept between calls, and most optional integers use
 * int.MinValue to mean not given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data; // For the use of SqlHelping methods (CATCHED)

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// All members are static and the constructor does nothing, so an instance carries no state.
    /// </summary>
    public class clsCodigo
    {
        public clsCodigo()
        {
        }

        public static int Aplicar(string CNet, int idCodigo, int idCatalogo, int idPais,
            string codigo, string nombre, string name, string descripcion, string description,
            string tipo, bool activo, bool bOfficialAnnex22)
        {
            try
            {
                // Eleven slots, one per assignment below; a parameter whose Value is never
                // assigned stays null and is not sent, leaving the procedure to use its own
                // default for it.
                SqlParameter[] param = new SqlParameter[11];
                param[0] = new SqlParameter("@idCodigo", SqlDbType.Int);
                param[1] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                param[2] = new SqlParameter("@idPais", SqlDbType.Int);
                param[3] = new SqlParameter("@codigo", SqlDbType.VarChar);
                param[4] = new SqlParameter("@nombre", SqlDbType.VarChar);
                param[5] = new SqlParameter("@name", SqlDbType.VarChar);
                param[6] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                param[7] = new SqlParameter("@description", SqlDbType.VarChar);
                param[8] = new SqlParameter("@tipo", SqlDbType.Char);
                param[9] = new SqlParameter("@activo", SqlDbType.Bit);
                param[10] = new SqlParameter("@OfficialAnnex22", SqlDbType.Bit);


                // int.MinValue is the caller's marker for an absent id, so only real ids are sent.
                if (!idCodigo.Equals(int.MinValue))
                    param[0].Value = idCodigo;
                if (!idCatalogo.Equals(int.MinValue))
                    param[1].Value = idCatalogo;

                // Unlike the ids above, the country is sent only when positive, so both 0 and
                // int.MinValue leave it out; for example idPais 0 is not sent while 52 is.
                if (idPais > 0)
                    param[2].Value = idPais;
                // These values are assigned unconditionally, so an empty string is passed as it is
                // rather than omitted.
                param[3].Value = codigo;
                param[4].Value = nombre;
                param[5].Value = name;
                param[6].Value = descripcion;
                param[7].Value = description;
                param[8].Value = tipo;
                param[9].Value = activo;
                param[10].Value = bOfficialAnnex22;


                // The scalar result is turned into text and parsed as the code id that the method
                // logs and returns; the log entry is written only after this succeeds.
                int idCod = int.Parse(SqlHelper.ExecuteScalar(CNet,
                    CommandType.StoredProcedure, "ST_AplicarCodigo", param).ToString());
                // The procedure has already run by this point, so if logging throws, the caller
                // gets the exception even though the write took place.
                clsActionLog.Insert(CNet, 0, "ST_AplicarCodigo", idCod);
                return idCod;
            }
            catch (SqlException e)
            {
                // SQL Server error 2627 is a unique-key violation, so a duplicate is reported as a
                // validation exception carrying errCodigoRepetido; every other SQL error is
                // rethrown.
                if (e.Number.Equals(2627))
                    throw new SupplyTrack.Exceptions.SupplyTrackValidationException("errCodigoRepetido");
                else
                    throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Filters by catalogue, type, active flag and culture; an idCatalogo of int.MinValue is
        /// left out, while tipo, activo and culture are always assigned.
        /// </summary>
        public static DataSet Consultar(string CNet, int idCatalogo, string tipo, bool activo, string culture)
        {
            try
            {
                SqlParameter[] param2 = new SqlParameter[4];
                param2[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                param2[1] = new SqlParameter("@tipo", SqlDbType.Char);
                param2[2] = new SqlParameter("@activo", SqlDbType.Bit);
                param2[3] = new SqlParameter("@culture", SqlDbType.Char);

                if (!idCatalogo.Equals(int.MinValue))
                    param2[0].Value = idCatalogo;

                param2[1].Value = tipo;
                param2[2].Value = activo;
                param2[3].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarCodigo", param2);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends only the catalogue and type, leaving every other procedure parameter at its
        /// default.
        /// </summary>
        public static DataSet Consultar(string CNet, int idCatalogo, string tipo)
        {
            try
            {
                SqlParameter[] param2 = new SqlParameter[2];
                param2[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                param2[1] = new SqlParameter("@tipo", SqlDbType.Char);

                if (!idCatalogo.Equals(int.MinValue))
                    param2[0].Value = idCatalogo;

                param2[1].Value = tipo;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarCodigo", param2);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    /// <summary>
    /// Search overload: each text filter is sent only when it is non-empty, and then with a
    /// trailing '%' wildcard; for example codigo "AB" is sent as "AB%" and codigo "" is not sent at
    /// all. None of the five text arguments may be null, because Equals is called on each of them.
    /// </summary>
    public static DataSet Consultar(string CNet, int idCatalogo, int idPais, string codigo, string nombre, string name, 
        string descripcion, string description, string tipo, bool activo, string culture)
    {
        try
        {
            // Ten slots, filled in the order below; stored procedure parameters are matched by
            // name, so the array order only matters for the indexes used here.
            SqlParameter[] param2 = new SqlParameter[10];
            param2[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
            param2[1] = new SqlParameter("@idPais", SqlDbType.Int);
            param2[2] = new SqlParameter("@codigo", SqlDbType.VarChar);
            param2[3] = new SqlParameter("@nombre", SqlDbType.VarChar);
            param2[4] = new SqlParameter("@name", SqlDbType.VarChar);
            param2[5] = new SqlParameter("@descripcion", SqlDbType.VarChar);
            param2[6] = new SqlParameter("@description", SqlDbType.VarChar);
            param2[7] = new SqlParameter("@tipo", SqlDbType.Char);
            param2[8] = new SqlParameter("@activo", SqlDbType.Bit);
            param2[9] = new SqlParameter("@culture", SqlDbType.Char);

            if (!idCatalogo.Equals(int.MinValue))
                param2[0].Value = idCatalogo;
            // Here, unlike in Aplicar, an idPais of 0 is sent; only int.MinValue leaves it out.
            if (!idPais.Equals(int.MinValue))
                param2[1].Value = idPais;
            if (!codigo.Equals(string.Empty))
                param2[2].Value = codigo + '%';
            if (!nombre.Equals(string.Empty))
                param2[3].Value = nombre + '%';
            if (!name.Equals(string.Empty))
                param2[4].Value = name + '%';
            if (!descripcion.Equals(string.Empty))
                param2[5].Value = descripcion + '%';
            if (!description.Equals(string.Empty))
                param2[6].Value = description + '%';
            param2[7].Value = tipo;
            param2[8].Value = activo;
            param2[9].Value = culture;

            return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                "ST_ConsultarCodigo", param2);

        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Looks up by country, exact code (no wildcard is appended), domain and the OfficialAnnex22
    /// flag; an empty codigo is omitted, and a null one throws before the query runs.
    /// </summary>
    public static DataSet Consultar(string CNet, int idPais, string codigo, int idDominio, bool OfficialAnnex22, string culture)
    {
        try
        {
            SqlParameter[] param = new SqlParameter[5];
            param[0] = new SqlParameter("@idPais", SqlDbType.Int);
            param[1] = new SqlParameter("@codigo", SqlDbType.VarChar);
            param[2] = new SqlParameter("@idDominio", SqlDbType.Int);
            param[3] = new SqlParameter("@OfficialAnnex22", SqlDbType.Bit);
            param[4] = new SqlParameter("@culture", SqlDbType.Char);

            if (!idPais.Equals(int.MinValue))
                param[0].Value = idPais;
            if (!codigo.Equals(string.Empty))
                param[1].Value = codigo;
            if (!idDominio.Equals(string.Empty))
                param[2].Value = idDominio;
            // The flag and culture are always assigned, so callers cannot leave OfficialAnnex22
            // out of this lookup.
            param[3].Value = OfficialAnnex22;
            param[4].Value = culture;

            return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                "ST_ConsultarCodigo", param);

        }
        catch (Exception e)
        {
            throw e;
        }
        }

        /// <summary>
        /// Queries by domain and culture only; the argument order puts culture before idDominio,
        /// unlike the other overloads, so callers must take care with it.
        /// </summary>
        public static DataSet Consultar(string CNet, string culture,int idDominio)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[2];
               
                param[0] = new SqlParameter("@idDominio", SqlDbType.Int);
                param[1] = new SqlParameter("@culture", SqlDbType.Char);

                
                if (!idDominio.Equals(string.Empty))
                    param[0].Value = idDominio;
                param[1].Value = culture;
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarCodigo", param);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Combines the catalogue filter with the country, exact-code, domain and flag filters of
        /// the six-argument lookup; int.MinValue ids and an empty codigo are left out.
        /// </summary>
        public static DataSet Consultar(string CNet, int idCatalogo,int idPais, string codigo, int idDominio, bool OfficialAnnex22, string culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[6];

                param[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                param[1] = new SqlParameter("@idPais", SqlDbType.Int);
                param[2] = new SqlParameter("@codigo", SqlDbType.VarChar);
                param[3] = new SqlParameter("@idDominio", SqlDbType.Int);
                param[4] = new SqlParameter("@OfficialAnnex22", SqlDbType.Bit);
                param[5] = new SqlParameter("@culture", SqlDbType.Char);

                // Both ids use the int.MinValue marker, so 0 is sent as a real value for either of
                // them.
                if (!idCatalogo.Equals(int.MinValue))
                    param[0].Value = idCatalogo;
                if (!idPais.Equals(int.MinValue))
                    param[1].Value = idPais;
                if (!codigo.Equals(string.Empty))
                    param[2].Value = codigo;
                if (!idDominio.Equals(string.Empty))
                    param[3].Value = idDominio;
                param[4].Value = OfficialAnnex22;
                param[5].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "ST_ConsultarCodigo", param);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
