/*
 * Wraps the contract stored procedures in static methods that take the connection string CNet. The
 * three Consultar overloads fill different subsets of the ST_ConsultarContratos parameters and
 * return the resulting DataSet. Aplicar sends a contract to ST_AplicarContratos and returns the id
 * that comes back. Each method builds its own SqlParameter array and assigns a value only to
 * arguments that differ from a sentinel: Int32.MinValue for integers, String.Empty for strings.
 * The array then goes to SqlHelper. Only Aplicar logs its call through clsActionLog and turns a
 * duplicate-key SQL error into a validation exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Exceptions;

namespace MELTEMEX.SupplyTrack.Clases {
    public class clsContrato {

        #region "Constructors"
        public clsContrato() { }
        #endregion
        #region "Methods"

        public static DataSet Consultar(String CNet, Int32 idEntidad, Boolean activo) {
            try {
                SqlParameter[] ParamArray = new SqlParameter[2];

                ParamArray[0] = new SqlParameter("@idEntidad", SqlDbType.Int);

                ParamArray[1] = new SqlParameter("@activo", SqlDbType.Bit);

                // Int32.MinValue means no entity filter: the parameter is still created but gets
                // no value.
                if (!idEntidad.Equals(System.Int32.MinValue))
                    ParamArray[0].Value = idEntidad;

                if (!activo.Equals(System.Int32.MinValue))
                    ParamArray[1].Value = activo;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarContratos", ParamArray);
            }
            catch (Exception err) {
                throw err;
            }
        }

        public static DataSet Consultar(String CNet, Int32 idEntidad, Boolean activo, String culture) {
            try {
                SqlParameter[] ParamArray = new SqlParameter[3];

                ParamArray[0] = new SqlParameter("@idEntidad", SqlDbType.Int);

                ParamArray[1] = new SqlParameter("@activo", SqlDbType.Bit);

                ParamArray[2] = new SqlParameter("@culture", SqlDbType.Char);

                if (!idEntidad.Equals(System.Int32.MinValue))
                    ParamArray[0].Value = idEntidad;
                ParamArray[1].Value = activo;
                ParamArray[2].Value = culture;
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarContratos", ParamArray);
            }
            catch (Exception err) {
                throw err;
            }
        }

        /// <summary>
        /// The widest query, adding contract number and date-range filters; each string filter is
        /// skipped when it equals String.Empty.
        /// </summary>
        public static DataSet Consultar(String CNet, Int32 idEntidad, String numero, String fechaInicial, String fechaFinal, Boolean activo, String culture) {
            try {
                SqlParameter[] ParamArray = new SqlParameter[6];

                ParamArray[0] = new SqlParameter("@idEntidad", SqlDbType.Int);

                ParamArray[1] = new SqlParameter("@numero", SqlDbType.VarChar);

                ParamArray[2] = new SqlParameter("@fechaInicial", SqlDbType.SmallDateTime);

                ParamArray[3] = new SqlParameter("@fechaFinal", SqlDbType.SmallDateTime);

                ParamArray[4] = new SqlParameter("@activo", SqlDbType.Bit);

                ParamArray[5] = new SqlParameter("@culture", SqlDbType.Char);


                if (!idEntidad.Equals(System.Int32.MinValue))
                    ParamArray[0].Value = idEntidad;

                // A null numero, fechaInicial or fechaFinal would throw when Equals is called, so
                // callers pass String.Empty to omit a filter. The number is sent with a trailing
                // '%', so "C12" becomes "C12%", while Aplicar sends it unchanged.
                if (!numero.Equals(String.Empty))
                    ParamArray[1].Value = numero + '%';

                // Dates travel as strings into SmallDateTime parameters, so their text must
                // convert to a date.
                if (!fechaInicial.Equals(String.Empty))
                    ParamArray[2].Value = fechaInicial;

                if (!fechaFinal.Equals(String.Empty))
                    ParamArray[3].Value = fechaFinal;

                ParamArray[4].Value = activo;

                ParamArray[5].Value = culture;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarContratos", ParamArray);
            }
            catch (Exception err) {
                throw err;
            }
        }

        /// <summary>
        /// Aplicar un contrato en la tabla del mismo nombre 
        /// </summary>
        /// <param name="CNet">Cadena de conexión a la base de datos</param>
        /// <param name="idContrato">Id del contrato</param>
        /// <param name="idEntidad">Id de la organización</param>
        public static int Aplicar(String CNet, Int32 idContrato, Int32 idEntidad, String numero, String fechaInicial, String fechaFinal, Boolean activo, String Comprador, Int32 IdIncoterm, Int32 IdFormaPago, int IdMoneda) {
            try {
                // Integer arguments equal to Int32.MinValue and string arguments equal to
                // String.Empty leave their parameter without a value; activo is always sent.
                SqlParameter[] ParamArray = new SqlParameter[10];

                ParamArray[0] = new SqlParameter("@idContrato", SqlDbType.Int);

                ParamArray[1] = new SqlParameter("@idEntidad", SqlDbType.Int);

                ParamArray[2] = new SqlParameter("@numero", SqlDbType.VarChar);

                ParamArray[3] = new SqlParameter("@fechaInicial", SqlDbType.SmallDateTime);

                ParamArray[4] = new SqlParameter("@fechaFinal", SqlDbType.SmallDateTime);

                ParamArray[5] = new SqlParameter("@activo", SqlDbType.Bit);

                ParamArray[6] = new SqlParameter("@Comprador", SqlDbType.VarChar);

                ParamArray[7] = new SqlParameter("@idIncoterm", SqlDbType.Int);

                ParamArray[8] = new SqlParameter("@idFormaPago", SqlDbType.Int);

                ParamArray[9] = new SqlParameter("@idMoneda", SqlDbType.Int);

                if (!idContrato.Equals(System.Int32.MinValue))
                    ParamArray[0].Value = idContrato;

                if (!idEntidad.Equals(System.Int32.MinValue))
                    ParamArray[1].Value = idEntidad;

                if (!numero.Equals(String.Empty))
                    ParamArray[2].Value = numero;

                if (!fechaInicial.Equals(String.Empty))
                    ParamArray[3].Value = fechaInicial;

                if (!fechaFinal.Equals(String.Empty))
                    ParamArray[4].Value = fechaFinal;

                ParamArray[5].Value = activo;
                
                if (!Comprador.Equals(String.Empty))
                    ParamArray[6].Value = Comprador;


                if (!IdIncoterm.Equals(System.Int32.MinValue))
                    ParamArray[7].Value = IdIncoterm;


                if (!IdFormaPago.Equals(System.Int32.MinValue))
                    ParamArray[8].Value = IdFormaPago;

                if (!IdMoneda.Equals(System.Int32.MinValue))
                    ParamArray[9].Value = IdMoneda;

                // ExecuteScalar returns the first column of the first row, and its text is parsed
                // as the contract id. A missing or non-numeric result therefore throws here,
                // before anything is logged.
                int idTmpContrato = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarContratos", ParamArray).ToString());

                // Logged only after the procedure has succeeded, with the procedure name and the
                // returned id.
                clsActionLog.Insert(CNet, 0, "ST_AplicarContratos", idTmpContrato);

                return idTmpContrato;
            }
            catch (SqlException err) {
                // SQL Server error 2627 is a PRIMARY KEY or UNIQUE constraint violation. It
                // becomes a SupplyTrackValidationException carrying the message key
                // errContratoRepetido, and any other SqlException is rethrown.
                if (err.Number.Equals(2627))   //llave secundaria repetida
                    throw new SupplyTrackValidationException("errContratoRepetido");
                throw err;
            }
            catch (Exception err) {
                throw err;
            }
        }

        #endregion
    }
}
