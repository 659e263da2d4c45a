/*
 * Holds one carrier record as plain get/set properties with no logic or validation, so callers can
 * fill and read it in any order.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// HistoricCarrier
	/// </summary>
	public class HistoricCarrier
	{
		/// <summary>
		/// Integer ids start at -1, which stands for "never assigned"; the setters accept any
		/// value, including -1.
		/// </summary>
		protected int idParteProveedor = -1;
		protected int idCarrier = -1;
		protected DateTime? expirationDate = null;
		/// <summary>
		/// Unlike ExpirationDate this is not nullable, so an unset value reads as DateTime.MinValue
		/// rather than null.
		/// </summary>
		protected DateTime modifiedDate;
		protected int idParte = -1;
		protected int idProveedor = -1;
		public HistoricCarrier()
		{
		}

		public int IdParteProveedor
		{
			set{idParteProveedor = value;}
			get{return idParteProveedor;}
		}
		public int IdCarrier
		{
			set{idCarrier = value;}
			get{return idCarrier;}
		}
		public DateTime? ExpirationDate
		{
			set{expirationDate = value;}
			get{return expirationDate;}
		}
		public DateTime ModifiedDate
		{
			set{modifiedDate = value;}
			get{return modifiedDate;}
		}
		public int IdParte
		{
			set{idParte = value;}
			get{return idParte;}
		}
		public int IdProveedor
		{
			set{idProveedor = value;}
			get{return idProveedor;}
		}
	}
}
