/*
 * Applies a transfer through the ST_AplicaTransferencias stored procedure and records the call in
 * the action log. Aplicar maps each argument to a typed SQL parameter, runs the procedure as a
 * scalar query, and turns a duplicate-key error into a validation exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Exceptions;

namespace MELTEMEX.SupplyTrack.Clases
{	
	public class clsTransferencias
	{
		public clsTransferencias()
		{
		}
		/// <summary>
		/// Arguments equal to int.MinValue, double.MinValue or string.Empty mean not supplied; the
		/// returned int is the procedure's scalar result.
		/// </summary>
		public static int Aplicar(string cNet, int IdTransferencia, int IdCuentaBancariaOrigen, int IdCuentaBancariaDestino, int IdTipoDeposito,
			double ImporteDeclarado, int IdMoneda, string FolioOperacion, string Fecha, string Hora, string Comentarios)
		{
			try
			{

				SqlParameter[] sqlParameters = new SqlParameter[10];
				sqlParameters[0] = new SqlParameter("@IdTransferencia", SqlDbType.Int);
				sqlParameters[1] = new SqlParameter("@IdCuentaBancariaOrigen", SqlDbType.Int);
				sqlParameters[2] = new SqlParameter("@IdCuentaBancariaDestino", SqlDbType.Int);
                sqlParameters[3] = new SqlParameter("@IdTipoDeposito", SqlDbType.Int);
				sqlParameters[4] = new SqlParameter("@ImporteDeclarado", SqlDbType.Money);
				sqlParameters[5] = new SqlParameter("@IdMoneda", SqlDbType.Int);
				sqlParameters[6] = new SqlParameter("@FolioOperacion", SqlDbType.VarChar);
				sqlParameters[7] = new SqlParameter("@Fecha", SqlDbType.VarChar);
				sqlParameters[8] = new SqlParameter("@Hora", SqlDbType.VarChar);
				sqlParameters[9] = new SqlParameter("@Comentarios", SqlDbType.VarChar);

				// A sentinel argument leaves its parameter's Value unset; for example IdMoneda =
				// int.MinValue leaves index 5 without a value.
				if (IdTransferencia != int.MinValue) sqlParameters[0].Value = IdTransferencia;
				if (IdCuentaBancariaOrigen != int.MinValue) sqlParameters[1].Value = IdCuentaBancariaOrigen;
				if (IdCuentaBancariaDestino != int.MinValue) sqlParameters[2].Value = IdCuentaBancariaDestino;
				if (IdTipoDeposito != int.MinValue) sqlParameters[3].Value = IdTipoDeposito;
				if (ImporteDeclarado != double.MinValue) sqlParameters[4].Value = ImporteDeclarado;
				if (IdMoneda != int.MinValue) sqlParameters[5].Value = IdMoneda;
				if (FolioOperacion != string.Empty) sqlParameters[6].Value = FolioOperacion;
				if (Fecha != string.Empty) sqlParameters[7].Value = Fecha;
				if (Hora != string.Empty) sqlParameters[8].Value = Hora;
				if (Comentarios != string.Empty) sqlParameters[9].Value = Comentarios;

				// The scalar is converted through its string form and parsed, so a non-integer
				// result makes int.Parse throw.
				int retVal = int.Parse(SqlHelper.ExecuteScalar(cNet,CommandType.StoredProcedure,"ST_AplicaTransferencias",sqlParameters).ToString());
				// The log row is written only after the procedure succeeds, with 0 and the parsed
				// result.
				clsActionLog.Insert(cNet,0, "ST_AplicarUbicacion", retVal);

				return retVal;
			}
			catch(SqlException sqlEx)
			{
				// 2627 is SQL Server's unique constraint violation, which becomes the
				// errFolioTransferenciaRepetido validation key; other SQL errors propagate.
				if (sqlEx.Number.Equals(2627)) throw new SupplyTrackValidationException("errFolioTransferenciaRepetido");
				throw sqlEx;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}	
	}
}
