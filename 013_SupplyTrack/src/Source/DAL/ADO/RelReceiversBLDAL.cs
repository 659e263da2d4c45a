using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
	/// <summary>
	/// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
	/// </summary>
	public class RelReceiversBLDAL : GenericDAL<SupplyTrack.Objects.RelReceiversBL, int, SupplyTrack.Objects.RelFinder>
	{
        

		public RelReceiversBLDAL()
		{
			selectString = "SelectRelReceivers";
            insertString = "InsertObjectRelReceiversBL";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelReceiversBL";
           
		}
        
	}
}
