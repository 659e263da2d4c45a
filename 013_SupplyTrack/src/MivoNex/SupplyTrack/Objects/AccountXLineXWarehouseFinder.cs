/*
 * Holds three integer filter values for line, warehouse and sub-account. Each starts at -1 to mean
 * "not set", and the getters return the stored value as is.
 */
namespace SupplyTrack.Objects
{
	public class AccountXLineXWarehouseFinder
	{
		#region Atributos GET / SET
		public int IdLine
		{
            set { this.idLine = value; }
            get { return idLine; }
		}
        public int IdWarehouse
		{
            set { this.idWarehouse = value; }
            get { return idWarehouse; }
		}
        public int IdSubAccount
        {
            set { this.idSubAccount = value; }
            get { return idSubAccount; }
        }
		#endregion

		#region Atributos
        /// <summary>
        /// Nothing here checks the range, so an assigned 0 reads back as 0, not as the -1 "unset"
        /// marker.
        /// </summary>
        protected int idLine                = -1;
        protected int idSubAccount			= -1;
        protected int idWarehouse			= -1;
		#endregion

        #region Constructor
        public AccountXLineXWarehouseFinder()
		{

		}
		#endregion
	}
}
