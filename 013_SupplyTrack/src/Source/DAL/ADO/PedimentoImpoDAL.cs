using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
	/// <summary>
	/// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
	/// </summary>
	public class PedimentoImpoDAL : GenericDAL<SupplyTrack.Objects.PedimentoImpo, int, SupplyTrack.Objects.PedimentoFinder>
	{
		public PedimentoImpoDAL()
		{
			selectString = "SelectPedimentoImpo";
            selectObjectString = "SelectObjectPedimentoImpo";
		}
	}
}
