/*
 * Static data-access helpers for the invoices attached to an expense account, each calling one
 * stored procedure through SqlHelper on the given connection string. Consultar returns the
 * procedure's DataSet. Aplicar sends fifteen typed parameters and returns the integer id read from
 * the scalar result. int.MinValue serves as the marker for an absent id, which leaves that
 * parameter without a value.
 */
using System;
using	System.Data;
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;

namespace MiroTix.Clases
{
	/// <summary>
	/// Foto de Facturas de Cuenta de Gastos
	/// </summary>
	public class clsFacturasCuentaGastos
	{
		public clsFacturasCuentaGastos()
		{
			
		}

		#region "Consultar"

		/// <summary>
		/// Metodo para obtener las Facturas de la Cuenta de Gastos
		/// </summary>
		public static DataSet Consultar(string CNet, int IdCuentaGastos)
		{
			try
			{
                SqlParameter[] param = { new SqlParameter("@IdFacturaCuentaGastos", SqlDbType.Int) };
				// Passing int.MinValue leaves the parameter's Value unassigned.
				if (!IdCuentaGastos.Equals(int.MinValue)) { param[0].Value = IdCuentaGastos; }
				return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFacturasXIdCuentaGastos", param);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region "Aplicar Facturas a la Cuenta de Gastos"

		/// <summary>
		/// Metodo para aplicar Facturas a la cuenta de gastos
		/// </summary>
		public static int Aplicar(string cNet, int IdFacturaCuentaGastos, int IdCuentaGastos, int IdTipoDetalleFactura, string NumeroFactura, string FechaExpedicion, int IdTipoServicio, bool TipoCargo, int IdConceptoFacturacion,
			 int IdProveedor, int IdMoneda, int IdUbicacion, double MontoMonedaExtranjera, double MontoPesos, double IVA, bool Activo)
		{
			try
			{
				// Values are assigned below by array index, so this order must match the index
				// assignments.
				SqlParameter[] param = { new SqlParameter ("@IdFacturaCuentaGastos", SqlDbType.Int),
                                       new SqlParameter ("@IdCuentaGastos", SqlDbType.Int),
                                       new SqlParameter ("@IdTipoDetalleFactura", SqlDbType.Int),
									   new SqlParameter ("@NumeroFactura", SqlDbType.VarChar),
									   new SqlParameter ("@FechaExpedicion", SqlDbType.SmallDateTime),
                                      new SqlParameter ("@IdTipoServicio", SqlDbType.Int),
									   new SqlParameter ("@TipoCargo", SqlDbType.Bit),
									   new SqlParameter ("@IdConceptoFacturacion", SqlDbType.Int),
                                       new SqlParameter ("@IdProveedor", SqlDbType.Int),
									   new SqlParameter ("@IdMoneda", SqlDbType.Int),
									   new SqlParameter ("@IdUbicacion", SqlDbType.Int),
									   new SqlParameter ("@MontoMonedaExtranjera", SqlDbType.Money),
									   new SqlParameter ("@MontoPesos", SqlDbType.Money),
									   new SqlParameter ("@IVA", SqlDbType.Money),
									   new SqlParameter ("@Activo", SqlDbType.Bit) };

				// Only the first id may be omitted, through int.MinValue; every other parameter
				// always gets a value.
				if (!IdFacturaCuentaGastos.Equals(int.MinValue)) { param[0].Value = IdFacturaCuentaGastos; }
				param[1].Value = IdCuentaGastos;
				param[2].Value = IdTipoDetalleFactura;
				param[3].Value = NumeroFactura;
				param[4].Value = FechaExpedicion;
				param[5].Value = IdTipoServicio;
				param[6].Value = TipoCargo;
				param[7].Value = IdConceptoFacturacion;
				param[8].Value = IdProveedor;
				param[9].Value = IdMoneda;
				param[10].Value = IdUbicacion;
				param[11].Value = MontoMonedaExtranjera;
				param[12].Value = MontoPesos;
				param[13].Value = IVA;
				param[14].Value = Activo;
                
				// Reads the first column of the first row and parses it as text. For example, a
				// scalar of 42 gives "42" and then 42. A null result fails at ToString, and
				// non-integer text makes int.Parse throw.
				int Id = int.Parse((SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_AplicaFacturasCuentaGastos", param)).ToString());
				return Id;
			}
			catch (SqlException ex)
			{
				// SQL Server error 2627 is a unique or primary key violation. It becomes a
				// validation exception with a "repeated information" message, and other
				// SqlExceptions propagate.
				if (ex.Number.Equals(2627)) { throw new SupplyTrack.Exceptions.SupplyTrackValidationException("Información Repetida"); }
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
