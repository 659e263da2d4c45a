/*
 * Carries one PartidasGLOSA row together with a date range and a company id, as plain get/set
 * properties with no logic. Unlike the other item types here, its decimal amounts start at -1
 * rather than 0. Most ids also start at -1, while idPrepedimento and the two range dates keep
 * their language defaults.
 */
using System;

namespace SupplyTrack.Objects
{
	public class PartidasGLOSA
    {
		/// <summary>
		/// idPrepedimento has no initializer, so IdPrepedimento reads 0 until set, unlike idFile
		/// and idCompany, which read -1.
		/// </summary>
		protected int idPrepedimento;
		protected string patente = string.Empty;
		protected string pedimento = string.Empty;
		protected string sAdu = string.Empty;
		protected string tOper = string.Empty;
		protected string cveDocto = string.Empty;
		protected string rfc = string.Empty;
		protected string contribuyente = string.Empty;
		/// <summary>
		/// fechaPagoReal is nullable and starts null; reading FechaPagoReal.Value before a date is
		/// stored throws InvalidOperationException.
		/// </summary>
		protected DateTime? fechaPagoReal;
		protected int tipoPed = -1;
		protected string fraccion = string.Empty;
		protected int sec = -1;
		protected string descripcion = string.Empty;
		protected string paisOD = string.Empty;
		protected string paisCV = string.Empty;
		/// <summary>
		/// Amounts start at -1, so a sum over rows that never had them set is off by 1 per row. For
		/// example, two untouched rows add ValorAduana to -2, not 0.
		/// </summary>
		protected decimal valorAduana = new decimal(-1);
		protected decimal valorComercial = new decimal(-1);
		protected decimal cantidadUMT = new decimal(-1);
		protected int idFile = -1;
		/// <summary>
		/// Both range dates are non-nullable and start at DateTime.MinValue, so an unset range
		/// cannot be told apart from one that really begins at that value.
		/// </summary>
		protected DateTime fechaInicial;
		protected DateTime fechaFinal;
		protected int idCompany = -1;

		/// <summary>
		/// Nothing in this class checks that FechaInicial comes before FechaFinal; any pair of
		/// dates is stored as given.
		/// </summary>
		public DateTime FechaInicial { get { return this.fechaInicial; } set { this.fechaInicial = value; } }
		public DateTime FechaFinal { get { return this.fechaFinal; } set { this.fechaFinal = value; } }
		public int IdCompany { get { return this.idCompany; } set { this.idCompany = value; } }

		public int IdPrepedimento { get { return this.idPrepedimento; } set { this.idPrepedimento = value; } }
		public string Patente { get { return this.patente; } set { this.patente = value; } }
		public string Pedimento { get { return this.pedimento; } set { this.pedimento = value; } }
		public string SAdu { get { return this.sAdu; } set { this.sAdu = value; } }
		public string TOper { get { return this.tOper; } set { this.tOper = value; } }
		public string CveDocto { get { return this.cveDocto; } set { this.cveDocto = value; } }
		public string RFC { get { return this.rfc; } set { this.rfc = value; } }
		public string Contribuyente { get { return this.contribuyente; } set { this.contribuyente = value; } }
		public DateTime? FechaPagoReal { get { return this.fechaPagoReal; } set { this.fechaPagoReal = value; } }
		public int TipoPed { get { return this.tipoPed; } set { this.tipoPed = value; } }
		public string Fraccion { get { return this.fraccion; } set { this.fraccion = value; } }
		public int Sec { get { return this.sec; } set { this.sec = value; } }
		public string Descripcion { get { return this.descripcion; } set { this.descripcion = value; } }
		public string PaisOD { get { return this.paisOD; } set { this.paisOD = value; } }
		public string PaisCV { get { return this.paisCV; } set { this.paisCV = value; } }
		public decimal ValorAduana { get { return this.valorAduana; } set { this.valorAduana = value; } }
		public decimal ValorComercial { get { return this.valorComercial; } set { this.valorComercial = value; } }
		public decimal CantidadUMT { get { return this.cantidadUMT; } set { this.cantidadUMT = value; } }
		public int IdFile { get { return this.idFile; } set { this.idFile = value; } }
	}
}
