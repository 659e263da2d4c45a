
namespace SupplyTrack.Objects {
	[SupplyTrackTable("ST_PartXPlanner")]
	public class PartXPlanner : Generic {
		/// <summary>
		/// Propiedad pública que almacena el valor de Login de usuario
		/// </summary>
		public string Login {
			get { return login; }
			set { login = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador de la parte de proveedor
		/// </summary>
		public int IdParteProveedor {
			get { return idParteProveedor; }
			set { idParteProveedor = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el valor del Nombre completo del Usuario
		/// </summary>
		public string PlannerName {
			get { return plannerName; }
			set { plannerName = value; }
		}

		/// <summary>
		/// Variable protegida que almacena el valor de Login de usuario
		/// </summary>
		protected string login = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el identificador de la parte de proveedor
		/// </summary>
		protected int idParteProveedor = -1;

		/// <summary>
		/// Variable protegida que almacena el valor del Nombre completo del Usuario
		/// </summary>
		protected string plannerName = string.Empty;
	}
}
