using System.Collections.Generic;

namespace SupplyTrack.Objects {
	public class GlobalTransportationAccumulated {
		#region GlobalTransportationAccumulated

		/// <summary>
		/// Variable pública que almacena los datos acumulados por tipo de transporte
		/// </summary>
		public List<TransportAccumulated> GlobalTransportType {
			get { return globalTransportType; }
			set { globalTransportType = value ?? new List<TransportAccumulated>(); }
		}

		/// <summary>
		/// Variable pública que almacena los datos acumulados por medio de transporte
		/// </summary>
		public List<TransportAccumulated> GlobalTransport {
			get { return globalTransport; }
			set { globalTransport = value ?? new List<TransportAccumulated>(); }
		}

		/// <summary>
		/// Variable pública que almacena los promedios por ubicaciones
		/// </summary>
		public List<TransportAccumulated> Locations {
			get { return locations; }
			set { locations = value ?? new List<TransportAccumulated>(); }
		}

		/// <summary>
		/// Variable pública que almacena los promedios por operacion
		/// </summary>
		public List<TransportAccumulated> Operations {
			get { return operations; }
			set { operations = value ?? new List<TransportAccumulated>(); }
		}

		/// <summary>
		/// Variable protegida que almacena los datos acumulados por tipo de transporte
		/// </summary>
		protected List<TransportAccumulated> globalTransportType = new List<TransportAccumulated>();

		/// <summary>
		/// Variable protegida que almacena los datos acumulados por medio de transporte
		/// </summary>
		protected List<TransportAccumulated> globalTransport = new List<TransportAccumulated>();

		/// <summary>
		/// Variable protegida que almacena los promedios por ubicaciones
		/// </summary>
		protected List<TransportAccumulated> locations = new List<TransportAccumulated>();

		/// <summary>
		/// Variable protegida que almacena los promedios por operacion
		/// </summary>
		protected List<TransportAccumulated> operations = new List<TransportAccumulated>();

		#endregion GlobalTransportationAccumulated
	}
}
