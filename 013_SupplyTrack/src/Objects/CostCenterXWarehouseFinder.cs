/*
 * Carries three optional id filters: one for the record itself, one for a cost center and one for
 * a warehouse. Each defaults to -1 and is returned exactly as set. Unlike AirportFinder, there is
 * no folding of zero or negative values to -1, so a caller that sets 0 passes 0 on.
 */
using SupplyTrack.DAL;


namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for CostCenterXWarehouseFinder.
	/// </summary>
	public class CostCenterXWarehouseFinder
	{

        protected int idCostCenterXWarehouse  = -1;
		protected int idWarehouse = -1;
        protected int idCostCenter = -1;

        #region Properties

        public int IdCostCenterXWarehouse
        {
            get { return idCostCenterXWarehouse; }
            set { idCostCenterXWarehouse = value; }
        }

        public int IdCostCenter
        {
            get { return idCostCenter; }
            set { idCostCenter = value; }
        }

        public int IdWarehouse
        {
            get { return idWarehouse; }
            set { idWarehouse = value; }
        }


        #endregion 






		public CostCenterXWarehouseFinder()
		{
		}

		
	}
}
