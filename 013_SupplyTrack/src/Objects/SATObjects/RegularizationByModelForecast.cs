/*
 * Carries one flat row as public auto-properties: identifiers, quantities, units, dates, exchange
 * figures and values. It has no behaviour and only moves values between the code that fills it and
 * the code that reads it.
 */
using System;

namespace SupplyTrack.Objects
{
	public class RegularizationByModelForecast
	{
		#region Properties

		public int IdPedimento { get; set; }

		public int IdInvoice { get; set; }

		public int IdPedimentoDetail { get; set; }

		/// <summary>
		/// A double, unlike the decimal amounts below, so any arithmetic that mixes it with them
		/// needs an explicit conversion.
		/// </summary>
		public double TotalQuantity { get; set; }

		public int IdUnit { get; set; }

		public string Patente { get; set; }

		public string Pedimento { get; set; }

		public string SeccionAduanera { get; set; }
    
		public int Clave { get; set; }

		/// <summary>
		/// The three dates are non-nullable, so an unassigned one reads as DateTime.MinValue rather
		/// than null.
		/// </summary>
		public System.DateTime FechaPago { get; set; }

		public System.DateTime FechaEntrada { get; set; }

		public decimal TipoCambio { get; set; }

		public string Factura { get; set; }

		public string Proveedor { get; set; }

		public System.DateTime FechaFactura { get; set; }

		public decimal FactorMoneda { get; set; }

		public string TipoMoneda { get; set; }

		public string NumeroParte { get; set; }

		public string Fraccion { get; set; }

		/// <summary>
		/// Nullable, so a missing quantity can be told apart from zero; the value fields at the end
		/// work the same way.
		/// </summary>
		public System.Nullable<decimal> CantidadUMC { get; set; }

		public string UMC { get; set; }

		public decimal FactorConversion { get; set; }

		public System.Nullable<decimal> CantidadUMP { get; set; }

		public string UMP { get; set; }

		public System.Nullable<decimal> ValorDolares { get; set; }

		public System.Nullable<decimal> ValorComercial { get; set; }

		public System.Nullable<decimal> ValorAduana { get; set; }
    
		#endregion Properties
	}
}
