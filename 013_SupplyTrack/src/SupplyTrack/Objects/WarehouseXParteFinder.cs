/*
 * Holds two integer identifiers that start at -1 and three text values that start empty, each
 * exposed as a read/write property with no checks.
 */
namespace SupplyTrack.Objects
{
	public class WarehouseXParteFinder
	{
		protected int idParte = -1;
		protected int idWarehouse = -1;
		/// <summary>
		/// Strings start as empty rather than null, but the setters accept null, so null can still
		/// be read back.
		/// </summary>
		protected string locationNumber = string.Empty;
		protected string companyPartNumber = string.Empty;
		protected string companyNumber = string.Empty;

		public string CompanyPartNumber
		{
			get { return companyPartNumber; }
			set { companyPartNumber = value; }
		}

		public string CompanyNumber
		{
			get { return companyNumber; }
			set { companyNumber = value; }
		}

		public string LocationNumber
		{
			get { return locationNumber; }
			set { locationNumber = value; }
		}

		public int IdWarehouse
		{
			get { return idWarehouse; }
			set { idWarehouse = value; }
		}

		public int IdParte
		{
			get { return idParte; }
			set { idParte = value; }
		}
	}
}
