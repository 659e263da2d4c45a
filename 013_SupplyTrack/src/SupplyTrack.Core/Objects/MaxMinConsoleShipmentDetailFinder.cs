using System;

namespace SupplyTrack.Objects {
	/// <summary>
	/// Clase que actúa como buscador para los detalles del embarque de cada producto en Max-Min
	/// </summary>
	[Serializable]
	public class MaxMinConsoleShipmentDetailFinder {
		#region MaxMinConsoleShipmentDetailFinder

		/// <summary>
		/// Filtro de búsqueda para la tabla que asocia la ubicación con una compañía
		/// </summary>
		public int IdCompany {
			get { return idCompany; }
			set { idCompany = value; }
		}

		/// <summary>
		/// Filtro de búsqueda para definir si la consulta de Max-Min es para Produccion, Pompano o Anahuac
		/// </summary>
		public int IdRelMaxMinConfigLocation {
			get { return idRelMaxMinConfigLocation; }
			set { idRelMaxMinConfigLocation = value; }
		}

		/// <summary>
		/// Variable protegida que almacena el Filtro de búsqueda para definir si la consulta de Max-Min es para Produccion, Pompano o Anahuac
		/// </summary>
		protected int idRelMaxMinConfigLocation = -1;

		/// <summary>
		/// Variable protegida que almacena el Filtro de busqueda que asocia la ubicación con una compañía
		/// </summary>
		protected int idCompany = -1;

		#endregion MaxMinConsoleShipmentDetailFinder
	}
}
