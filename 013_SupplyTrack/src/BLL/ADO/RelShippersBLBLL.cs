using SupplyTrack.DAL;
using IBatisNet.DataMapper;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Part of the Business Logic Layer that contains the insert, delete, 
    /// update and select methods to the database
    /// </summary>
	public class RelShippersBLBLL : GenericBLL<SupplyTrack.Objects.RelShippersBL, SupplyTrack.DAL.RelShippersBLDAL,
        int, SupplyTrack.Objects.RelFinder>
	{
		public RelShippersBLBLL(SupplyTrack.Objects.LoginInfo li)
            : base(li)
		{  
		}



        
	}
}
