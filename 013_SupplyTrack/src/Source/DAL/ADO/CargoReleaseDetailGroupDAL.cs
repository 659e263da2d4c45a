using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
	/// <summary>
	/// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
	/// </summary>
    public class CargoReleaseDetailGroupDAL : GenericDAL<SupplyTrack.Objects.CargoReleaseDetailGroup, int, SupplyTrack.Objects.RelFinder>
	{

        


        public CargoReleaseDetailGroupDAL()
		{
            selectString = "SelectCargoReleaseDetailGroup";
		}

       

		
	}
}
