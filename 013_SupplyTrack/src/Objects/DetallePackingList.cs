/*
 * Holds one packing-list line's links and a weight total as plain settable state on top of
 * Generic. Every integer id starts at -1 and the weight sum at 0, so a fresh instance reads as
 * unassigned.
 */
namespace SupplyTrack.Objects
{
	public class DetallePackingList : Generic
	{
		#region attributres

		public int IdPackingList = -1;

		public int IdDetallePackingList = -1;

		protected int idDetalleFactura = -1;

		protected int idDetalleOrden = -1;

		/// <summary>
		/// Plain backing store with no checks in the property, so negative or zero sums are kept as
		/// given.
		/// </summary>
		protected decimal sumUnitWeightXQuantityWithoutPackaging = 0;

		protected int idUbicacion = -1;
		#endregion

		#region Properties

		public decimal SUMUnitWeightXQuantityWithoutPackaging
		{
			get
			{
				return sumUnitWeightXQuantityWithoutPackaging;
			}
			set
			{
				sumUnitWeightXQuantityWithoutPackaging = value;
			}
		}

		public int IdUbicacion
		{
			get
			{
				return idUbicacion;
			}
			set
			{
				idUbicacion = value;
			}
		}

		public int IdDetalleFactura
		{
			get
			{
				return idDetalleFactura;
			}
			set
			{
				idDetalleFactura = value;
			}
		}

		public int IdDetalleOrden
		{
			get
			{
				return idDetalleOrden;
			}
			set
			{
				idDetalleOrden = value;
			}
		}
		#endregion
	}
}
