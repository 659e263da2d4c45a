/*
 * Ties a part id to a warehouse id, and carries three string codes for the company part number,
 * company number and location number. Every property is a plain store and return.
 */
namespace SupplyTrack.Objects
{
	public class WarehouseXParte
	{
		#region Atributos GET / SET
		public string CompanyPartNumber
		{
			set { this.companyPartNumber = value; }
			get { return companyPartNumber;}
		}


		public string CompanyNumber
		{
			set { this.companyNumber = value; }
			get { return companyNumber;}
		}

		public string LocationNumber
		{
			set { this.locationNumber = value; }
			get { return locationNumber;}
		}

		/// <summary>
		/// The getter does not normalize, so a 0 stays 0 rather than turning into -1.
		/// </summary>
		public int IdWarehouse
		{
			set { this.idWarehouse = value; }
			get { return idWarehouse;}
		}

		public int IdWarehouseXParte
		{
			set { this.idWarehouseXParte = value; }
			get { return idWarehouseXParte;}
		}

		public int IdParte
		{
			set { this.idParte = value; }
			get { return idParte; }
		}
		#endregion

		#region Atributos
		/// <summary>
		/// Ids default to -1 and strings to empty. No constructor or setter here checks that a part
		/// and a warehouse were both set.
		/// </summary>
		protected int idParte						= -1;
		protected int idWarehouse					= -1;
		protected int idWarehouseXParte				= -1;
		protected string locationNumber				= string.Empty;
		protected string companyPartNumber			= string.Empty;
		protected string companyNumber				= string.Empty;
		#endregion

	#region Constructor
		public WarehouseXParte()
		{
			
		}
		#endregion
	}
}
