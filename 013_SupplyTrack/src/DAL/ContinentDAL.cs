using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Summary description for ContinentDAL.
	/// </summary>
	public class ContinentDAL : GenericDAL<Continent, int, CatalogFinder>
	{
		public ContinentDAL()
		{
			selectString = "SelectContinent";
			
			selectObjectString = "SelectObjectContinent"; 
			
			insertString = "InsertObjectContinent"; 
			// Mapped statement id for Update 
			updateString = "UpdateObjectContinent"; 
			// Mapped statement id for Physical Delete
			physicalDeleteString = "PhysicalDeleteContinent";
		}
	}
}
