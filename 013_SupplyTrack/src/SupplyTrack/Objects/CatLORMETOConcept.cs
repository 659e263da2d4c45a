/*
 * Empty catalog type that adds nothing to its Catalog base class.
 */
namespace SupplyTrack.Objects
{
	public class CatLORMETOConcept : Catalog
	{
		public CatLORMETOConcept()
		{			
		}		
	}
}
