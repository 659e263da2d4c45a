using System;


namespace SupplyTrack.Objects {
	[Serializable]
	[SupplyTrackTable("ST_IncotermXInsurance")]
	public class IncotermXInsurance {
		#region Incoterm

		/// <summary>
		/// Llave primaria del seguro
		/// </summary>
		[KeyProperty(false)]
		public int IdInsurance {
			get { return idInsurance > 0 ? idInsurance : -1; }
			set { idInsurance = value; }
		}

		/// <summary>
		/// Llave primaria del Incoterm
		/// </summary>
		[KeyProperty(false)]
		public int IdIncoterm {
			get { return idIncoterm > 0 ? idIncoterm : -1; }
			set { idIncoterm = value; }
		}

		/// <summary>
		/// Variable protegida que contiene la llave primaria del Incoterm
		/// </summary>
		protected int idIncoterm = -1;

		/// <summary>
		/// Variable protegida que contiene la llave primaria del seguro
		/// </summary>
		protected int idInsurance = -1;

		#endregion Incoterm
	}
}
