/*
 * Static helpers that each run one stored procedure through SqlHelper against the connection
 * string passed in, with no state kept between calls. AplicarPrepedimento applies a prepedimento
 * to its instruction letter, returns the procedure's scalar result and records the action in
 * clsActionLog. The two query methods return DataSets for an instruction letter's data and for its
 * line items.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;


namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Operaciones de prepedimentos y cartas de instrucciones.
    /// </summary>
    public class clsPrepedimentos
    {
        public clsPrepedimentos()
        {
        }

        /// <summary> 
        /// Aplica el prepedimento.
        /// </summary>
        /// <param name="cNet">Cadena de conexión a BD.</param>
        /// <param name="IdPrepedimento">Id del prepedimento.</param>
        /// <param name="IdCartaInstruccion">Id de la Carta de Instrucción asociada al prepedimento.</param>
        public static int AplicarPrepedimento(string cNet, int IdPrepedimento, int IdCartaInstruccion)
        {
            try
            {
                SqlParameter[] aprmPrepedimento = new SqlParameter[2];
                aprmPrepedimento[0] = new SqlParameter("@IdPrepedimento", SqlDbType.Int);
                aprmPrepedimento[1] = new SqlParameter("@IdCartaInstruccion", SqlDbType.Int);
                // int.MinValue stands for "no prepedimento": the parameter's Value is then left
                // unassigned rather than sending that number.
                if (!IdPrepedimento.Equals(int.MinValue)) aprmPrepedimento[0].Value = IdPrepedimento;
                aprmPrepedimento[1].Value = IdCartaInstruccion;
                // The scalar is turned into a string and parsed, so the procedure must return an
                // integer; a null result or non-numeric text throws here, before any log entry is
                // written.
                int lintExecuteScalar = int.Parse(SqlHelper.ExecuteScalar(cNet, System.Data.CommandType.StoredProcedure, "ST_AplicarPrepedimento", aprmPrepedimento).ToString());
                // The log entry is written only after the procedure succeeded, and it receives
                // IdPrepedimento unchanged, including int.MinValue.
                clsActionLog.Insert(cNet, 0, "ST_AplicarPrepedimento", IdPrepedimento);
                return lintExecuteScalar;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary> 
        /// Retorna los datos de una Carta de instrucciones
        /// </summary>
        /// <param name="cNet">Cadena de conexión a BD.</param>
        /// <param name="IdCartaInstrucciones">Id de la Carta de instrucciones.</param>
        public static System.Data.DataSet ConsultarDatosCartaInstrucciones(string cNet, int IdCartaInstrucciones, string culture, int IdCompania)
        {
            try
            {
                SqlParameter[] aprmCI = new SqlParameter[3];
                aprmCI[0] = new SqlParameter("@IdCartaInstruccion", SqlDbType.Int);
                aprmCI[1] = new SqlParameter("@culture", SqlDbType.VarChar);
                aprmCI[2] = new SqlParameter("@IdCompania", SqlDbType.Int);
     
                // Values are bound in the same order the parameters were declared; culture is
                // passed through as given.
                aprmCI[0].Value = IdCartaInstrucciones;
                aprmCI[1].Value = culture;
                aprmCI[2].Value = IdCompania;                

                // The returned DataSet holds whatever result sets the procedure produces.
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosCartaInstrucciones", aprmCI);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Returns the line items of one instruction letter, looked up only by its id.
        /// </summary>
        public static System.Data.DataSet ConsultarPartidasXCartaInstruccion(string cNet, int IdCartaInstruccion)
        {
            try
            {
                SqlParameter[] aprmCIP = new SqlParameter[1];
                aprmCIP[0] = new SqlParameter("@IdCartaInstruccion", SqlDbType.Int);        
                aprmCIP[0].Value = IdCartaInstruccion;
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarPartidasXCartaInstruccion", aprmCIP);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
    }
}
