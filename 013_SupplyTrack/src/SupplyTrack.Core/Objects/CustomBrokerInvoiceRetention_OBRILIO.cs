using System;

namespace SupplyTrack.Objects {
	[Serializable]
	public class CustomBrokerInvoiceRetention_OBRILIO {
		#region CustomBrokerInvoice(Retention_OBRILIO)

		/// <summary>
		/// Propiedad pública que devuelve el campo IdFactura de OBRILIO
		/// </summary>
		public int IdFactura {
			get { return idFactura; }
			set { idFactura = value; }
		}

		/// <summary>
		/// Propiedad pública que devuelve el campo Monto de OBRILIO
		/// </summary>
		public decimal Monto {
			get { return monto; }
			set { monto = value; }
		}

		/// <summary>
		/// Propiedad pública que devuelve el campo Retencion de OBRILIO
		/// </summary>
		public string Retencion {
			get { return retencion; }
			set { retencion = value; }
		}

		/// <summary>
		/// Variable protegida que almacena el valor del campo IdFactura
		/// </summary>
		protected int idFactura = -1;

		/// <summary>
		/// Variable protegida que almacena el valor del campo Retencion de OBRILIO
		/// </summary>
		protected string retencion = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el valor del campo Monto de OBRILIO
		/// </summary>
		protected decimal monto = 0.0m;

		#endregion CustomBrokerInvoice(Retention_OBRILIO)
	}
}
