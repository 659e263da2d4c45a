/*
 * Holds five integer identifiers as plain read/write properties with no checks, so any value, 0
 * and negatives included, reads back exactly as written.
 */
namespace SupplyTrack.Objects
{
	public class RelPartModelSupplierCustomerLocationFinder
	{
		/// <summary>
		/// Every field starts at -1, and the getters return it as is, unlike the shown types that
		/// turn ids of zero or below into -1.
		/// </summary>
		protected int idRelPartModelSupplierCustomerLocation = -1;
		protected int idPartesXProveedor = -1;
		protected int idUbicacion = -1;
		protected int idPartModel = -1;
		protected int idSupplierCustomer = -1;

		public int IdPartModel
		{
			get { return idPartModel; }
			set { idPartModel = value; }
		}

		public int IdSupplierCustomer
		{
			get { return idSupplierCustomer; }
			set { idSupplierCustomer = value; }
		}

		public int IdRelPartModelSupplierCustomerLocation
		{
			get { return idRelPartModelSupplierCustomerLocation; }
			set { idRelPartModelSupplierCustomerLocation = value; }
		}

		public int IdPartesXProveedor
		{
			get { return idPartesXProveedor; }
			set { idPartesXProveedor = value; }
		}

		public int IdUbicacion
		{
			get { return idUbicacion; }
			set { idUbicacion = value; }
		}
	}
}
