/*
 * Pairs two ids with a guide number and a type key; the two strings are public fields, while the
 * ids are auto-properties.
 */
namespace SupplyTrack.Objects
{
	public class SATPedimentoGuia
	{
		#region Properties

		public int IdSATPedimento { get; set; }

		public int IdSATPedimentoGuia { get; set; }

		public string NumeroGuiaManifiesto;

		public string ClaveTipoGuia;

		#endregion Properties
	}
}
