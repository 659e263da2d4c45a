/*
 * Holds one header record as public auto-properties: two identifiers, taxpayer name and address
 * parts, an agent key, an exchange rate, totals, weight, transport and destination keys, a date,
 * notes and a sequence number. It has no behaviour.
 */
using System;

namespace SupplyTrack.Objects
{
	public class SATPedimentoEncabezado
	{
		#region Properties

		/// <summary>
		/// The property name IdSATPedimento also appears in SATPedimentoGuia and
		/// SATPedimentoSeleccion; IdSATPedimentoEncabezado is specific to this class.
		/// </summary>
		public int IdSATPedimento { get; set; }

		public int IdSATPedimentoEncabezado { get; set; }

		public string AduanaEntradaSalida { get; set; }

		public string NombreContribuyente { get; set; }

		public string RfcContribuyente { get; set; }

		public string CurpContribuyente { get; set; }

		public string CalleContribuyente { get; set; }

		public string NumeroInteriorContribuyente { get; set; }

		public string NumeroExteriorContribuyente { get; set; }

		public string CodigoPostalContribuyente { get; set; }

		public string CiudadMunicipioContribuyente { get; set; }

		public string ClaveEntidadFederativaContribuyente { get; set; }

		public string ClavePaisContribuyente { get; set; }

		public string CurpAgenteAduanal { get; set; }

		/// <summary>
		/// The rate, totals and weight are non-nullable decimals, so unset values read as 0 rather
		/// than null.
		/// </summary>
		public decimal TipoCambio { get; set; }

		public decimal TotalFletes { get; set; }

		public decimal TotalSeguros { get; set; }

		public decimal TotalEmbalajes { get; set; }

		public decimal TotalOtrosIncrementables { get; set; }

		public decimal TotalOtrosDeducibles { get; set; }

		public decimal PesoBrutoMercancia { get; set; }

		public string ClaveTransporteSalida { get; set; }

		public string ClaveTransporteArribo { get; set; }

		public string ClaveTransporteEntrada { get; set; }

		public string ClaveDestinoMercancia { get; set; }

		/// <summary>
		/// The only nullable property here, so a missing presentation date stays null instead of
		/// DateTime.MinValue.
		/// </summary>
		public System.Nullable<System.DateTime> FechaPresentacion { get; set; }

		public string Observaciones { get; set; }

		public string ClaveTipoPedimento { get; set; }

		public int IdSecuenciaObservacion { get; set; }

		/// <summary>
		/// Kept as a string, not a number, so whatever text is assigned is stored as given.
		/// </summary>
		public string Bultos { get; set; }

		#endregion Properties
	}
}
