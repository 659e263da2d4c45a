/*
 * Data holder for an SATPartidaContribucion row: two int ids, the ClaveContribucion and
 * ClaveFormaPago strings and a nullable Importe, each a plain property over a private field.
 */
using System;
namespace SupplyTrack.Objects {
	public class SATPartidaContribucion
	{
		private int _IdSATPartida;
		private int _IdSATPartidaContribucion;
		private String _ClaveContribucion;
		private String _ClaveFormaPago;
		/// <summary>
		/// Nullable, so a missing amount stays distinct from zero.
		/// </summary>
		private Decimal? _Importe;

		public int IdSATPartida
		{ 
			get { return _IdSATPartida; }
			set { _IdSATPartida = value; }
		}
		public int IdSATPartidaContribucion
		{ 
			get { return _IdSATPartidaContribucion; }
			set { _IdSATPartidaContribucion = value; }
		}
		public String ClaveContribucion
		{ 
			get { return _ClaveContribucion; }
			set { _ClaveContribucion = value; }
		}
		public String ClaveFormaPago
		{ 
			get { return _ClaveFormaPago; }
			set { _ClaveFormaPago = value; }
		}
		public Decimal? Importe
		{ 
			get { return _Importe; }
			set { _Importe = value; }
		}

	}
}
