/*
 * Wraps the invoice stored procedures: each static method copies its arguments into a SqlParameter
 * array, runs one procedure through DataSetHelper or SqlHelper, and returns the id, scalar text or
 * DataSet it produces. Callers mark "no value" with sentinels (int.MinValue, float.MinValue,
 * string.Empty, -1 or "01/01/1900", depending on the field). A parameter whose Value is then left
 * unset makes the procedure use its own default for it. The apply, link and delete calls record
 * the affected id through clsActionLog after the procedure runs. Several read methods reshape the
 * result before returning it: they name tables for reports, merge or pad detail rows, or spread
 * quantities across order rows. The class holds no state, so calls can be made in any order.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace MELTEMEX.SupplyTrack.Clases
{
	public class clsFacturas
	{
		/// <summary>
		/// Every member is static, so an instance carries no state and is never needed to call into
		/// this class.
		/// </summary>
		public clsFacturas()
		{
		}

		#region "Aplicar"

		/// <summary>
		/// Saves an invoice header through ST_AplicaFactura and returns the invoice id that the
		/// procedure selects as its scalar result. AplicarDetalle, AplicarPO2SO and
		/// AplicarCargosAdicioneles all take an invoice id of the kind returned here. Compra must
		/// not be null, because it is compared with Equals.
		/// </summary>
		public static int Aplicar(string CNet,int IdFactura,int IdProveedor,int IdCompania,string NumeroFactura,
			string FechaFactura,int IdIncoterm,int IdUbicacionEnviara,int IdCondicionesPago,int IdMoneda,float TipoCambio,float FactorMoneda,int IdBanco,
			string Login,float Flete,bool Activo,float ValorDolar,int IdLugarIncoterm,string Observaciones, string Compra,
			string tipo, int IdTransportista, int IdUbicacionProveedor)
		{
			try
			{
				// The array size must match the highest index used below. Adding a procedure
				// parameter means growing this count and keeping the index pairs aligned.
				SqlParameter [] arrParams = new SqlParameter[22];
				arrParams[0] = new SqlParameter("@IdFactura",SqlDbType.Int);
				arrParams[1] = new SqlParameter("@IdProveedor",SqlDbType.Int);
				arrParams[2] = new SqlParameter("@IdCompania",SqlDbType.Int);
				arrParams[3] = new SqlParameter("@NumeroFactura",SqlDbType.VarChar);
				arrParams[4] = new SqlParameter("@FechaFactura",SqlDbType.VarChar);
				arrParams[5] = new SqlParameter("@IdIncoterm",SqlDbType.Int);
				arrParams[6] = new SqlParameter("@IdUbicacionEnviara",SqlDbType.Int);
				arrParams[7] = new SqlParameter("@IdCondicionesPago",SqlDbType.Int);
				arrParams[8] = new SqlParameter("@IdMoneda",SqlDbType.Int);
				arrParams[9] = new SqlParameter("@TipoCambio",SqlDbType.Float);
				arrParams[10] = new SqlParameter("@FactorMoneda",SqlDbType.Float);
				arrParams[11] = new SqlParameter("@IdBanco",SqlDbType.Int);
				arrParams[12] = new SqlParameter("@Login",SqlDbType.VarChar);
				arrParams[13] = new SqlParameter("@FleteOtros",SqlDbType.Float);
				arrParams[14] = new SqlParameter("@Activo",SqlDbType.Bit);
				arrParams[15] = new SqlParameter("@ValorDolar",SqlDbType.Float);
				arrParams[16] = new SqlParameter("@IdLugarIncoterm",SqlDbType.Int);
				arrParams[17] = new SqlParameter("@Observaciones",SqlDbType.VarChar);
				arrParams[18] = new SqlParameter("@Compra",SqlDbType.Int);
				// tipo is bound by value here, so its SQL type is inferred from the string and it
				// is always sent, even when empty.
				arrParams[19] = new SqlParameter("@tipo", tipo);
				arrParams[20] = new SqlParameter("@IdTransportista",SqlDbType.Int);
                arrParams[21] = new SqlParameter("@IdUbicacionProveedor", SqlDbType.Int);

				// Each check leaves a parameter without a Value when the caller passed that
				// field's sentinel. The procedure then applies its own default for that parameter.
				if(IdFactura!=int.MinValue)										arrParams[0].Value = IdFactura;
				if(IdProveedor!=int.MinValue)									arrParams[1].Value = IdProveedor;
				if(IdCompania!=int.MinValue)									arrParams[2].Value = IdCompania;
				if(NumeroFactura!=string.Empty)									arrParams[3].Value = NumeroFactura;
				// FechaFactura uses the literal "01/01/1900" as its "no date" marker. Consultar
				// instead uses string.Empty for the same field.
				if(FechaFactura!="01/01/1900")									arrParams[4].Value = FechaFactura;
				if(IdIncoterm!=int.MinValue)									arrParams[5].Value = IdIncoterm;
				if(IdUbicacionEnviara!=int.MinValue)							arrParams[6].Value = IdUbicacionEnviara;
				if(IdCondicionesPago!=int.MinValue)								arrParams[7].Value = IdCondicionesPago;
				if(IdMoneda!=int.MinValue)										arrParams[8].Value = IdMoneda;
				if(TipoCambio!=float.MinValue)									arrParams[9].Value = TipoCambio;
				if(FactorMoneda!=float.MinValue)								arrParams[10].Value = FactorMoneda;
				if(IdBanco!=int.MinValue)										arrParams[11].Value = IdBanco;
				if(Login!=string.Empty)											arrParams[12].Value = Login;
				if(Flete!=float.MinValue)										arrParams[13].Value = Flete;
				if(Activo!=null)												arrParams[14].Value = Activo;
				// ValorDolar is never left to the procedure default. When the sentinel is passed,
				// 0 is sent instead.
				if(ValorDolar!=int.MinValue)									arrParams[15].Value = ValorDolar;
				else															arrParams[15].Value = 0;
				// IdLugarIncoterm uses -1 as its sentinel, not int.MinValue as the other ids do.
				if(IdLugarIncoterm!=-1)   										arrParams[16].Value = IdLugarIncoterm;		
				// Observaciones is assigned without a check, so whatever the caller passes is sent
				// as is.
				arrParams[17].Value = Observaciones;
				// Only the exact string "Compra" maps to 1. Any other text, including a different
				// letter case, sends 0.
				if(Compra.Equals("Compra"))										arrParams[18].Value = 1;
				else															arrParams[18].Value = 0;
				if(IdTransportista!=int.MinValue)								arrParams[20].Value = IdTransportista;
			    if (IdUbicacionProveedor != int.MinValue)                       arrParams[21].Value = IdUbicacionProveedor;

				// The scalar is parsed as an int. A non-numeric result makes int.Parse throw, and
				// in that case no log entry is written.
				IdFactura = int.Parse(DataSetHelper.ExecuteScalar(CNet,CommandType.StoredProcedure,"ST_AplicaFactura",arrParams).ToString());
				// Code 0 is the value passed to clsActionLog by the apply and link methods in this
				// class. The delete methods pass 1.
				clsActionLog.Insert(CNet,0,"ST_AplicaFactura",IdFactura);
				return IdFactura;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region "AplicarDetalle"
		/// <summary>
		/// Saves one invoice line through ST_AplicaDetalleFactura and returns the line id the
		/// procedure selects. idFactura should be the header id returned by Aplicar.
		/// </summary>
		public static int AplicarDetalle(string CNet,int idDetalleFactura,int idFactura,int item,int idParte,float precioUnitario,
			float cantidadUMP,float cantidadUMC,float valorAgregadoUnitario,string descripcion,int idUMC,int idUMP, string releasenumber)
		{
			try
			{
				SqlParameter[] arrParams = new SqlParameter[12];
				arrParams[0] = new SqlParameter("@idDetalleFactura",SqlDbType.Int);
				// Only idDetalleFactura and item can fall back to procedure defaults. Every other
				// argument is bound by value and always sent.
				arrParams[1] = new SqlParameter("@idFactura",idFactura);
				arrParams[2] = new SqlParameter("@item",SqlDbType.Int);
				arrParams[3] = new SqlParameter("@idParte",idParte);
				arrParams[4] = new SqlParameter("@precioUnitario",precioUnitario);
				arrParams[5] = new SqlParameter("@cantidadUMP",cantidadUMP);
				arrParams[6] = new SqlParameter("@cantidadUMC",cantidadUMC);
				arrParams[7] = new SqlParameter("@valorAgregadoUnitario",valorAgregadoUnitario);
                arrParams[8] = new SqlParameter("@descripcion", descripcion);
                arrParams[9] = new SqlParameter("@idUMC", idUMC);
                arrParams[10] = new SqlParameter("@idUMP", idUMP);
                arrParams[11] = new SqlParameter("@ReleaseNumber", releasenumber);


				// idDetalleFactura left at int.MinValue reaches the procedure with no value, so
				// the procedure's own default applies.
				if(idDetalleFactura != int.MinValue)							arrParams[0].Value = idDetalleFactura;
				if(item != int.MinValue)							arrParams[2].Value = item;

				int detalleid = int.Parse(DataSetHelper.ExecuteScalar(CNet,CommandType.StoredProcedure,"ST_AplicaDetalleFactura",arrParams).ToString());
				clsActionLog.Insert(CNet,0,"ST_AplicaDetalleFactura",detalleid);
				return detalleid;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region "Consultar"

		/// <summary>
		/// Lists invoices tied to a purchase order for one supplier. IdProveedor is always sent,
		/// while IdOrdenCompra may be omitted with int.MinValue.
		/// </summary>
		public static DataSet Consultar(string CNet,int IdOrdenCompra,int IdProveedor,string Compra)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[3];
				arrParams[0] = new SqlParameter("@IdOrdenCompra",SqlDbType.Int);
				arrParams[1] = new SqlParameter("@IdProveedor",SqlDbType.Int);
				arrParams[2] = new SqlParameter("@Compra",SqlDbType.Int);

				if(IdOrdenCompra!=int.MinValue)			arrParams[0].Value = IdOrdenCompra;
														arrParams[1].Value = IdProveedor;
				// The same "Compra" text rule as in Aplicar turns the mode into the integer flag 1
				// or 0.
				if(Compra.Equals("Compra"))				arrParams[2].Value = 1;
				else									arrParams[2].Value = 0;


				return DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarFacturasXIdOrdenCompra",arrParams);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	

		/// <summary>
		/// Searches invoices through ST_ConsultarFacturas. It uses the same sentinels as Aplicar,
		/// except that FechaFactura is skipped when empty rather than when it equals "01/01/1900".
		/// </summary>
		public static DataSet Consultar(string CNet,int IdFactura,int IdProveedor,int IdCompania,string NumeroFactura,
			string FechaFactura,int IdIncoterm,int IdUbicacionEnviara,int IdCondicionesPago,int IdMoneda,float TipoCambio,float FactorMoneda,int IdBanco,
			string Login,float Flete,bool Activo, string Compra, string culture, string NumeroParte, string NumeroOrden)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[19];
				arrParams[0] = new SqlParameter("@IdFactura",SqlDbType.Int);
				arrParams[1] = new SqlParameter("@IdProveedor",SqlDbType.Int);
				arrParams[2] = new SqlParameter("@IdCompania",SqlDbType.Int);
				arrParams[3] = new SqlParameter("@NumeroFactura",SqlDbType.VarChar);
				arrParams[4] = new SqlParameter("@FechaFactura",SqlDbType.VarChar);
				arrParams[5] = new SqlParameter("@IdIncoterm",SqlDbType.Int);
				arrParams[6] = new SqlParameter("@IdUbicacionEnviara",SqlDbType.Int);
				arrParams[7] = new SqlParameter("@IdCondicionesPago",SqlDbType.Int);
				arrParams[8] = new SqlParameter("@IdMoneda",SqlDbType.Int);
				arrParams[9] = new SqlParameter("@TipoCambio",SqlDbType.Float);
				arrParams[10] = new SqlParameter("@FactorMoneda",SqlDbType.Float);
				arrParams[11] = new SqlParameter("@IdBanco",SqlDbType.Int);
				arrParams[12] = new SqlParameter("@Login",SqlDbType.VarChar);
				arrParams[13] = new SqlParameter("@FleteOtros",SqlDbType.Float);
				arrParams[14] = new SqlParameter("@Activo",SqlDbType.Bit);
				arrParams[15] = new SqlParameter("@Compra",SqlDbType.Int);
				// culture is bound by value and always sent.
				arrParams[16] = new SqlParameter("@culture", culture);
				arrParams[17] = new SqlParameter("@NumeroParte", SqlDbType.VarChar);
				arrParams[18] = new SqlParameter("@NumeroOrden", SqlDbType.VarChar);



				if(NumeroOrden != string.Empty)					            arrParams[18].Value = NumeroOrden;
				if(NumeroParte != string.Empty)					            arrParams[17].Value = NumeroParte;
				if(FechaFactura!=string.Empty)								arrParams[4].Value = FechaFactura;
				if(IdFactura!=int.MinValue)									arrParams[0].Value = IdFactura;
				if(IdProveedor!=int.MinValue)								arrParams[1].Value = IdProveedor;
				if(IdCompania!=int.MinValue)								arrParams[2].Value = IdCompania;
				if(NumeroFactura!=string.Empty)								arrParams[3].Value = NumeroFactura;
				else														arrParams[3].Value = "%";
				if(IdIncoterm!=int.MinValue)								arrParams[5].Value = IdIncoterm;
				if(IdUbicacionEnviara!=int.MinValue)						arrParams[6].Value = IdUbicacionEnviara;
				if(IdCondicionesPago!=int.MinValue)							arrParams[7].Value = IdCondicionesPago;
				if(IdMoneda!=int.MinValue)									arrParams[8].Value = IdMoneda;
				if(TipoCambio!=float.MinValue)								arrParams[9].Value = TipoCambio;
				if(FactorMoneda!=float.MinValue)							arrParams[10].Value = FactorMoneda;
				if(IdBanco!=int.MinValue)									arrParams[11].Value = IdBanco;
				if(Login!=string.Empty)										arrParams[12].Value = Login;
				if(Flete!=float.MinValue)									arrParams[13].Value = Flete;
				if(Activo!=null)								            arrParams[14].Value = Activo;
				if(Compra.Equals("Compra"))									arrParams[15].Value = 1;
				else														arrParams[15].Value = 0;

				return DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarFacturas",arrParams);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region "Consultar Detalles Factura"
		/// <summary>
		/// Reads the lines of one invoice. IdFactura and Usuario are always sent; no sentinel check
		/// is applied to them.
		/// </summary>
		public static DataSet ConsultarDetalles(string CNet,int IdFactura, string Usuario, string culture)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[3];
				arrParams[0] = new SqlParameter("@IdFactura",SqlDbType.Int);
				arrParams[1] = new SqlParameter("@Usuario",SqlDbType.VarChar);
				arrParams[2] = new SqlParameter("@culture", culture);

				arrParams[0].Value = IdFactura;
				arrParams[1].Value = Usuario;

				return DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarDetalleFactura",arrParams);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region "Consultar Fracciones Arancelarias"
		/// <summary>
		/// Runs ST_ActualizaFraccionDetalleFactura for one part id and returns whatever tables the
		/// procedure selects.
		/// </summary>
		public static DataSet ActualizarFraccionDetalles(string CNet, int IdParte)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[1];
				arrParams[0] = new SqlParameter("@IdParte",SqlDbType.Int);
				arrParams[0].Value = IdParte;

				return DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ActualizaFraccionDetalleFactura",arrParams);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region Consultar Detalles Factura Por Orden de Compra
		/// <summary>
		/// The parameters are built before the try block, so an error while building them
		/// propagates without passing through the catch. Either id can be omitted with
		/// int.MinValue, while idCompania is always sent.
		/// </summary>
		public static DataSet ConsultarDetalleFacturasXOrdenCompra(string CNet,int idFactura,int idOrdenCompra, int idCompania)
		{
            SqlParameter[] arrParams = new SqlParameter[3];
			arrParams[0] = new SqlParameter("@idFactura",SqlDbType.Int);
			arrParams[1] = new SqlParameter("@idOrdenCompra",SqlDbType.Int);
            arrParams[2] = new SqlParameter("@idCompania", idCompania);
            
			if(idFactura!=int.MinValue)			arrParams[0].Value = idFactura;
			if(idOrdenCompra!=int.MinValue)		arrParams[1].Value = idOrdenCompra;

			try
			{
				return DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarDetalleFacturasXOrdenCompra",arrParams);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region Consultar Cantidades Requeridas en Detalle Factura
		/// <summary>
		/// Reads required quantities for a part on a purchase order. IdOrdenCompra set to
		/// int.MinValue leaves it to the procedure default.
		/// </summary>
		public static DataSet ConsultarCantidadRequeridaDetalle(string CNet,string Parte,int IdOrdenCompra)
		{
			SqlParameter[] arrParams = new SqlParameter[2];
			arrParams[0] = new SqlParameter("@Parte",SqlDbType.VarChar);
			arrParams[1] = new SqlParameter("@IdOrdenCompra",SqlDbType.Int);
			
			if(!Parte.Equals(int.MinValue))		arrParams[0].Value = Parte;
			if(IdOrdenCompra!=int.MinValue)		arrParams[1].Value = IdOrdenCompra;
			

			try
			{
				return DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarCantidadRequerida",arrParams);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region Consultar Ordenes Disponibles
		/// <summary>
		/// Loads the order rows a part can still be invoiced against, then spreads each part's
		/// quantity over its rows. Rows must arrive grouped by Parte, since only consecutive rows
		/// with the same part share one running balance.
		/// </summary>
		public static DataSet ConsultarOrdenesDisponibles(string CNet,string Partes,int IdFactura, int IdOrdenCompra, int idDetalleFactura)
		{
			SqlParameter[] arrParams = new SqlParameter[4];
			arrParams[0] = new SqlParameter("@Partes",SqlDbType.VarChar);
			arrParams[1] = new SqlParameter("@IdFactura",SqlDbType.Int);
			arrParams[2] = new SqlParameter("@IdOrdenCompra",SqlDbType.Int);
            arrParams[3] = new SqlParameter("@idDetalleFactura", idDetalleFactura);

			// All three values are assigned without sentinel checks, and idDetalleFactura is bound
			// by value at construction.
			arrParams[0].Value = Partes;
			arrParams[1].Value = IdFactura;
			arrParams[2].Value = IdOrdenCompra;

			try
			{
				DataSet ds = DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarOrdenesDisponibles",arrParams);

				// partea holds the part of the previous row, and Cantidad holds the quantity still
				// left to place for that part.
				string partea = string.Empty;
				float Cantidad = 0;
                

				for(int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					// A change of part starts a new group. The row's Cantidad column is filled
					// from CantidadUMP, and the remaining balance becomes CantidadUMP minus what
					// that row already has in Facturar.
					if(ds.Tables[0].Rows[i]["Parte"].ToString().Trim()!=partea)
					{

						ds.Tables[0].Rows[i]["Cantidad"] = ds.Tables[0].Rows[i]["CantidadUMP"].ToString();		
						Cantidad = float.Parse(ds.Tables[0].Rows[i]["Cantidad"].ToString()) - float.Parse(ds.Tables[0].Rows[i]["Facturar"].ToString());
					}
					else
					{
                        // Later rows of the same part get Facturar set to the smaller of the
                        // remaining balance and CantidadACubrir. For example, with CantidadUMP 100
                        // and a first-row Facturar of 30, the balance is 70. A next row with
                        // CantidadACubrir 50 gets 50, leaving 20. A third row with CantidadACubrir
                        // 40 gets 20, leaving 0.
                        if (Cantidad <= float.Parse(ds.Tables[0].Rows[i]["CantidadACubrir"].ToString()))
                        {
                            ds.Tables[0].Rows[i]["Facturar"] = Cantidad;
                        }
                        else
                        {
                            ds.Tables[0].Rows[i]["Facturar"] = ds.Tables[0].Rows[i]["CantidadACubrir"];
                        }
						Cantidad = Cantidad - float.Parse(ds.Tables[0].Rows[i]["Facturar"].ToString());
					}
					// partea is read before Parte may be blanked on the next line, so the blanking
					// does not break the group comparison on the following row.
					partea = ds.Tables[0].Rows[i]["Parte"].ToString();
					// Rows whose Cantidad is empty, such as continuation rows that were not the
					// first of their part, have Parte cleared. The part name then shows only once
					// per group.
					if(ds.Tables[0].Rows[i]["Cantidad"].ToString() == string.Empty)     
						ds.Tables[0].Rows[i]["Parte"] = string.Empty;
				}
				
				return ds;
			}
			catch(Exception ex)
			{
				throw ex;
			}        
		}
		#endregion

	
		#region Ligar detalle factura a orden compra
		/// <summary>
		/// Links an invoice line to a purchase order line through ST_AplicarFacturasXOrdenCompra.
		/// Errors from the call propagate, since there is no try block, and on success the method
		/// always returns 1.
		/// </summary>
		public static int LigarAOrden(string CNet,int IdDetalleFactura,int IdParte,int IdOrdenCompra,float CantidadUMP,int idDetalleOrden)
		{
			SqlParameter[] arrParams = new SqlParameter[5];
			arrParams[0] = new SqlParameter("@IdDetalleFactura",SqlDbType.Int);
			arrParams[1] = new SqlParameter("@Parte",SqlDbType.Int);
			arrParams[2] = new SqlParameter("@IdOrdenCompra",SqlDbType.Int);
			arrParams[3] = new SqlParameter("@Cantidad",SqlDbType.Float);
            arrParams[4] = new SqlParameter("@idDetalleOrden", SqlDbType.Float);

			arrParams[0].Value = IdDetalleFactura;
			arrParams[1].Value = IdParte;
			arrParams[2].Value = IdOrdenCompra;
			arrParams[3].Value = CantidadUMP;
            // idDetalleOrden is the only optional value. At int.MinValue it is left for the
            // procedure default.
            if (idDetalleOrden != int.MinValue)             arrParams[4].Value = idDetalleOrden;

			// This call uses the SqlHelper overload that takes the procedure name and a value
			// array, without a CommandType argument, unlike the other calls in this class.
			SqlHelper.ExecuteNonQuery(CNet,"ST_AplicarFacturasXOrdenCompra",arrParams);
			clsActionLog.Insert(CNet,0,"ST_AplicarFacturasXOrdenCompra",IdDetalleFactura);
            
			return 1;
		}
		#endregion

		#region Convertir Una UM a Otra

		/// <summary>
		/// Converts Cantidad from unit De to unit A for the given part. The procedure's scalar
		/// result is returned as text, so the caller must parse it.
		/// </summary>
		public static string ConvertirUnidadesMedida(string CNet, float Cantidad, string De, string A, string Parte)
		{
			SqlParameter[] arrParams = new SqlParameter[4];
			arrParams[0] = new SqlParameter("@Cantidad",SqlDbType.Float);
			arrParams[1] = new SqlParameter("@De",SqlDbType.VarChar);
			arrParams[2] = new SqlParameter("@A",SqlDbType.VarChar);
			arrParams[3] = new SqlParameter("@Parte",SqlDbType.VarChar);

			arrParams[0].Value = Cantidad;
			arrParams[1].Value = De;
			arrParams[2].Value = A;
			arrParams[3].Value = Parte;

			try
			{
				return DataSetHelper.ExecuteScalar(CNet,CommandType.StoredProcedure,"ST_ConvertirUnidadesMedida",arrParams).ToString();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region Obtener Tipo de Cambio para una Moneda

		/// <summary>
		/// Reads the exchange factor for a currency. An empty fecha leaves the date to the
		/// procedure default.
		/// </summary>
		public static DataSet ConsultarFactorMoneda(string CNet, int idMoneda, string fecha)
		{
			SqlParameter[] arrParams = new SqlParameter[2];
			arrParams[0] = new SqlParameter("@idMoneda",idMoneda);
			arrParams[1] = new SqlParameter("@fecha",SqlDbType.VarChar);

			if(fecha != string.Empty)	arrParams[1].Value = fecha;

			try
			{
				return DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarFactorMoneda",arrParams);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

         #region Aplicar PO a SO

        /// <summary>
        /// Runs ST_AplicaPO2SO for an invoice and an order, either of which may be omitted with
        /// int.MinValue. It returns the procedure's scalar parsed as an int and logs that value.
        /// </summary>
        public static int AplicarPO2SO(string CNet, int IdFactura, int IdOrdenCompra)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@IdFactura", SqlDbType.Int);
                arrParams[1] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);

                if (IdFactura != int.MinValue) arrParams[0].Value = IdFactura;
                if (IdOrdenCompra != int.MinValue) arrParams[1].Value = IdOrdenCompra;

                IdFactura = int.Parse(DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicaPO2SO", arrParams).ToString());
                clsActionLog.Insert(CNet, 0, "ST_AplicaPO2SO", IdFactura);
                return IdFactura;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

		#region "Borra Detalle"

		/// <summary>
		/// Deletes an invoice line through ST_FacturaBorraDetalle. Either id may be omitted with
		/// int.MinValue, and the line id is then logged with code 1.
		/// </summary>
		public static void BorraDetalleFactura(string CNet, int IdDetalleFactura,int IdPartesXOrdenCompra)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[2];
				arrParams[0] = new SqlParameter("@IdDetalleFactura",SqlDbType.Int);
				arrParams[1] = new SqlParameter("@IdPartesXOrdenCompra",SqlDbType.Int);

				if(IdDetalleFactura!=int.MinValue)							arrParams[0].Value = IdDetalleFactura;
				if(IdPartesXOrdenCompra!=int.MinValue)						arrParams[1].Value = IdPartesXOrdenCompra;
                
				DataSetHelper.ExecuteNonQuery(CNet,CommandType.StoredProcedure,"ST_FacturaBorraDetalle",arrParams);
				clsActionLog.Insert(CNet,1,"ST_FacturaBorraDetalle",IdDetalleFactura);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region "Desliga Detalle"

		/// <summary>
		/// Unlinks an invoice line through ST_FacturaDesligaDetalle, with the same optional ids and
		/// log code as BorraDetalleFactura.
		/// </summary>
		public static void DesligaDetalleFactura(string CNet, int IdDetalleFactura,int IdPartesXOrdenCompra)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[2];
				arrParams[0] = new SqlParameter("@IdDetalleFactura",SqlDbType.Int);
				arrParams[1] = new SqlParameter("@IdPartesXOrdenCompra",SqlDbType.Int);

				if(IdDetalleFactura!=int.MinValue)							arrParams[0].Value = IdDetalleFactura;
				if(IdPartesXOrdenCompra!=int.MinValue)						arrParams[1].Value = IdPartesXOrdenCompra;

				DataSetHelper.ExecuteNonQuery(CNet,CommandType.StoredProcedure,"ST_FacturaDesligaDetalle",arrParams);
				clsActionLog.Insert(CNet,1,"ST_FacturaDesligaDetalle",IdDetalleFactura);
			}
			catch(Exception ex)
			{
				throw ex;
			}
        }

		#endregion

        #region "Convertir UMC2UMP"
		/// <summary>
		/// Calls the same conversion procedure as ConvertirUnidadesMedida with the same four
		/// parameters. The only difference is that it goes through SqlHelper rather than
		/// DataSetHelper.
		/// </summary>
		public static string ConvertirUMC2UMP(string CNet, float Cantidad, string De, string A, string Parte)
		{
			SqlParameter[] arrParams = new SqlParameter[4];
			arrParams[0] = new SqlParameter("@Cantidad",SqlDbType.Float);
			arrParams[1] = new SqlParameter("@De",SqlDbType.VarChar);
			arrParams[2] = new SqlParameter("@A",SqlDbType.VarChar);
			arrParams[3] = new SqlParameter("@Parte",SqlDbType.VarChar);
			
			arrParams[0].Value = Cantidad;
			arrParams[1].Value = De;
			arrParams[2].Value = A;
            arrParams[3].Value = Parte;
            

			try
			{
				return SqlHelper.ExecuteScalar(CNet,CommandType.StoredProcedure,"ST_ConvertirUnidadesMedida",arrParams).ToString();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion



        #region Facturas
        /// <summary>
        /// Looks up invoices by number within a company. All three values are bound by value and
        /// always sent.
        /// </summary>
        public static DataSet ConsultarFacturasXNumero(string CNet, string numeroFactura, int idCompania, string culture)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@numeroFactura", numeroFactura);
                arrParams[1] = new SqlParameter("@idCompania", idCompania);
                arrParams[2] = new SqlParameter("@culture", culture);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFacturasXNumero", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reuses ST_ConsultarFacturas with only the invoice id and culture. Every other search
        /// parameter that the long Consultar overload sends is left to the procedure defaults.
        /// </summary>
        public static DataSet ConsultarFacturaXId(string CNet, int idFactura, string culture)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idFactura", idFactura);
                arrParams[1] = new SqlParameter("@culture", culture);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFacturas", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Datos Impresion Factura
        /// <summary>
        /// Fetches the print data for one invoice and names its tables for the report. It then
        /// folds lines that repeat the same IdDetalle into one row whose Orden_Anexo lists every
        /// order joined by ", ". The result must hold at least four tables.
        /// </summary>
        public static DataSet ConsultarDatosImpresion(string CNet, int idFactura, string culture, bool desgloseImpuestos)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idFactura", idFactura);
                arrParams[1] = new SqlParameter("@culture", culture);
                arrParams[2] = new SqlParameter("@desgloseImpuestos", desgloseImpuestos);

                DataSet ds = DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarDatosImpresionFactura", arrParams);
                ds.Tables[0].TableName = "Encabezado";
                ds.Tables[2].TableName = "Detalle";
                ds.Tables[3].TableName = "NumerosSerie";
                // DocumentosTransporte and Retenciones are named only when the procedure returned
                // at least six tables. With fewer, tables 4 and 5 keep their default names.
                if (ds.Tables.Count > 5)
                {
                    ds.Tables[4].TableName = "DocumentosTransporte";
                    ds.Tables[5].TableName = "Retenciones";
                }
                // Table 1 is named by the desgloseImpuestos flag, so the report must bind to
                // ImpuestosDetalle or to Impuestos accordingly.
                if (desgloseImpuestos)
                {
                    ds.Tables[1].TableName = "ImpuestosDetalle";
                }
                else
                {
                    ds.Tables[1].TableName = "Impuestos";
                }
                // posicion is the index of the row that keeps the merged text for the current
                // IdDetalle, and -1 means no row yet. ordenes gathers that row's order texts.
                int posicion = -1;
                string id = "0";
                string ordenes = string.Empty;
                for (int i = 0; i < ds.Tables["Detalle"].Rows.Count; i++)
                {
                    // A repeat of the current IdDetalle adds its Orden_Anexo to ordenes and
                    // removes the row. i is then stepped back so the row that moved into this slot
                    // is not skipped.
                    if (id == ds.Tables["Detalle"].Rows[i]["IdDetalle"].ToString())
                    {                        
                        ordenes += ds.Tables["Detalle"].Rows[i]["Orden_Anexo"].ToString() + ", ";
                        ds.Tables["Detalle"].Rows.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        id = ds.Tables["Detalle"].Rows[i]["IdDetalle"].ToString();
                        // On a new IdDetalle, the text gathered for the previous one loses its
                        // trailing ", " and is written to the row that was kept. For example, rows
                        // 5/A, 5/B, 7/C leave row 5 with "A, B" and row 7 with "C".
                        if (posicion != -1)
                        {
                            if (ordenes.Length > 2)
                                ordenes = ordenes.Substring(0, ordenes.Length - 2);
                            ds.Tables["Detalle"].Rows[posicion]["Orden_Anexo"] = ordenes;
                        }
                        posicion = i;
                        ordenes = ds.Tables["Detalle"].Rows[i]["Orden_Anexo"].ToString() + ", ";
                    }
                }

                // The last group is written after the loop, because no later new id triggers its
                // write inside the loop.
                if (posicion != -1)
                {
                    if (ordenes.Length > 2)
                        ordenes = ordenes.Substring(0, ordenes.Length - 2);
                    ds.Tables["Detalle"].Rows[posicion]["Orden_Anexo"] = ordenes;
                }
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the audit print data and names thirteen tables by position. The procedure must
        /// return at least thirteen tables, or indexing throws.
        /// </summary>
        public static DataSet ConsultarDatosImpresionAuditoria(string CNet, int idFactura, string culture)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idFactura", idFactura);
                arrParams[1] = new SqlParameter("@culture", culture);

                DataSet ds = DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionAuditoriaFactura", arrParams);
                ds.Tables[0].TableName = "Encabezado";
                ds.Tables[1].TableName = "Anticipos";
                ds.Tables[2].TableName = "DetallesServicio";
                ds.Tables[3].TableName = "Pedimentos";
                ds.Tables[4].TableName = "Documentos";
                ds.Tables[5].TableName = "DetallesPartes";
                ds.Tables[6].TableName = "NumerosSerie";
                ds.Tables[7].TableName = "Retention";
                ds.Tables[8].TableName = "ReleaseQuantity";
                ds.Tables[9].TableName = "MaxMinQuantity";
                ds.Tables[10].TableName = "ValueInvoiceOrder";

                ds.Tables[11].TableName = "VariacionPrecio";
                ds.Tables[12].TableName = "CantidadRecibidaOrdenadaFacturada";

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
			
		#region Cargos Adicionales
		/// <summary>
		/// Saves one additional charge through GT_AplicarCargoAdicional and returns the id the
		/// procedure selects, then logs it. IdFactura and IdCargo use -1 as their sentinel, while
		/// IdCargoAdicional and Importe use MinValue.
		/// </summary>
		public static int AplicarCargosAdicioneles(string CNet,int IdCargoAdicional,int IdFactura,int IdCargo,float Importe)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[4];
				arrParams[0] = new SqlParameter("@IdCargoAdicional",SqlDbType.Int);
				arrParams[1] = new SqlParameter("@IdFactura",SqlDbType.Int);
				arrParams[2] = new SqlParameter("@IdCargo",SqlDbType.Int);
				// Importe is declared as Money, so the float value is sent as a SQL money amount.
				arrParams[3] = new SqlParameter("@Importe",SqlDbType.Money);

				if(IdCargoAdicional!=int.MinValue)			arrParams[0].Value = IdCargoAdicional;
				if(IdFactura!=-1)							arrParams[1].Value = IdFactura;
				if(IdCargo!=-1)								arrParams[2].Value = IdCargo;
				if(Importe!=float.MinValue)					arrParams[3].Value = Importe;

				IdCargoAdicional = int.Parse(SqlHelper.ExecuteScalar(CNet,CommandType.StoredProcedure,"GT_AplicarCargoAdicional",arrParams).ToString());
				clsActionLog.Insert(CNet,0,"GT_AplicarCargoAdicional",IdCargoAdicional);
				return IdCargoAdicional;
                
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}


		/// <summary>
		/// Runs ST_EliminarCargosAdicionales with only the invoice id, then logs that id with code
		/// 1.
		/// </summary>
		public static void BorrarCargoAdicional(string CNet, int IdFactura)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[1];
				arrParams[0] = new SqlParameter("@IdFactura",IdFactura);

				SqlHelper.ExecuteNonQuery(CNet,CommandType.StoredProcedure,"ST_EliminarCargosAdicionales",arrParams);
				clsActionLog.Insert(CNet,1,"ST_EliminarCargosAdicionales",IdFactura);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// Lists the additional charges of one invoice. The parameter is built before the try
        /// block.
        /// </summary>
        public static DataSet ConsultarCargosAdicionales(string CNet, int IdFactura)
        {
            SqlParameter[] arrParams = new SqlParameter[1];
            arrParams[0] = new SqlParameter("@IdFactura", IdFactura);

            try
            {
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCargosAdicionales", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

		#region Verifica si Estan Embarcadas todas las Facturas
		/// <summary>
		/// Returns the Restante value from the first row of ST_ValidaFacturaEmbarcada, or 0 when
		/// the procedure returns no rows. Restante must parse as a float.
		/// </summary>
		public static float FacturaEmbarcadaCompletamente(string CNet,int IdFactura)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[1];
				arrParams[0] =		new SqlParameter("@idfactura",IdFactura);
				DataSet ds = DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ValidaFacturaEmbarcada",arrParams);
				if(ds.Tables[0].Rows.Count>0)
					return float.Parse(ds.Tables[0].Rows[0]["Restante"].ToString());
				else return 0;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion
		
		#region "Consulta si el detalle de la factura Pertenece a algun packingList"		
		/// <summary>
		/// Returns true only when ST_ConsultaDetalleFacturaPackinkList returns no rows for the
		/// line, and false when any row comes back.
		/// </summary>
		public static bool LigadoAPackinkgList(string CNet,int IdDetalleFactura)
		{
			try
			{
				SqlParameter [] arrParams = new SqlParameter[1];
				arrParams[0] = new SqlParameter("@IdDetalleFactura",IdDetalleFactura);
				
				DataSet ds = SqlHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultaDetalleFacturaPackinkList",arrParams);

				if(ds.Tables[0].Rows.Count>0)		return false;
				else		return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region Factura de Aduanas
		#region Exportacion
		/// <summary>
		/// Fetches export invoice data, names its first two tables, and pads Detalles with blank
		/// rows. The printed table therefore always has at least six lines.
		/// </summary>
		public static DataSet ConsultarFacturaExportacion(string CNet, int idFactura, string culture)
		{			

			try
			{
				SqlParameter[] arrParams = new SqlParameter[2];
				arrParams[0] = new SqlParameter("@idFactura",idFactura);
				arrParams[1] = new SqlParameter("@culture",culture);

				DataSet ds =  DataSetHelper.ExecuteDataset(CNet,CommandType.StoredProcedure,"ST_ConsultarFacturaExportacion",arrParams);
				ds.Tables[0].TableName = "Encabezado";
				ds.Tables[1].TableName = "Detalles";

				// For example, four detail rows get two empty rows added. Seven rows are left as
				// they are.
				int nRenglon = ds.Tables[1].Rows.Count;
				if(nRenglon < 6)
				{
					for(int i = nRenglon;i<6;i++)
					{
						// An empty value array makes each added row take the column defaults, or
						// nulls where no default is set.
						ds.Tables[1].Rows.Add(new object[]{});
					}
				}
				return ds;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

        #region USMX

        #region Factura Venta

        /// <summary>
        /// Fetches the USMX sales invoice and names its first three tables. Its procedure expects
        /// culture and the destination flag under underscore-prefixed parameter names.
        /// </summary>
        public static DataSet ConsultarFacturaVentaUSMX(string CNET, int idFactura,bool setOriginalDestination, string culture, bool nonDutiable)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@idFactura",idFactura);
                arrParams[1] = new SqlParameter("@_culture", culture);
                arrParams[2] = new SqlParameter("@_OriginalDestination", setOriginalDestination);
                arrParams[3] = new SqlParameter("@nonDutiable", nonDutiable);

                DataSet ds = DataSetHelper.ExecuteDataset(CNET, CommandType.StoredProcedure, "ST_ConsultarFacturaVentaUSMX", arrParams);
                ds.Tables[0].TableName = "Encabezado";
                ds.Tables[1].TableName = "Detalle";
                ds.Tables[2].TableName = "Totals";
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Factura Compra
        /// <summary>
        /// Fetches the combined USMX purchase invoice and names its first three tables for the
        /// report.
        /// </summary>
        public static DataSet ConsultarFacturaCompraUSMX(string CNET, int idFactura, string culture, bool hideMXNCurrency)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idFactura",idFactura);
                arrParams[1] = new SqlParameter("@_culture", culture);
                arrParams[2] = new SqlParameter("@hideMXNCurrency", hideMXNCurrency);

                DataSet ds = DataSetHelper.ExecuteDataset(CNET, CommandType.StoredProcedure, "ST_ConsultarFacturaCompraCombinada", arrParams);
                ds.Tables[0].TableName = "Encabezado";
                ds.Tables[1].TableName = "Detalle";
                ds.Tables[2].TableName = "Totals";
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion

        #region Brasil
        /// <summary>
        /// Fetches the Brazil sales invoice and names four tables. TipoFormato is passed through to
        /// the procedure unchanged.
        /// </summary>
        public static DataSet ConsultarFacturaVentaBrasil(string CNET, int idFactura, string culture, string TipoFormato)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idfactura", idFactura);
                arrParams[1] = new SqlParameter("@culture", culture);
                arrParams[2] = new SqlParameter("@TipoFormato", TipoFormato);

                DataSet ds = DataSetHelper.ExecuteDataset(CNET, CommandType.StoredProcedure, "ST_ConsultarFacturaVentaBrasil", arrParams);
                ds.Tables[0].TableName = "Encabezado";
                ds.Tables[1].TableName = "Detalle";
                ds.Tables[2].TableName = "Totals";
                ds.Tables[3].TableName = "DatosFacturaBrazil";
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
		#endregion

        /// <summary>
        /// Returns the ST_MercanciasCFDI result for an invoice without renaming or changing any
        /// table.
        /// </summary>
        public static DataSet MercanciasCFDI(string CNET, int idFactura,bool nuevo)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idfactura", idFactura);
                arrParams[1] = new SqlParameter("@nuevo", nuevo);
                
                DataSet ds = SqlHelper.ExecuteDataset(CNET, CommandType.StoredProcedure, "ST_MercanciasCFDI", arrParams);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Invoice Details  Services
        /// <summary>
        /// Runs ST_UpdateInvoicesDetailsDesciption for one invoice and returns the tables it
        /// selects.
        /// </summary>
        public static DataSet UpdateInvoicesDetailsDesciption(string CNet, int IdFactura)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdFactura", SqlDbType.Int);
                arrParams[0].Value = IdFactura;                
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_UpdateInvoicesDetailsDesciption", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Obtiene el resumen de la Factura
        /// </summary>
        /// <param name="arrParameters">Parametros a mandar al SP de Resumen de Factura</param>
        public static DataSet GetReporteFacturas(SqlParameter[] arrParameters)
        {
            // This method does not take a connection string. It always uses
            // ApplicationSettings.ConnectionString, and the caller must build the parameter array
            // itself.
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetInvoicesReport", arrParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet GetDocumentsRKForHistoricInvoices(string cNet, int tipoDocumento)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@tipo", SqlDbType.Int);

                if (!tipoDocumento.Equals(int.MinValue))    arrParams[0].Value = tipoDocumento;

                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GetDocumentsRKForHistoricInvoices", arrParams);
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
