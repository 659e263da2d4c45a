/*
 * Holds one selection record: two ids, an optional consecutive number, a selection number, an
 * optional timestamp and a status string. It has no behaviour.
 */
using System;

namespace SupplyTrack.Objects
{
	public class SATPedimentoSeleccion
	{
		#region Properties

		public int IdSATPedimento { get; set; }

		public int IdSATPedimentoSeleccion { get; set; }

		/// <summary>
		/// Nullable, so an unset value stays null rather than 0.
		/// </summary>
		public System.Nullable<int> ConsecutivoRemesa { get; set; }

		public string NumeroSeleccionAutomatizada { get; set; }

		public System.Nullable<System.DateTime> FechaHoraSeleccionAutomatizada { get; set; }

		public string SemaforoFiscal { get; set; }

		#endregion Properties
	}
}
