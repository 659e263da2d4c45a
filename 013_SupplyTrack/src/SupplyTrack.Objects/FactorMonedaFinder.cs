namespace SupplyTrack.Objects{
	/// <summary>
	/// Class to search Divisas
	/// </summary>
	public class FactorMonedaFinder
	{
		/// <summary>
		/// Fecha Inicial
		/// </summary>
		public System.DateTime? FechaInicial { 		
			get
			{
				if( fechaInicial == null )
					return System.DateTime.MinValue;
				return fechaInicial;
			}
			set
			{
				if( value == System.DateTime.MinValue)
					fechaInicial = null;
				else
					fechaInicial = value;
			}	
		}
		/// <summary>
		/// Fecha Final
		/// </summary>
		public System.DateTime? FechaFinal { 		
			get
			{
				if( fechaFinal == null )
					return System.DateTime.MinValue;
				return fechaFinal;
			}
			set
			{
				if( value == System.DateTime.MinValue)
					fechaFinal = null;
				else
					fechaFinal = value;
			}	
		}
		/// <summary>
		/// Moneda
		/// </summary>
		public int IdMoneda { 
			get{return idMoneda;} 
			set{ idMoneda = value;}
		}
		/// <summary>
		/// Fecha Busqueda
		/// </summary>
		public System.DateTime? FechaBusqueda {
			get { return fechaBusqueda; }
			set { fechaBusqueda = value; }
		}
		
		/// <summary>
		/// Fecha Inicial
		/// </summary>
		protected System.DateTime? fechaInicial = null; 		
		/// <summary>
		/// Fecha Final
		/// </summary>
		protected System.DateTime? fechaFinal = null; 		
		/// <summary>
		/// Moneda
		/// </summary>
		protected int idMoneda = -1; 		
		/// <summary>
		/// Fecha Busqueda
		/// </summary>
		protected System.DateTime? fechaBusqueda = null;
	}
}
